using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// Accident contract data. It also implements INachfolgevertrag, so it can record who terminated
/// the previous contract.
/// </summary>
public class URDto : VertragsDto, INachfolgevertrag
{
    #region Properties

    public long UVID { get; set; }
    /// <summary>
    /// The beneficiary is held as a person id and is added to the relevant persons below.
    /// </summary>
    public long? BeguenstigtID { get; set; } //NUMERIC(15.0)

    //Aus: PRODUKT_UVERSICH_QUERY:Vertrag.Beguenstigt_ID

    //PRODUKT_UVERSICH_QUERY:Vertrag.PremienfreiejahreBasis bei neu und Umwandlung
    //PRODUKT_UVERSICH_QUERY:Personenversicherung.Vorversicherungsprozente bei Umwandlung
    public decimal? VP { get; set; } //NUMERIC(5.2) XMLLESEN: DECIMAL(11) /100
    //PRODUKT_UVERSICH_QUERY:UV: Invaliditätsprogression
    public int? Progression { get; set; } //SMALLINT
    /// <summary>
    /// Dynamik defaults to 0. Because it is an int, fractional values that NUMERIC(4.1) could hold
    /// cannot be represented here.
    /// </summary>
    public int? Dynamik { get; set; } = 0; //NUMERIC(4.1) DEFAULT 0

    //PRODUKT_UVERSICH_QUERY:UV: KTG-Karenz
    public int? KTGKarenz { get; set; } //SMALLINT

    //PRODUKT_UVERSICH_QUERY:Vertrag.Kurkosten
    [Range(0, int.MaxValue, ErrorMessage = "Kosmetische Operationen müssen größer oder gleich 0 sein.")]
    public int? KosmOp { get; set; } //INTEGER: Vorsicht DECIMAL(15.0) beim Auslesen

    //PRODUKT_UVERSICH_QUERY:UV: Bergungskosten
    [Range(0, int.MaxValue, ErrorMessage = "Bergungskosten müssen größer oder gleich 0 sein.")]
    public int? Bergung { get; set; } //NUMERIC(7.0)

    //PRODUKT_UVERSICH_QUERY:UV: KHTG
    [Range(0, short.MaxValue, ErrorMessage = "Krankenhaustagegeld muss größer oder gleich 0 sein.")]
    public int? KHTG { get; set; } //SMALLINT

    //PRODUKT_UVERSICH_QUERY:UV: Genesung
    [Range(0, short.MaxValue, ErrorMessage = "Genesungskosten müssen größer oder gleich 0 sein.")]
    public int? Genesung { get; set; } //SMALLINT

    //PRODUKT_UVERSICH_QUERY:UV: Invaliditaetssumme
    [Range(0, int.MaxValue, ErrorMessage = "Basis Invaliditätssumme muss größer oder gleich 0 sein.")]
    public int? BasisInv { get; set; } //NUMERIC(15.0)

    //PRODUKT_UVERSICH_QUERY:UV: Todesfall
    [Range(0, int.MaxValue, ErrorMessage = "Todesfall muss größer oder gleich 0 sein.")]
    public int? Todesfall { get; set; } //NUMERIC(15.0)

    //PRODUKT_UVERSICH_QUERY:UV: KTG
    [Range(0, short.MaxValue, ErrorMessage = "Unfalltagegeld müssen größer oder gleich 0 sein.")]
    public int? KTG { get; set; } //SMALLINT

    //PRODUKT_UVERSICH_QUERY:UV: Uebergang
    [Range(0, int.MaxValue, ErrorMessage = "Übergangsleistung muss größer oder gleich 0 sein.")]
    public int? Uebergang { get; set; } //NUMERIC(15.0)

    //PRODUKT_UVERSICH_QUERY:UV: Sofortleistungen
    [Range(0, short.MaxValue, ErrorMessage = "Sofortleistungen müssen größer oder gleich 0 sein.")]
    public int? SofortLst { get; set; } //SMALLINT

    //PRODUKT_UVERSICH_QUERY:UV: Kurkosten
    [Range(0, int.MaxValue, ErrorMessage = "Kurkosten müssen größer oder gleich 0 sein.")]
    public int? Kur { get; set; } //NUMERIC(15.0)

    //PRODUKT_UVERSICH_QUERY:UV: Rente
    [Range(0, 9999, ErrorMessage = "Unfallrente muss größer oder gleich 0 sein.")]
    public int? Rente { get; set; } //NUMERIC(4.0)

    //PRODUKT_UVERSICH_QUERY:UV: Gefahrengruppe
    public string? Gefahrengruppe { get; set; } //CHAR(1)

    public VorKuendigung? VorvertragGekuendigtDurch { get; set; }

    #endregion Properties

    #region Fake

    /// <summary>
    /// Sample accident contract; "new" hides the base Fake so the result is typed as URDto.
    /// </summary>
    public static new URDto Fake => MakeFake<URDto>(dto =>
    {
        dto.UVID = (long)Fakes.Id();
        dto.BeguenstigtID = (long)Fakes.Id();
        // 123456.78 has more integer digits than NUMERIC(5.2) can store.
        dto.VP = 123456.78m;
        dto.Progression = 3;
        dto.Dynamik = 5;
        dto.KTGKarenz = 30;
        // When read back, KosmOp arrives as DECIMAL(15.0) and has to be narrowed to int, so only
        // values up to int.MaxValue round-trip.
        dto.KosmOp = 10000;
        dto.Bergung = 5000;
        // KHTG, Genesung, KTG and SofortLst are capped at short.MaxValue (32767) to match their
        // SMALLINT columns, and Rente at 9999 for its four-digit column.
        dto.KHTG = 50;
        dto.Genesung = 100;
        dto.BasisInv = 100000;
        dto.Todesfall = 50000;
        dto.KTG = 100;
        dto.Uebergang = 2000;
        dto.SofortLst = 1000;
        dto.Kur = 500;
        dto.Rente = 1000;
        dto.Gefahrengruppe = "A";
        dto.VorvertragGekuendigtDurch = VorKuendigung.DurchVN;
    });

    #endregion Fake

    /// <summary>
    /// Adds BeguenstigtID to the base person ids through grpi; VP is a percentage, not a person.
    /// Union also removes duplicates, so an id already present in the base set is returned only once.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds()
    {
        return base.GetRelevantPersonIds().Union(grpi(BeguenstigtID));
    }
}
