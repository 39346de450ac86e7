/*
 * Describes a loan-type contract on top of VertragsDto. It holds the payout date and amount,
 * interest data, a repayment schedule with an optional pause window, the residual debt and cost
 * items. Amounts and rates are nullable and bounded by invariant-culture decimal ranges with a
 * lower limit of 0, so null passes and negatives are rejected. Fake returns a sample whose dates
 * are taken from the current clock.
 */
using System.ComponentModel.DataAnnotations;


namespace Alnolin.Agenta.Vertrag;

public class BSDDto : VertragsDto
{
    public DateTime? Auszahlung { get; set; }

    [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Darlehenssumme muss größer oder gleich 0 sein.")]
    public decimal? KreditSumme { get; set; }

    /// <summary>
    /// Nominal is capped at 999, while TilgSatz and Zinssatz allow up to 9999.
    /// </summary>
    [Range(typeof(decimal), "0", "999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Nominalzins muss größer oder gleich 0 sein.")]
    public decimal? Nominal { get; set; }

    public bool? ZinsFest { get; set; }

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Tilungssatz muss größer oder gleich 0 sein.")]
    public decimal? TilgSatz { get; set; }

    /// <summary>
    /// The Fake leaves TilgPauseVon and TilgPauseBis unset, so both stay null in the sample.
    /// </summary>
    public DateTime? TilgBeginn { get; set; }
    public DateTime? TilgPauseVon { get; set; }
    public DateTime? TilgPauseBis { get; set; }
    public decimal? Auszahlungssumme { get; set; }

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Zinssatz muss größer oder gleich 0 sein.")]
    public decimal? Zinssatz { get; set; }

    [Range(0, 9999, ErrorMessage = "Festschreibungszeit muss größer oder gleich 0 sein.")]
    public int? ZinsFestZeit { get; set; }

    public DateTime? Zum { get; set; }
    public string? TilgVerrechnung { get; set; }

    [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Restschuld muss größer oder gleich 0 sein.")]
    public decimal? Restschuld { get; set; }

    public string? DisagioTyp { get; set; }
    public string? Verwendung { get; set; }

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Sonstige Kosten muss größer oder gleich 0 sein.")]
    public decimal? KostenKontoSonstige { get; set; }

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Kontoführungskosten muss größer oder gleich 0 sein.")]
    public decimal? KostenKonto { get; set; }

    /// <summary>
    /// The only non-nullable amount in this class. An unset Disagio is 0, which lies inside the
    /// range, so leaving it at its default passes validation.
    /// </summary>
    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Disagio muss größer oder gleich 0 sein.")]
    public decimal Disagio { get; set; }

    [Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Annuität (p.a.) muss größer oder gleich 0 sein.")]
    public decimal? RatenPa { get; set; }


    /// <summary>
    /// Dates are offsets from DateTime.Now: payout 3 months ahead, repayment start 4 months ahead
    /// and Zum 10 years ahead. They change between reads made at different times, so tests should
    /// compare offsets rather than fixed values.
    /// </summary>
    public static BSDDto Fake => MakeFake<BSDDto>(f =>
    {
        f.Auszahlung = DateTime.Now.AddMonths(3);
        f.KreditSumme = 50000m;
        f.Nominal = 5m;
        f.ZinsFest = true;
        f.TilgSatz = 2m;
        f.TilgBeginn = DateTime.Now.AddMonths(4);
        f.Auszahlungssumme = 49000m;
        f.Zinssatz = 4.5m;
        f.ZinsFestZeit = 5;
        f.Zum = DateTime.Now.AddYears(10);
        f.TilgVerrechnung = "Direkt";
        f.Restschuld = 40000m;
        f.DisagioTyp = "Standard";
        f.Verwendung = "Wohnungsrenovierung";
        f.KostenKontoSonstige = 100m;
        f.KostenKonto = 10m;
        f.Disagio = 2.5m;
        f.RatenPa = 6000m;
    });
}
