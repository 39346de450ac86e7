/*
 * Describes a holdings contract: a list of DepPosition rows validated as children, fee and return
 * percentages, purpose text, a payout window and a running contribution with its payment interval.
 * DEPDto.GetRelevantPersonIds adds the IDs returned by grpi for VN2 to the base set. DepPosition
 * is a single row: its Required fields reject null, while its MaxLength and unmarked fields accept
 * null.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;


namespace Alnolin.Agenta.Vertrag;

public class DEPDto : VertragsDto
{
    public decimal? VN2 { get; set; }

    /// <summary>
    /// Initialised empty, so a new contract has no positions rather than a null list.
    /// </summary>
    [ValidateChild]
    public List<DepPosition> DepPositionen { get; set; } = new();

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Ausgabeaufschlag muss größer oder gleich 0 sein.")]
    public decimal? Ausgabeaufschlag { get; set; }

    /// <summary>
    /// The only lower bound below zero in this file: -100 is accepted, while -100.01 is not.
    /// </summary>
    [Range(typeof(decimal), "-100", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Rendite muss mindestens -100 Prozent betragen.")]
    public decimal? Rendite { get; set; }

    public string? Verwendungszweck { get; set; }

    [MaxLength(30, ErrorMessage = "SonstVerw darf maximal 30 Zeichen lang sein.")]
    public string? SonstVerw { get; set; }

    public DateTime? Auszahlungsplan_LiquiVon { get; set; }
    public DateTime? Auszahlungsplan_LiquiBis { get; set; }
    public decimal? Lfd_Beitrag { get; set; }
    /// <summary>
    /// A non-nullable enum, so an unset value is the enum's zero value rather than null.
    /// </summary>
    public Zahlweisen Lfd_Zahlweise { get; set; }
    public int? Fristigkeit { get; set; }

    public static DEPDto Fake => MakeFake<DEPDto>(f =>
    {
        f.VN2 = Fakes.Id(5);
        f.Ausgabeaufschlag = 5m;
        f.Rendite = 3.5m;
        f.Verwendungszweck = "Sparen für den Ruhestand";
        f.SonstVerw = "Keine weiteren Infos";
        f.Auszahlungsplan_LiquiVon = DateTime.Today.AddYears(5);
        f.Auszahlungsplan_LiquiBis = DateTime.Today.AddYears(30);
        f.Lfd_Beitrag = 150m;
        f.Lfd_Zahlweise = Zahlweisen.monatlich;
        f.DepPositionen = new List<DepPosition> { DepPosition.Fake, DepPosition.Fake };
        f.Fristigkeit = 10;
    });

    /// <summary>
    /// The result of grpi(VN2) is joined to the base IDs with Union, which removes duplicates, so
    /// an ID present in both appears only once.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds() =>
        base.GetRelevantPersonIds().Union(grpi(VN2));
}


/// <summary>
/// Not a VertragsDto subclass; its Fake uses a plain initialiser.
/// </summary>
public class DepPosition
{
    public int ID { get; set; }

    [MaxLength(6, ErrorMessage = "WKN darf maximal 6 Zeichen lang sein.")]
    public string? WKN { get; set; }

    [MaxLength(20, ErrorMessage = "ISIN darf maximal 20 Zeichen lang sein")]
    public string? ISIN { get; set; }

    [MaxLength(120, ErrorMessage = "Name darf maximal 120 Zeichen lang sein.")]
    public string? Name { get; set; }

    /// <summary>
    /// Required on a nullable decimal fails only for null, so 0 passes.
    /// </summary>
    [Required]
    public decimal? Anteile { get; set; }

    public decimal? Anteilspreis { get; set; }

    [MaxLength(3, ErrorMessage = "Währung darf maximal 3 Zeichen lang sein.")]
    public string? Waehrung { get; set; }

    /// <summary>
    /// Defaults to the moment of construction, so Required passes unless the value is cleared to
    /// null.
    /// </summary>
    [Required]
    public DateTime? WertDatum { get; set; } = DateTime.Now;

    [Required]
    public decimal? Wert { get; set; }

    /// <summary>
    /// WKN "AB1234" has exactly 6 characters and Waehrung "EUR" exactly 3, so the sample sits right
    /// at those length limits.
    /// </summary>
    public static DepPosition Fake => new()
    {
        ID = (int)Fakes.Id(5),
        WKN = "AB1234",
        ISIN = "DE000AB12345",
        Name = "Beispiel Fonds",
        Anteile = 100.5m,
        Anteilspreis = 23.45m,
        Waehrung = "EUR",
        Wert = 2345.67m,
        WertDatum = DateTime.Today
    };
}
