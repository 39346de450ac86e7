using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;


namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// Legal protection contract data. As a successor contract it records who cancelled the previous
/// contract. Most coverage fields are nullable, so a missing value is not the same as zero.
/// </summary>
public class RSDto : VertragsDto, INachfolgevertrag
{
    /// <summary>
    /// ID der Rechtsschutz.
    /// </summary>
    public long RSID { get; set; }



    /// <summary>
    /// NichtSelbst.
    /// </summary>
    public int? NichtSelbst { get; set; }

    /// <summary>
    /// Verkehr.
    /// </summary>
    public int? Verkehr { get; set; }

    /// <summary>
    /// VerkPKW.
    /// </summary>
    public int? VerkPKW { get; set; }

    /// <summary>
    /// VerkKrad.
    /// </summary>
    public int? VerkKrad { get; set; }

    /// <summary>
    /// Privat-, Arbeits- und Wohnungseigentum.
    /// </summary>
    public bool? PrivBeruf { get; set; }

    /// <summary>
    /// Privat- und Verkehrsrechtsschutz.
    /// </summary>
    public bool? PrivVerk { get; set; }

    /// <summary>
    /// Privat-, Berufs- und Grundstücksrechtsschutz.
    /// </summary>
    public bool? PrivWohnGrund { get; set; }

    /// <summary>
    /// WohnSelbst.
    /// </summary>
    public int? WohnSelbst { get; set; }

    /// <summary>
    /// WohnSelbstAnz.
    /// </summary>
    public int? WohnSelbstAnz { get; set; }

    /// <summary>
    /// WohnVerm.
    /// </summary>
    public int? WohnVerm { get; set; }

    /// <summary>
    /// WohnVermAnz.
    /// </summary>
    public int? WohnVermAnz { get; set; }

    /// <summary>
    /// SBabs.
    /// </summary>
    public decimal? SBabs { get; set; }

    /// <summary>
    /// SBquot.
    /// </summary>
    public long? SBquot { get; set; }

    /// <summary>
    /// VSKaution.
    /// </summary>
    public int? VSKaution { get; set; }

    /// <summary>
    /// VSDeckung.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage="Deckungssumme muss größer oder gleich 0 sein.")]
    public int? VSDeckung { get; set; }

    /// <summary>
    /// Berechnungsvorgabe.
    /// </summary>
    public int? Berechnungsvorgabe { get; set; }

    /// <summary>
    /// Durchgehend ohne Unterbrechung versichert.
    /// </summary>
    public bool? DurchgehendVV { get; set; }

    /// <summary>
    /// VorschaedenAnzahl.
    /// </summary>
    [Range(0, byte.MaxValue, ErrorMessage="Vorschäden (5 Jahre) muss größer oder gleich 0 sein.")]
    public int? VorschaedenAnzahl { get; set; }

