/*
 * Holds the input values of one contract product as a VertragsDto subclass, and each property is
 * tagged with the query field and column type it corresponds to. DataAnnotations attributes keep
 * the numbers non-negative and the address text to 350 characters. A validator run over the object
 * therefore reports breaches with the German messages given. The static Fake property hands
 * MakeFake a lambda that fills the TRAID key and every product field with values inside those
 * limits.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// The decimal limits are given as strings and parsed in the invariant culture, so "999999999999"
/// reads the same on any server locale. A value above those twelve nines fails as well and shows
/// the same "größer oder gleich 0" message. RangeAttribute lets null through, so unset fields pass
/// validation. Int fields marked SMALLINT take short.MaxValue (32767) as their upper bound instead
/// of int.MaxValue. VersUmfang starts at 0 rather than null.
/// </summary>
public class TRADto : VertragsDto
{
    #region Properties

    /// <summary>
    /// Has no validation attribute, so the default 0 of a new instance passes.
    /// </summary>
    public int TRAID { get; set; }

    //PRODUKT_TRAVERSICH_QUERY:Werkvers_Umsatz
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "Werkvers_Umsatz muss größer oder gleich 0 sein.")]
    public decimal? WerkversUmsatz { get; set; } //DECIMAL

    //PRODUKT_TRAVERSICH_QUERY:Werkvers_VSFahrzeuge
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "Werkvers_VSFahrzeuge muss größer oder gleich 0 sein.")]
    public decimal? WerkversVSFahrzeuge { get; set; } //DECIMAL

    //PRODUKT_TRAVERSICH_QUERY:Werkvers_Fahrzeuge
    [Range(0, int.MaxValue, ErrorMessage = "WerkversFahrzeuge muss größer oder gleich 0 sein.")]
    public int? WerkversFahrzeuge { get; set; } //INTEGER

    //PRODUKT_TRAVERSICH_QUERY:Werkvers_VS
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "Werkvers_VS muss größer oder gleich 0 sein.")]
    public decimal? WerkversVS { get; set; } //DECIMAL

    //PRODUKT_TRAVERSICH_QUERY:VersUmfang
    [Range(0, int.MaxValue, ErrorMessage = "VersUmfang muss größer oder gleich 0 sein.")]
    public int? VersUmfang { get; set; } = 0; //INTEGER DEFAULT 0

    //PRODUKT_TRAVERSICH_QUERY:Warentransport_Umsatz
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "Warentransport_Umsatz muss größer oder gleich 0 sein.")]
    public decimal? WarentransportUmsatz { get; set; } //DECIMAL

    //PRODUKT_TRAVERSICH_QUERY:Warentransport_VS
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "Warentransport_VS muss größer oder gleich 0 sein.")]
    public decimal? WarentransportVS { get; set; } //DECIMAL

    //PRODUKT_TRAVERSICH_QUERY:Warentransport_Police
    [Range(0, short.MaxValue, ErrorMessage = "Warentransport_Police muss größer oder gleich 0 sein.")]
    public int? WarentransportPolice { get; set; } //SMALLINT

    //PRODUKT_TRAVERSICH_QUERY:Fracht_Haftungshoehe
    [Range(0, short.MaxValue, ErrorMessage = "Fracht_Haftungshoehe muss größer oder gleich 0 sein.")]
    public int? FrachtHaftungshoehe { get; set; } //SMALLINT

    //PRODUKT_TRAVERSICH_QUERY:Fracht_Anzahl35
    [Range(0, int.MaxValue, ErrorMessage = "Fracht_Anzahl35 muss größer oder gleich 0 sein.")]
    public int? FrachtAnzahl35 { get; set; } //INTEGER

    //PRODUKT_TRAVERSICH_QUERY:Fracht_Anzahl75
    [Range(0, int.MaxValue, ErrorMessage = "Fracht_Anzahl75 muss größer oder gleich 0 sein.")]
    public int? FrachtAnzahl75 { get; set; } //INTEGER

    //PRODUKT_TRAVERSICH_QUERY:Fracht_Anzahl12
    [Range(0, int.MaxValue, ErrorMessage = "Fracht_Anzahl12 muss größer oder gleich 0 sein.")]
    public int? FrachtAnzahl12 { get; set; } //INTEGER

    //PRODUKT_TRAVERSICH_QUERY:Fracht_AnzahlUe12
    [Range(0, int.MaxValue, ErrorMessage = "Fracht_AnzahlUe12 muss größer oder gleich 0 sein.")]
    public int? FrachtAnzahlUe12 { get; set; } //INTEGER

    //PRODUKT_TRAVERSICH_QUERY:Aus_Anschrift
    [MaxLength(350, ErrorMessage = "Aus_Anschrift darf maximal 350 Zeichen lang sein.")]
    public string? AusAnschrift { get; set; } //VARCHAR(350)

    //PRODUKT_TRAVERSICH_QUERY:AusVS
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "AusVS muss größer oder gleich 0 sein.")]
    public decimal? AusVS { get; set; } //DECIMAL

    //PRODUKT_TRAVERSICH_QUERY:Reisegep_Personen
    [Range(0, int.MaxValue, ErrorMessage = "Reisegep_Personen muss größer oder gleich 0 sein.")]
    public int? ReisegepPersonen { get; set; } //INTEGER

    //PRODUKT_TRAVERSICH_QUERY:ReisegepVS
    [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "ReisegepVS muss größer oder gleich 0 sein.")]
    public decimal? ReisegepVS { get; set; } //NUMERIC(6.0)

    #endregion Properties

    #region Fake

    /// <summary>
    /// The static new hides the base class's Fake, so TRADto.Fake returns a TRADto. Being
    /// expression-bodied, each read of Fake builds a fresh instance.
    /// </summary>
    public static new TRADto Fake => MakeFake<TRADto>(dto =>
    {
        // The explicit cast narrows the generated id to int because TRAID is an int.
        dto.TRAID = (int)Fakes.Id();
        // Replaces the initializer's 0 with a non-zero sample.
        dto.VersUmfang = 250;
        dto.WerkversUmsatz = 500000;
        dto.WerkversVSFahrzeuge = 100000;
        dto.WerkversFahrzeuge = 50;
        dto.WerkversVS = 1000000;
        dto.WarentransportUmsatz = 750000;
        dto.WarentransportVS = 500000;
        dto.WarentransportPolice = 5;
        // 30000 stays under the 32767 bound, and so does the 5 above; a sample of 40000 would fail
        // the SMALLINT range check.
        dto.FrachtHaftungshoehe = 30000;
        dto.FrachtAnzahl35 = 10;
        dto.FrachtAnzahl75 = 5;
        dto.FrachtAnzahl12 = 3;
        dto.FrachtAnzahlUe12 = 2;
        // Sample text well below the 350-character MaxLength.
        dto.AusAnschrift = "Beispielstraße 123, 12345 Musterstadt";
        dto.AusVS = 250000;
        dto.ReisegepPersonen = 4;
        dto.ReisegepVS = 10000;
    });

    #endregion Fake
}
