/*
 * Groups the provision goals into child objects. Each child is created non-null by default and
 * marked ValidateChild. The class also holds a bounded KV contribution, an ID and a remark.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Kunde;

public class VersorgungszieleDto
{
  [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "KV-Beitrag muss größer oder gleich 0 sein.")]
  public decimal KVBeitrag { get; set; }

  [ValidateChild]
  public Prioritaeten Prios { get; set; } = new();

  [ValidateChild]
  public Krankheit Krankheit { get; set; } = new();

  [ValidateChild]
  public Berufsunfaehigkeit Berufsunfaehigkeit { get; set; } = new();

  [ValidateChild]
  public Unfall Unfall { get; set; } = new();

  [ValidateChild]
  public Hinterbliebene Hinterbliebene { get; set; } = new();

  [ValidateChild]
  public Pflegefall Pflegefall { get; set; } = new();

  [ValidateChild]
  public Ruhestand Ruhestand { get; set; } = new();

  [ValidateChild]
  public Auszahlung Auszahlung { get; set; } = new();

  public decimal ID { get; set; }
  public string? Bemerkung { get; set; }

  /// <summary>
  /// Fake sets only four members; the other children stay as fresh default instances, ID stays 0
  /// and Bemerkung stays null.
  /// </summary>
  public static VersorgungszieleDto Fake => new()
  {
    Auszahlung = Auszahlung.Fake,
    Ruhestand = Ruhestand.Fake,
    KVBeitrag = 678,
    Prios = Prioritaeten.Fake
  };
}
