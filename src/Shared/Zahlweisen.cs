/*
 * Zahlweisen stores each payment mode as a letter's char code, and Zahlweisenteiler gives four of
 * the modes an integer divisor.
 */
namespace Alnolin.Agenta.Shared;

public enum Zahlweisen
{
  unregelmäßig = 'U',
  einmalig = 'E',
  taeglich = 'T',
  woechentlich = 'W',
  monatlich = 'M',
  quartalsweise = 'Q',
  halbjaehrlich = 'H',
  jaehrlich = 'J',
  vierteljaehrlich = 'V'
}

public enum Zahlweisenteiler
{
  monatlich = 12,
  vierteljaehrlich = 4,
  halbjaehrlich = 2,
  jaehrlich = 1
}
