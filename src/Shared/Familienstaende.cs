/*
 * Unbekannt is 0, so it is the default for an unset value.
 */
namespace Alnolin.Agenta.Shared;

public enum Familienstaende
{
  Unbekannt,
  Verheiratet,
  Ledig,
  Partnerschaft,
  Getrenntlebend,
  Geschieden,
  Verwitwet,
}
