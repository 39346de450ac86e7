/*
 * Each member's value is a letter's char code, e.g. Maennlich is 77.
 */
namespace Alnolin.Agenta.Shared;

public enum Geschlecht
{
  JuristischePerson = 'G',
  Maennlich = 'M',
  Weiblich = 'W',
}
