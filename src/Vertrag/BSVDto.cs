/*
 * Models a savings contract on top of VertragsDto. It holds a target sum, interest rates, a
 * minimum savings amount, the current balance with its date, an allotment date and cost items.
 * Each amount carries an invariant-culture Range with a lower limit of 0 and an upper limit that
 * varies by field; null values pass. Fake fills every property declared here with a sample built
 * on DateTime.Today.
 */
using System.ComponentModel.DataAnnotations;


namespace Alnolin.Agenta.Vertrag;


public class BSVDto : VertragsDto
{
    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Bausparsumme muss größer oder gleich 0 sein.")]
    public decimal? SparZiel { get; set; }

    public bool? Baupraemie { get; set; }
    public bool? VWL { get; set; }

    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Guthabenzins muss größer oder gleich 0 sein.")]
    public decimal? Zinssatz { get; set; }

    [Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Mindestsparleistung muss größer oder gleich 0 sein.")]
    public decimal? MinSparLeistung { get; set; }

    /// <summary>
    /// The bound 9999999 is inclusive, so the sample's 45000 passes, while 10000000 would fail.
    /// </summary>
    [Range(typeof(decimal), "0", "9999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Aktuelles Guthaben muss zwischen 0 und 9.999.999 liegen.")]
    public decimal? AktWert { get; set; }

    public DateTime? Zuteilung { get; set; }

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Kontoführungskosten müssen größer oder gleich 0 sein.")]
    public decimal? KostenKonto { get; set; }

    public string? Verwendungszweck { get; set; }

    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Darlehenszins muss größer oder gleich 0 sein.")]
    public decimal? Darlehnzins { get; set; }

    /// <summary>
    /// The sample sets AktWertper 45 days before today, while Zuteilung lies 4 years ahead.
    /// </summary>
    public DateTime? AktWertper { get; set; }

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Abschlusskosten müssen größer oder gleich 0 sein.")]
    public decimal? KostenAbschl { get; set; }

    /// <summary>
    /// KostenSonst has the tightest bound in the file, 999.
    /// </summary>
    [Range(typeof(decimal), "0", "999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Sonstige Kosten müssen größer oder gleich 0 sein.")]
    public decimal? KostenSonst { get; set; }

    public int? Fristigkeit { get; set; }

    /// <summary>
    /// Uses DateTime.Today, so the dates carry no time of day and only change at midnight.
    /// </summary>
    public static BSVDto Fake => MakeFake<BSVDto>(f =>
    {
        f.SparZiel = 150000m;
        f.Baupraemie = true;
        f.VWL = false;
        f.Zinssatz = 1.5m;
        f.MinSparLeistung = 200m;
        f.AktWert = 45000m;
        f.Zuteilung = DateTime.Today.AddYears(4);
        f.KostenKonto = 5m;
        f.Verwendungszweck = "Eigenheimfinanzierung";
        f.Darlehnzins = 2.2m;
        f.AktWertper = DateTime.Today.AddDays(-45);
        f.KostenAbschl = 300m;
        f.KostenSonst = 10m;
        f.Fristigkeit = 10;
    });
}
