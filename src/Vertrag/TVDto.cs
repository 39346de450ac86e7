/*
 * Describes a technical insurance contract as a VertragsDto subclass. It holds sums insured and
 * deductibles per equipment group, outside-cover amounts, a guarantee flag, a conditions name,
 * photovoltaic data and a list of risk location ids. Range and MaxLength attributes state the
 * validation limits. The static Fake property gives a filled-in sample built through MakeFake.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// Each decimal Range runs from 0 to fourteen nines, matching the NUMERIC(14.0) comments, with the
/// limits parsed in the invariant culture. Null values pass. The three photovoltaic fields and
/// Risikoorte have no attributes, so any value, negative included, passes attribute validation.
/// UpdateGarantie is a non-nullable bool and defaults to false.
/// </summary>
public class TVDto : VertragsDto
{
    #region Properties

    /// <summary>
    /// Plain int key with no validation, 0 on a new instance.
    /// </summary>
    public int TVID { get; set; }

    //PRODUKT_TVERSICH_QUERY:Buerotechnik_VS
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "VS Bürotechnik muss größer oder gleich 0 sein.")]
    public decimal? BuerotechnikVS { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Buerotechnik_SB
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "SB Bürotechnik muss größer oder gleich 0 sein.")]
    public decimal? BuerotechnikSB { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Medizintechnik_VS
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "VS Medizintechnik muss größer oder gleich 0 sein.")]
    public decimal? MedizintechnikVS { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Medizintechnik_SB
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "SB Medizintechnik muss größer oder gleich 0 sein.")]
    public decimal? MedizintechnikSB { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Elektronik_VS
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "VS Elektronik muss größer oder gleich 0 sein.")]
    public decimal? ElektronikVS { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Elektronik_SB
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "SB Elektronik muss größer oder gleich 0 sein.")]
    public decimal? ElektronikSB { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Aussenversicherung_Welt
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "Außenversicherung Welt muss größer oder gleich 0 sein.")]
    public decimal? AussenversicherungWelt { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Aussenversicherung_Europa
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true,
        ErrorMessage = "Außenversicherung Europa muss größer oder gleich 0 sein.")]
    public decimal? AussenversicherungEuropa { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Update_Garantie
    public bool UpdateGarantie { get; set; } //BOOLEAN: 1/0

    //PRODUKT_TVERSICH_QUERY:Bedingungswerk
    [MaxLength(200, ErrorMessage = "Bedingungswerk darf maximal 200 Zeichen lang sein.")]
    public string? Bedingungswerk { get; set; } //VARCHAR(200)

    //PRODUKT_TVERSICH_QUERY:Baujahr_Photovoltaik
    //Used for VB "Photovoltaik"
    public int? PhotovoltaikanlageBaujahr { get; set; } //NUMERIC(4.0)

    //PRODUKT_TVERSICH_QUERY:Leistung_Photovoltaik
    //Used for VB "Photovoltaik"
    public decimal? PhotovoltaikanlageLeistung { get; set; } //NUMERIC(6.2)

    //PRODUKT_TVERSICH_QUERY:VS_Photovoltaik
    //Used for VB "Photovoltaik"
    public decimal? PhotovoltaikanlageVS { get; set; } //NUMERIC(14.0)

    //PRODUKT_TVERSICH_QUERY:Vertrag,Risikoort_ID
    public List<int>? Risikoorte { get; set; }

    #endregion Properties

    #region Fake

    /// <summary>
    /// Hides the base Fake so the sample is typed as TVDto. The getter runs the whole builder on
    /// every read.
    /// </summary>
    public static new TVDto Fake => MakeFake<TVDto>(dto =>
    {
        // Narrowed to int by the cast because TVID is an int.
        dto.TVID = (int)Fakes.Id();
        dto.BuerotechnikVS = 10000;
        dto.BuerotechnikSB = 500;
        dto.MedizintechnikVS = 15000;
        dto.MedizintechnikSB = 750;
        dto.ElektronikVS = 20000;
        dto.ElektronikSB = 1000;
        dto.AussenversicherungWelt = 5000;
        dto.AussenversicherungEuropa = 2500;
        dto.UpdateGarantie = true;
        // Short sample that stays far under the 200-character MaxLength.
        dto.Bedingungswerk = "BW A";
        // The three photovoltaic values are set together because they describe one installation.
        dto.PhotovoltaikanlageBaujahr = 2015;
        dto.PhotovoltaikanlageLeistung = 10;
        dto.PhotovoltaikanlageVS = 10000;
        // A new list is created on every Fake read, so changing one sample's list never affects
        // another sample.
        dto.Risikoorte = new List<int> { 1, 2, 3 };
    });

    #endregion Fake
}
