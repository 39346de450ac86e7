/*
 * Holds a contract's tariff, contribution, dynamic increase and a block of BUZ fields, plus VP,
 * VPID and a nested Risiken object marked with ValidateChild. GetRelevantPersonIds extends the
 * base list of person IDs with VPID, so callers that collect persons see it alongside the
 * inherited IDs. Fake fills the fields and reuses Risiken.Fake for the nested object.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Alnolin.Agenta.Shared;


namespace Alnolin.Agenta.Vertrag;


public class BVDto : VertragsDto
{
    public long LVID { get; set; }
    public int? Tarifart { get; set; }

    public DateTime? BeitragBis { get; set; }

    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Bruttobeitrag muss größer oder gleich 0 sein.")]
    public decimal? BruttoBeitrag { get; set; }

    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Dynamik muss größer oder gleich 0 sein.")]
    public decimal? Dynamik { get; set; }

    /// <summary>
    /// Defaults to "Beitragsverrechnung", so it is non-null on a new instance even though it
    /// carries no Required check.
    /// </summary>
    public string Ueberschuss { get; set; } = "Beitragsverrechnung";
    public int? Rentensteigerung { get; set; }

    public DateTime? BUZLst { get; set; }

    [Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Rente muss größer oder gleich 0 sein.")]
    public decimal? BUZRente { get; set; }

    [MaxLength(90, ErrorMessage = "Beruf darf maximal 90 Zeichen lang sein.")]
    public string? BUZBeruf { get; set; }

    [MaxLength(10, ErrorMessage = "Risikogruppe darf maximal 10 Zeichen lang sein.")]
    public string? BUZGruppe { get; set; }

    [Range(0, 9999, ErrorMessage = "Risikozuschlag muss größer oder gleich 0 sein.")]
    public int? BUZRisiko { get; set; }

    /// <summary>
    /// Initialised with new(), so the nested object exists for child validation and for callers
    /// without a null check.
    /// </summary>
    [ValidateChild]
    public Risiken VPRisiken { get; set; } = new();

    public string? VP { get; set; }
    /// <summary>
    /// Non-nullable, so an unset VPID is 0, and that 0 is what GetRelevantPersonIds then adds.
    /// </summary>
    public decimal VPID { get; set; }

    public static BVDto Fake => MakeFake<BVDto>(f =>
    {
        f.LVID = (long)Fakes.Id(5);
        f.Tarifart = 3;
        f.BeitragBis = DateTime.Today.AddYears(5);
        f.BruttoBeitrag = 250.75m;
        f.Dynamik = 2.5m;
        f.Ueberschuss = "Beitragsverrechnung";
        f.Rentensteigerung = 3;
        f.BUZLst = DateTime.Today.AddYears(-2);
        f.BUZRente = 750m;
        f.BUZBeruf = "Ingenieur";
        f.BUZGruppe = "A";
        f.BUZRisiko = 2;
        f.VP = "Max Mustermann";
        f.VPID = 12345.67m;
        f.VPRisiken = Risiken.Fake;
    });

    /// <summary>
    /// Union merges the base IDs with VPID and drops duplicates. For example, base {10, 20} with
    /// VPID 20 gives {10, 20}. If VPID is left at 0, the result gains a 0.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds() =>
        base.GetRelevantPersonIds().Union([VPID]);
}
