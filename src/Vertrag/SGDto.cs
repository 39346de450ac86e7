/*
 * SGDto holds the data of one contract on top of VertragsDto: insured person, beneficiaries,
 * amounts, and the nested BUZ, Risiken and VerbundeneLeben parts. Range attributes bound the
 * numeric inputs, and ValidateChild marks the nested objects for validation. Fake builds a filled
 * sample through MakeFake. GetRelevantPersonIds adds this contract's person ids to those the base
 * class reports.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Alnolin.Agenta.Shared;


namespace Alnolin.Agenta.Vertrag;

public class SGDto : VertragsDto
{
    /// <summary>
    /// ID der Lebensversicherung.
    /// </summary>
    public int LVID { get; set; }

    /// <summary>
    /// Beguenstigter.
    /// </summary>
    public decimal? BeguenstigtLeben { get; set; }

    /// <summary>
    /// Sterbegeldberechtigt.
    /// </summary>
    public decimal? BeguenstigtTod { get; set; }

    /// <summary>
    /// VerbundeneLeben.
    /// </summary>
    [ValidateChild]
    public VerbundeneLeben VerbundeneLeben { get; set; }

    /// <summary>
    /// VP1.
    /// </summary>
    public decimal? VP1 { get; set; }

    /// <summary>
    /// VP1Risiken.
    /// </summary>
    [ValidateChild]
    public Risiken VP1Risiken { get; set; } = new();

    /// <summary>
    /// BeitragBis.
    /// </summary>
    public DateTime? BeitragBis { get; set; }

    /// <summary>
    /// Dynamik.
    /// </summary>
    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture=true, ErrorMessage="Dynamik muss größer oder gleich 0 sein.")]
    public decimal? Dynamik { get; set; }

    /// <summary>
    /// GarRente.
    /// </summary>
    [Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture=true, ErrorMessage="Versicherte Rente muss größer oder gleich 0 sein.")]
    public decimal? GarRente { get; set; }

    /// <summary>
    /// TFVerlauf.
    /// </summary>
    public string? TFVerlauf { get; set; }

    /// <summary>
    /// AnzahlKinder.
    /// </summary>
    [Range(0, byte.MaxValue, ErrorMessage="Kinderanzahl muss größer oder gleich 0 sein.")]
    public int? AnzahlKinder { get; set; }

    /// <summary>
    /// RentenDynamik.
    /// </summary>
    public int? RentenDynamik { get; set; } = 0;

    /// <summary>
    /// VersSumme.
    /// </summary>
    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture=true, ErrorMessage="Todesfallsumme muss größer oder gleich 0 sein.")]
    public decimal? VersSumme { get; set; }

    /// <summary>
    /// BruttoBeitrag.
    /// </summary>
    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture=true, ErrorMessage="Bruttobeitrag muss größer oder gleich 0 sein.")]
    public decimal? BruttoBeitrag { get; set; }

    /// <summary>
    /// Ueberschuss.
    /// </summary>
    public string? Ueberschuss { get; set; } = "Beitragsverrechnung";

    /// <summary>
    /// UZV.
    /// </summary>
    public bool? UZV { get; set; }

    /// <summary>
    /// UZV_Summe.
    /// </summary>
    public decimal? UZV_Summe { get; set; }

    /// <summary>
    /// BUZ.
    /// </summary>
    [ValidateChild]
    public BUZ BUZ { get; set; } = new();



    public static SGDto Fake
        => MakeFake<SGDto>(static dto =>
        {
            // LVID is an int in this class, so the decimal id from Fakes.Id is cast down.
            dto.LVID = (int)Fakes.Id();
            dto.BeguenstigtLeben = Fakes.Id();
            dto.BeguenstigtTod = Fakes.Id();
            dto.VerbundeneLeben = new();
            dto.VP1 = 123_456.78m;
            dto.VP1Risiken = new();
            // The date is taken from the current clock, so each call to Fake gives a different
            // BeitragBis.
            dto.BeitragBis = DateTime.Now.AddYears(10);
            // The sample values stay inside their Range limits, for example 3.5 within 0 to 99999
            // for Dynamik and 2 within 0 to 255 for AnzahlKinder.
            dto.Dynamik = 3.5m;
            dto.GarRente = 1_500m;
            dto.TFVerlauf = "Linear";
            dto.AnzahlKinder = 2;
            dto.RentenDynamik = 3;
            dto.VersSumme = 200_000m;
            dto.BruttoBeitrag = 100;
            dto.Ueberschuss = "Beitragsverrechnung";
            dto.UZV = true;
            dto.UZV_Summe = 250;
            dto.BUZ = new();
        });

    /// <summary>
    /// The ?. operators pass null for the VerbundeneLeben ids when that object is null. Union
    /// merges the ids with the base set, so an id that is also the insured person or a beneficiary
    /// appears only once.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds()
        => base.GetRelevantPersonIds().Union(grpi(VP1, BeguenstigtLeben, BeguenstigtTod, VerbundeneLeben?.VP, VerbundeneLeben?.BeguenstigtTod, VerbundeneLeben?.VN));
}
