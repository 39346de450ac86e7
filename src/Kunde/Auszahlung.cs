/*
 * Holds payout figures. Range attributes limit each amount to 0 through 999999999999, and the
 * years are checked by OptionalYear. Fake returns a new filled sample on every read.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Kunde;

public class Auszahlung
{
  /// <summary>
  /// Parsing the limits in invariant culture keeps them the same whatever decimal separator the
  /// current culture uses.
  /// </summary>
  [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Tilgung muss größer oder gleich 0 sein.")]
  public decimal Tilgung { get; set; }

  [OptionalYear(ErrorMessage = "Tilgungsjahr: 0 bedeutet noch offen, sonst sind 1753 bis 9999 erlaubt.")]
  public int TilgungJahr { get; set; }

  [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Wunsch muss größer oder gleich 0 sein.")]
  public decimal Wunsch { get; set; }

  [OptionalYear(ErrorMessage = "Wunschjahr: 0 bedeutet noch offen, sonst sind 1753 bis 9999 erlaubt.")]
  public int WunschJahr { get; set; }

  [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Rente muss größer oder gleich 0 sein.")]
  public decimal Rente { get; set; }

  public static Auszahlung Fake => new() { Rente = 3500, Tilgung = 7, TilgungJahr = 2039, Wunsch = 1000000, WunschJahr = 2032 };
}