    /// <summary>
    /// VorschaedenHoehe.
    /// </summary>
    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture=true, ErrorMessage="Vorschäden Höhe muss größer oder gleich 0 sein.")]
    public decimal? VorschaedenHoehe { get; set; }

    /// <summary>
    /// ArtWohnungGeb.
    /// </summary>
    public int? ArtWohnungGeb { get; set; }

    /// <summary>
    /// ArtOpfer.
    /// </summary>
    public int? ArtOpfer { get; set; }

    /// <summary>
    /// ErstberatungOhneSB.
    /// </summary>
    public int? ErstberatungOhneSB { get; set; }

    /// <summary>
    /// VSDeckUnb.
    /// </summary>
    public bool? VSDeckUnb { get; set; }

    /// <summary>
    /// Objekt1Betrag.
    /// </summary>
    public decimal? Objekt1Betrag { get; set; }

    /// <summary>
    /// Objekt1Bezeichnung.
    /// </summary>
    public string? Objekt1Bezeichnung { get; set; }

    /// <summary>
    /// Objekt2Betrag.
    /// </summary>
    public decimal? Objekt2Betrag { get; set; }

    /// <summary>
    /// Objekt2Bezeichnung.
    /// </summary>
    public string? Objekt2Bezeichnung { get; set; }

    /// <summary>
    /// Objekt3Betrag.
    /// </summary>
    public decimal? Objekt3Betrag { get; set; }

    /// <summary>
    /// Objekt3Bezeichnung.
    /// </summary>
    public string? Objekt3Bezeichnung { get; set; }

    /// <summary>
    /// Objekt4Betrag.
    /// </summary>
    public decimal? Objekt4Betrag { get; set; }

    /// <summary>
    /// Objekt4Bezeichnung.
    /// </summary>
    public string? Objekt4Bezeichnung { get; set; }

    /// <summary>
    /// Objekt5Betrag.
    /// </summary>
    public decimal? Objekt5Betrag { get; set; }

    /// <summary>
    /// Objekt5Bezeichnung.
    /// </summary>
    public string? Objekt5Bezeichnung { get; set; }

    /// <summary>
    /// Tarifauswahl.
    /// </summary>
    public decimal? Tarifauswahl { get; set; }

    /// <summary>
    /// Familienrechtsschutz.
    /// </summary>
    public int? Familienrechtsschutz { get; set; }

    /// <summary>
    /// Internetrechtsschutz.
    /// </summary>
    public int? Internetrechtsschutz { get; set; }

    /// <summary>
    /// Motorrechtsschutz.
    /// </summary>
    public int? Motorrechtsschutz { get; set; }

    /// <summary>
    /// VWGerichtsschutz.
    /// </summary>
    public int? VWGerichtsschutz { get; set; }

    /// <summary>
    /// Zielgruppe.
    /// </summary>
    public string? Zielgruppe { get; set; }

    /// <summary>
    /// Vorvertrag gekündigt durch.
    /// </summary>
    public VorKuendigung? VorvertragGekuendigtDurch { get; set; }

    /// <summary>
    /// Objektart des Risikos.
    /// </summary>
    public int? WuGObjektart { get; set; }



    /// <summary>
    /// Sample record for tests. The values satisfy the Range rules: VorschaedenAnzahl 1 lies within
    /// 0–255, VorschaedenHoehe 500 is below the decimal limit, and VSDeckung 500000 is
    /// non-negative.
    /// </summary>
    public static RSDto Fake
        => MakeFake<RSDto>(static dto =>
        {
            dto.RSID = (long)Fakes.Id();
            dto.NichtSelbst = 5;
            dto.Verkehr = 3;
            dto.VerkPKW = 2;
            dto.VerkKrad = 1;
            dto.PrivBeruf = true;
            dto.PrivVerk = true;
            dto.PrivWohnGrund = true;
            dto.WohnSelbst = 1;
            dto.WohnSelbstAnz = 3;
            dto.WohnVerm = 2;
            dto.WohnVermAnz = 4;
            // SBabs is a decimal and SBquot is a long, so the literals 250 and 50 convert
            // implicitly. A fractional value would not compile for SBquot.
            dto.SBabs = 250;
            dto.SBquot = 50;
            dto.VSKaution = 1_000;
            dto.VSDeckung = 500_000;
            dto.Berechnungsvorgabe = 2;
            dto.DurchgehendVV = true;
            dto.VorschaedenAnzahl = 1;
            dto.VorschaedenHoehe = 500;
            dto.ArtWohnungGeb = 1;
            dto.ArtOpfer = 2;
            dto.ErstberatungOhneSB = 1;
            dto.VSDeckUnb = true;
            // All five Objekt slots are filled so that the full fixed set of object pairs is
            // exercised. Each Betrag is paired with its Bezeichnung.
            dto.Objekt1Betrag = 10_000;
            dto.Objekt1Bezeichnung = "Objekt 1";
            dto.Objekt2Betrag = 20_000;
            dto.Objekt2Bezeichnung = "Objekt 2";
            dto.Objekt3Betrag = 30_000;
            dto.Objekt3Bezeichnung = "Objekt 3";
            dto.Objekt4Betrag = 40_000;
            dto.Objekt4Bezeichnung = "Objekt 4";
            dto.Objekt5Betrag = 50_000;
            dto.Objekt5Bezeichnung = "Objekt 5";
            // Tarifauswahl is a decimal, so the integer literal is converted implicitly.
            dto.Tarifauswahl = 250;
            dto.Familienrechtsschutz = 1;
            dto.Internetrechtsschutz = 2;
            dto.Motorrechtsschutz = 1;
            dto.VWGerichtsschutz = 1;
            dto.Zielgruppe = "Familien";
            dto.VorvertragGekuendigtDurch = VorKuendigung.DurchVN;
            dto.WuGObjektart = 2;
        });
}
