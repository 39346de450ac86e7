/*
 * Zero-based enum, running from Vertraege as 0 to Person as 9.
 */
namespace Alnolin.Agenta.Shared;

public enum EntityTypes
{
  Vertraege,
  Mitarbeiter,
  Haushalte,
  Firmen,
  Bueros,
  Gesellschaften,
  Produkte,
  Immobilie,
  Prozente,
  Person
}
