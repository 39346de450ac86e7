/*
 * Numbering starts at 1, so Partner is 2, Kind1 is 3 and Kind1oplus is 13.
 */
namespace Alnolin.Agenta.Shared;

public enum Personenarten
{
  Haushaltsvostand = 1,
  Partner,
  Kind1,
  Kind2,
  Kind3,
  Kind4,
  Kind5,
  Kind6,
  Kind7,
  Kind8,
  Kind9,
  Kind10,
  Kind1oplus,
}
