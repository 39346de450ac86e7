/*
 * Unbekannt is 0, so it is the default for an unset value.
 */
namespace Alnolin.Agenta.Shared;
public enum Gueterstaende
{
  Unbekannt,
  Zugewinn,
  Guetertrennung,
  Gemeinschaft,
  ModZugewinn,
}
