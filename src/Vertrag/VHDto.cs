/*
 * Carries the fields of another contract type over the VertragsDto base: sums, deductibles, limits
 * and flags grouped by name prefix, with a range and a length check on two of them. Fake relies on
 * the base MakeFake, and since its lambda never sets Sparte, the base replaces the sample value
 * "KGU" with the type name minus "Dto", giving "VH".
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag;

public class VHDto : VertragsDto
{
    public int VHID { get; set; }

    public int? Personen { get; set; }

    /// <summary>
    /// Null passes; a set value must lie between 0 and 999999999999, with the limits read in
    /// invariant culture.
    /// </summary>
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Jahresumsatz muss größer oder gleich 0 sein.")]
    public decimal? Jahresumsatz { get; set; }
    /// <summary>
    /// MaxLengthAttribute counts the string's characters, so a 201-character text fails while null
    /// passes.
    /// </summary>
    [MaxLength(200, ErrorMessage = "Bedingungswerk darf maximal 200 Zeichen lang sein.")]
    public string? Bedingungswerk { get; set; }
    public bool? UpdateGarantie { get; set; }

    public decimal? Versicherungssumme { get; set; }

    public decimal? VersicherungssummeCyber { get; set; }
    public decimal? SelbstbehaltCyber { get; set; }

    public decimal? DnOVersicherungssumme { get; set; }
    public decimal? DnOSelbstbehalt { get; set; }
    public bool? DnOUnternehmensdeckung { get; set; }
    public bool? DnOSelbstbehaltsdeckungVorstand { get; set; }
    public bool? DnOPersoenlicheDnO { get; set; }
    public int? DnOMaximierung { get; set; }
    public string? BuergschaftArt { get; set; }
    public int? VersUmfang { get; set; }

    public decimal? VertrauensschadenVersicherungssumme { get; set; }
    public int? VertrauensschadenMaximierung { get; set; }

    public decimal? WarenkreditVersicherungssumme { get; set; }

    public decimal? SelbstbehaltVermoegenschaden { get; set; }
    public decimal? SelbstbehaltVertrauensschaden { get; set; }
    public int? MaximierungVermoegenschaden { get; set; }

    public List<int> Betriebsarten { get; set; }

    public static new VHDto Fake => MakeFake<VHDto>(dto =>
    {
        // The id from Fakes.Id is cast to int to fit VHID.
        dto.VHID = (int)Fakes.Id(5);
        dto.Personen = 3;
        dto.Jahresumsatz = 500000m;
        dto.Bedingungswerk = "BW B";
        dto.UpdateGarantie = false;
        dto.Versicherungssumme = 1000000m;
        dto.VersicherungssummeCyber = 500000m;
        dto.SelbstbehaltCyber = 250m;
        dto.DnOVersicherungssumme = 200000m;
        dto.DnOSelbstbehalt = 100m;
        dto.DnOUnternehmensdeckung = true;
        dto.DnOSelbstbehaltsdeckungVorstand = true;
        dto.DnOPersoenlicheDnO = false;
        dto.DnOMaximierung = 3;
        dto.BuergschaftArt = "Typ X";
        dto.VersUmfang = 100;
        dto.VertrauensschadenVersicherungssumme = 150000m;
        dto.VertrauensschadenMaximierung = 2;
        dto.WarenkreditVersicherungssumme = 200000m;
        dto.SelbstbehaltVermoegenschaden = 150m;
        dto.SelbstbehaltVertrauensschaden = 200m;
        dto.MaximierungVermoegenschaden = 3;
        dto.Betriebsarten = [1, 2, 3];
        dto.Versicherungssumme = 500000m;
    });
}
