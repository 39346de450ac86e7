/*
 * Holds the fields of one contract type on top of the shared VertragsDto base: mostly nullable
 * numbers, flags and lookup codes, several guarded by DataAnnotations range checks that only apply
 * when a value is present. Fake builds a fully filled sample by handing a setter lambda to the
 * base MakeFake, which first fills the shared contract fields and then runs this lambda, so every
 * value set here overrides the base sample.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag;

public class VGVDto : VertragsDto, INachfolgevertrag
{
    public long VGVID { get; set; }
    public string? Objekt { get; set; }

    /// <summary>
    /// RangeAttribute treats null as valid, so leaving VS1914 unset passes; only a set value below
    /// 0 is rejected.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Wert 1914 muss größer oder gleich 0 sein.")]
    public int? VS1914 { get; set; }

    public decimal? Neubauwert { get; set; }
    public int? Bauart { get; set; }
    public int? Nutzung { get; set; }
    public decimal? ObjWert { get; set; }
    public bool? GVFeuer { get; set; }
    public bool? GVSturm { get; set; }
    public bool? GVLWasser { get; set; }
    public bool? GVElementar { get; set; }
    public bool? GebBewohn { get; set; }
    public int? Berechnungsvorgabe { get; set; }
    public bool? DurchgehendVV { get; set; }

    /// <summary>
    /// The upper limit is byte.MaxValue, so accepted counts run from 0 to 255 even though the
    /// property is an int.
    /// </summary>
    [Range(0, byte.MaxValue, ErrorMessage = "Vorschäden (5 Jahre) muss größer oder gleich 0 sein.")]
    public int? VorschaedenAnzahl { get; set; }
    /// <summary>
    /// ParseLimitsInInvariantCulture makes the string limits parse the same way under any current
    /// culture, so the check does not depend on a German or other locale.
    /// </summary>
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Vorschäden Höhe muss größer oder gleich 0 sein.")]
    public decimal? VorschaedenHoehe { get; set; }

    /// <summary>
    /// The upper limit is short.MaxValue, so 0 to 32767 is accepted; null passes.
    /// </summary>
    [Range(0, short.MaxValue, ErrorMessage = "Beujahr muss größer oder gleich 0 sein.")]
    public int? Baujahr { get; set; }

    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Kellerfläche muss größer oder gleich 0 sein.")]
    public decimal? qmWohnflKeller { get; set; }

    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Gesamtwohnfläche muss größer oder gleich 0 sein.")]
    public decimal? qmGesamt { get; set; }

    public string? GebObjArt { get; set; }
    public decimal? Selbstbeteiligung { get; set; }
    /// <summary>
    /// Unlike the other flags, which start as null, Einliegerwohnung starts as false on a fresh
    /// instance.
    /// </summary>
    public bool? Einliegerwohnung { get; set; } = false;

    [Range(0d, 999999999999d, ErrorMessage = "Nutzfläche Schwimmbad muss größer oder gleich 0 sein.")]
    public int? Schwimmbad { get; set; }
    public bool? Fussbodenheizung { get; set; }
    public int? Dachform { get; set; }
    public bool? Wiederaufforstung { get; set; }
    public bool? Mutwillige { get; set; }
    public bool? Ableitungsrohre { get; set; }
    public bool? Waschmaschinen { get; set; }
    public bool? Rauchmelder { get; set; }
    public bool? Angebracht { get; set; }
    public decimal? SchwimmbadNutzflaeche { get; set; }

    [Range(0, short.MaxValue, ErrorMessage = "Anzahl Carports muss größer oder gleich 0 sein.")]
    public int? Carports { get; set; }

    [Range(0, short.MaxValue, ErrorMessage = "Anzahl Garagen muss größer oder gleich 0 sein.")]
    public int? Garagen { get; set; }

    public bool? Sonnenkollektoren { get; set; }
    public decimal? SonnenkollektorenWert { get; set; }
    public int? Bauaustattung { get; set; }
    public bool? Keller { get; set; }
    public bool? Feuerrohbau { get; set; }

    [Range(0, int.MaxValue, ErrorMessage = "Geschossanzahl muss größer oder gleich 0 sein.")]
    public int? GeschossAnzahl { get; set; }

    public bool? Maengel { get; set; }
    public bool? Denkmalschutz { get; set; }

    [Range(0, int.MaxValue, ErrorMessage = "Leitungswasserschäden muss größer oder gleich 0 sein.")]
    public int? Leitungswasserschaeden { get; set; }
    public int? VSErmittlung { get; set; }

    [Range(0, int.MaxValue, ErrorMessage = "Nebengebäude Fläche muss größer oder gleich 0 sein.")]
    public int? NGQM { get; set; }

    [Range(0, int.MaxValue, ErrorMessage = "Nebengebäude Wert muss größer oder gleich 0 sein.")]
    public int? NGBetrag { get; set; }

    public int? LWSchaeden { get; set; }

    [Range(0, int.MaxValue, ErrorMessage = "Jahr der pos. Dichtigkeitsprüfung muss größer oder gleich 0 sein.")]
    public int? JahrDichtigkeit { get; set; }

    public VorKuendigung? VorvertragGekuendigtDurch { get; set; }

    [Range(typeof(decimal), "0", "9999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Versicherungssumme muss größer oder gleich 0 sein.")]
    public decimal? Versicherungssumme { get; set; }
    /// <summary>
    /// Starts as an empty list rather than null, so callers can enumerate or add to it without a
    /// null check.
    /// </summary>
    public List<int> Betriebsarten { get; set; } = [];


    /// <summary>
    /// Each read of Fake builds a new instance. The lambda goes to the single-argument MakeFake
    /// overload, which passes null, so the base creates a VGVDto, fills the shared fields, then
    /// runs this lambda.
    /// </summary>
    public static new VGVDto Fake => MakeFake<VGVDto>(dto =>
    {
        // Setting Sparte here moves it off the base sample value "KGU", so the base skips its
        // fallback of deriving Sparte from the type name.
        dto.Sparte = "VGV";
        // The id from Fakes.Id is cast to long to fit VGVID.
        dto.VGVID = (long)Fakes.Id(5);
        dto.Objekt = "Objekt A";
        dto.VS1914 = 5000;
        dto.Neubauwert = 250000m;
        dto.Bauart = 1;
        dto.Nutzung = 2;
        dto.ObjWert = 150000m;
        dto.GVFeuer = true;
        dto.GVSturm = false;
        dto.GVLWasser = true;
        dto.GVElementar = false;
        dto.GebBewohn = true;
        dto.Berechnungsvorgabe = 1;
        dto.DurchgehendVV = true;
        dto.VorschaedenAnzahl = 2;
        dto.VorschaedenHoehe = 5000m;
        dto.Baujahr = 2000;
        dto.qmWohnflKeller = 150m;
        dto.qmGesamt = 250m;
        dto.GebObjArt = "Typ Z";
        dto.Selbstbeteiligung = 100m;
        dto.Schwimmbad = 20;
        dto.Fussbodenheizung = true;
        dto.Dachform = 1;
        dto.Wiederaufforstung = false;
        dto.Mutwillige = true;
        dto.Ableitungsrohre = false;
        dto.Waschmaschinen = true;
        dto.Rauchmelder = true;
        dto.Angebracht = true;
        dto.SchwimmbadNutzflaeche = 50m;
        dto.Carports = 2;
        dto.Garagen = 1;
        dto.Sonnenkollektoren = false;
        dto.SonnenkollektorenWert = 5000m;
        dto.Bauaustattung = 1;
        dto.Einliegerwohnung = false;
        dto.Keller = true;
        dto.Feuerrohbau = false;
        dto.GeschossAnzahl = 2;
        dto.Maengel = false;
        dto.Denkmalschutz = true;
        dto.Leitungswasserschaeden = 1;
        dto.JahrDichtigkeit = 2015;
        dto.VorvertragGekuendigtDurch = VorKuendigung.DurchVN;
        dto.Betriebsarten = [4, 5, 6];
        dto.Versicherungssumme = 300000m;
    });
}
