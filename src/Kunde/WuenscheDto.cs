/*
 * Records wishes tied to a Person number: five priorities, a cost with its year, and a named other
 * capital goal with its year. Each value is bounded by a validation attribute, and Fake returns a
 * new sample per read.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Kunde;

public class WuenscheDto
{
  public decimal ID { get; set; }
  public int Person { get; set; }

  /// <summary>
  /// Range(0, 6) is inclusive, so 0 through 6 pass and 7 or -1 fail; new objects start at 6, not at
  /// the type default 0.
  /// </summary>
  [Range(0, 6, ErrorMessage = "Prio Immobilien: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
  public int PrioImmo { get; set; } = 6;

  [Range(0, 6, ErrorMessage = "Prio Auszahlung: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
  public int PrioAuszahlung { get; set; } = 6;

  [Range(0, 6, ErrorMessage = "Prio Nachfolge: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
  public int PrioNachfolge { get; set; } = 6;

  [Range(0, 6, ErrorMessage = "Prio Ausbildung: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
  public int PrioAusbildung { get; set; } = 6;

  [Range(0, 6, ErrorMessage = "Prio Selbständigkeit: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
  public int PrioSelbstaendigkeit { get; set; } = 6;

  [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Kosten müssen größer oder gleich 0 sein.")]
  public decimal Kosten { get; set; }

  [OptionalYear(ErrorMessage = "Kostenjahr: 0 bedeutet noch offen, sonst sind 1753 bis 9999 erlaubt.")]
  public int KostenJahr { get; set; }

  /// <summary>
  /// MaxLength(200) limits SonstArt to 200 characters, and a null value passes the check.
  /// </summary>
  [MaxLength(200)]
  public string? SonstArt { get; set; }

  [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Sonstiges Kapital muss größer oder gleich 0 sein.")]
  public decimal SonstKapital { get; set; }

  [OptionalYear(ErrorMessage = "Sonstiges Jahr: 0 bedeutet noch offen, sonst sind 1753 bis 9999 erlaubt.")]
  public int SonstJahr { get; set; }

  /// <summary>
  /// Fake leaves all five priorities at their initializer value 6.
  /// </summary>
  public static WuenscheDto Fake => new()
  {
    Kosten = 5000,
    KostenJahr = 2025,
    SonstArt = "Segelboot",
    SonstJahr = 2027,
    SonstKapital = 17000
  };
}
