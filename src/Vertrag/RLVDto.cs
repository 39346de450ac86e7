using System.ComponentModel.DataAnnotations;
using System.Linq;
using Alnolin.Agenta.Shared;


namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// Term life contract data. It carries optional child objects for the disability rider, further
/// risks and joint lives, and each child is validated recursively through ValidateChild.
/// </summary>
public class RLVDto : VertragsDto
{
    /// <summary>
    /// ID der Lebensversicherung.
    /// </summary>
    public long LVID { get; set; }

    /// <summary>
    /// Beguenstigter.
    /// </summary>
    public decimal? BeguenstigtLeben { get; set; }

    /// <summary>
    /// Sterbegeldberechtigt.
    /// </summary>
    public decimal? BeguenstigtTod { get; set; }

    /// <summary>
    /// Versicherte Person.
    /// </summary>
    public decimal? VP { get; set; }

    /// <summary>
    /// Foerderungsart.
    /// </summary>
    public string? Foerderungsart { get; set; }

    /// <summary>
    /// Beitrag Bis.
    /// </summary>
    public DateTime? BeitragBis { get; set; }

    /// <summary>
    /// Rentenbegin.
    /// </summary>
    public DateTime? RenteBegin { get; set; }

    /// <summary>
    /// Beginn der Zahlungen.
    /// </summary>
    public decimal BeginnZahlung { get; set; }

    /// <summary>
    /// Rücklage pro Jahr.
    /// </summary>
    public decimal? Dynamik { get; set; }

    /// <summary>
    /// Rendite in %.
    /// </summary>
    public decimal? Rendite { get; set; }

    /// <summary>
    /// Gesamtrente.
    /// </summary>
    public decimal? GesRente { get; set; }

    /// <summary>
    /// Ablaufleistung.
    /// </summary>
    public decimal? AblaufLst { get; set; }

    /// <summary>
    /// Rueckkauf.
    /// </summary>
    public decimal? RueckKauf { get; set; }

    /// <summary>
    /// Brutto Beitrag.
    /// </summary>
    public decimal? BruttoBeitrag { get; set; }

    /// <summary>
    /// Garantierte Rente.
    /// </summary>
    public decimal? GarRente { get; set; }

    /// <summary>
    /// Todesfallleistung Versicherungssumme im Sterbefall.
    /// </summary>
    public decimal? VersSumme { get; set; }

    /// <summary>
    /// Rentenerhöhung in % pro Jahr.
    /// </summary>
    public decimal? RentenDynamik { get; set; }

    /// <summary>
    /// Rueckkaufzeitpunkt.
    /// </summary>
    public DateTime? RueckKaufDatum { get; set; }

    /// <summary>
    /// Durch öffentliche oder staatliche Förderung geplanter Verwendungszweck.
    /// </summary>
    public string? Verwendungszweck { get; set; }

    // Fondswerte

    /// <summary>
    /// TFSumme.
    /// </summary>
    public decimal? TFSumme { get; set; }

    /// <summary>
    /// FondsTyp.
    /// </summary>
    public string? FondsTyp { get; set; }

    /// <summary>
    /// Fondsname.
    /// </summary>
    public string? FondsName { get; set; }

    /// <summary>
    /// TF-Verlauf.
    /// </summary>
    public string? TFVerlauf { get; set; }

    /// <summary>
    /// Ueberschußverwendung.
    /// </summary>
    public string? Ueberschuss { get; set; }

    /// <summary>
    /// Anzahl der Kinder.
    /// </summary>
    public int? AnzahlKinder { get; set; }

    /// <summary>
    /// BUZ.
    /// </summary>
    [ValidateChild]
    public BUZ BUZ { get; set; }
    
    /// <summary>
    /// Nicht BUZ-Bestandteile.
    /// </summary>
    [ValidateChild]
    public Risiken VPRisiken { get; set; }

    /// <summary>
    /// Gemeinsame / Verbundene Leben.
    /// </summary>
    [ValidateChild]
    public VerbundeneLeben VerbundeneLeben { get; set; }

    /// <summary>
    /// Versicherungssumme im Tode des Dritten.
    /// </summary>
    public decimal? VerssummeDD { get; set; }



    /// <summary>
    /// Sample record for tests, filled on top of the base values from MakeFake. The three child
    /// objects are set to fresh instances so that ValidateChild and GetRelevantPersonIds find
    /// non-null values.
    /// </summary>
    public static RLVDto Fake
        => MakeFake<RLVDto>(static dto =>
        {
            dto.LVID = (long)Fakes.Id();
            dto.BeguenstigtLeben = Fakes.Id();
            dto.BeguenstigtTod = Fakes.Id();
            // VP holds a person ID, not an amount, yet it is set to a fractional number. Tests
            // reading it as an ID get this value as it stands.
            dto.VP = 123_456.78m;
            dto.Foerderungsart = "Riester";
            // Both BeitragBis and RueckKaufDatum depend on the current clock and are set in the
            // past, so their values shift between runs.
            dto.BeitragBis = DateTime.Now.AddYears(-1);
            dto.RenteBegin = DateTime.Now.AddYears(30);
            dto.BeginnZahlung = 200.50m;
            dto.Dynamik = 3.5m;
            dto.Rendite = 2.5m;
            dto.GesRente = 1_500m;
            dto.AblaufLst = 100_000m;
            dto.RueckKauf = 50_000m;
            dto.BruttoBeitrag = 100;
            dto.GarRente = 1_200m;
            dto.VersSumme = 150_000m;
            dto.RentenDynamik = 3.5m;
            dto.RueckKaufDatum = DateTime.Now.AddYears(-5);
            dto.Verwendungszweck = "Altersvorsorge";
            dto.TFSumme = 100_000m;
            dto.FondsTyp = "Mischfonds";
            dto.FondsName = "Global Invest";
            dto.TFVerlauf = "Linear";
            dto.Ueberschuss = "Beitragsverrechnung";
            dto.AnzahlKinder = 2;
            dto.BUZ = new();
            dto.VPRisiken = new();
            dto.VerbundeneLeben = new();
            dto.VerssummeDD = 50_000m;
        });

    /// <summary>
    /// The result adds the insured person, both beneficiaries and the persons of the joint-lives
    /// object. Null-conditional access allows VerbundeneLeben to be null, in which case those three
    /// entries pass on as null. Union removes duplicates.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds()
        => base.GetRelevantPersonIds().Union(grpi(VP, BeguenstigtLeben, BeguenstigtTod, VerbundeneLeben?.VP, VerbundeneLeben?.BeguenstigtTod, VerbundeneLeben?.VN));
}
