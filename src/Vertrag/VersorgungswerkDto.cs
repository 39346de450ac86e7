/*
 * Models a pension-fund contract. It carries the person and fund ids, monthly pension amounts, the
 * contribution split between employee and employer, and remarks.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Alnolin.Agenta.Vertrag;

public class VersorgungswerkDto : VertragsDto
{
    #region Properties

    public string Nummer { get; set; }

    public decimal Person { get; set; }

    public decimal Versorgungswerke { get; set; }

    public string Art { get; set; } = null!;

    public decimal Monatsrente { get; set; }

    public DateTime AbDatum { get; set; } //aus POLICIE.VONDATUM

    //Die VB_VERSORGW_PORT_QUERY hat weder ein "ArbeitgeberMonatlRente" noch ein "Arbeitnehmerbeitrag"
    public DateTime BisDatum { get; set; } //aus POLICIE.BISDATUM         
   
    [JsonPropertyName("Beitrag")]   
    [Newtonsoft.Json.JsonProperty("Beitrag")]
    public decimal VersorgungswerkBeitrag { get; set; }

    /// <summary>
    /// Gives the hidden base contribution its own name so it stays readable and serializable next
    /// to the fund contribution.
    /// </summary>
    public decimal VertragsBeitrag
    {
        get => base.Beitrag;
        set => base.Beitrag = value;
    }

    /// <summary>
    /// Hides the base Beitrag without override, so the static type decides which value a caller
    /// sees. Through a VertragsDto reference the caller gets the contract contribution. Through
    /// VersorgungswerkDto the caller gets VersorgungswerkBeitrag. Both JSON libraries ignore this
    /// property, so "Beitrag" is written once, from VersorgungswerkBeitrag.
    /// </summary>
    [JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public decimal Beitrag
    {
        get => VersorgungswerkBeitrag;
        set => VersorgungswerkBeitrag = value;
    }

    public decimal Arbeitnehmerbeitrag { get; set; }

    public decimal Arbeitgeberbeitrag { get; set; }

    public decimal AnteilNachgelagertSteuer { get; set; }


    //Die VB_VERSORGW_PORT_QUERY kennt keine KD für den Row-Lock für den Vertrag
    public decimal VolleErwerbsminderungsrente { get; set; }

    public decimal HalbeErwerbsminderungsrente { get; set; }

    public decimal KleineWitwenrente { get; set; }

    public decimal GrosseWitwenrente { get; set; }

    public decimal Halbwaisenrente { get; set; }

    public decimal Vollwaisenrente { get; set; }

    public string? Bemerkung { get; set; }

    public string? POBemerkung { get; set; }
    public string? Memo { get; set; }

    #endregion Properties

    #region Fake

    public static new VersorgungswerkDto Fake => MakeFake<VersorgungswerkDto>(dto =>
    {
        dto.Nummer = "VW-" + Fakes.Nummer();
        dto.Person = Fakes.Id();
        dto.Versorgungswerke = Fakes.Id();
        dto.Art = "Typ A";
        dto.Monatsrente = 1500;
        // Both dates are relative to the current time, so the sample window moves on every run: it
        // starts five years back and ends ten years ahead.
        dto.AbDatum = DateTime.Now.AddYears(-5);
        dto.BisDatum = DateTime.Now.AddYears(10);
        // Goes through the hiding Beitrag, so it sets VersorgungswerkBeitrag to 100 and leaves the
        // base contribution untouched.
        dto.Beitrag = 100;
        dto.Arbeitnehmerbeitrag = 50;
        dto.Arbeitgeberbeitrag = 50;
        dto.AnteilNachgelagertSteuer = 25;
        dto.VolleErwerbsminderungsrente = 1000;
        dto.HalbeErwerbsminderungsrente = 500;
        dto.KleineWitwenrente = 400;
        dto.GrosseWitwenrente = 800;
        dto.Halbwaisenrente = 250;
        dto.Vollwaisenrente = 500;
        dto.Bemerkung = "Dies ist eine Bemerkung.";
        dto.POBemerkung = "PO Bemerkung hier.";
        dto.Memo = "Memo Inhalt hier.";
    });

    #endregion Fake

    /// <summary>
    /// Adds the insured Person to the base ids. Union removes duplicates, so if Person is already
    /// in the base set, it is returned only once.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds()
    {
        return base.GetRelevantPersonIds().Union(new[] { Person });
    }
}
