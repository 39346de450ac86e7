/*
 * Flags with power-of-two values that combine, e.g. Tierhalter | Hunde is 6.
 */
namespace Alnolin.Agenta.Shared;

[Flags]
public enum BHArten
{
  Privat = 1,
  Tierhalter = 2,
  Hunde = 4,
  Pferde = 8,
  Gewaesser = 16
}
