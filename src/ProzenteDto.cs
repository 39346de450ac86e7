namespace Alnolin.Agenta;

using BJ.Collections;
using Shared;

/// <summary>
/// Enthält alle für GUIs notwendigen Properties.
/// </summary>
public class ProzenteDto : AgentaDto
{
    /// <summary>
    /// This registers the display name "Verteilungsprozente" for EntityTypes.Prozente in the shared
    /// EntityNames map. The registration happens only after ProzenteDto is first used.
    /// </summary>
    static ProzenteDto()
    {
        EntityNames.Overwrite(
        EntityTypes.Prozente,
        "Verteilungsprozente");
    }

    /// <summary/>
    public override EntityTypes Typ => EntityTypes.Prozente;

    /// <summary/>
    public override decimal EntitaetsId => Id;

    /// <summary> Gets or sets Pk. </summary>
    public decimal Id { get; set; }

    /// <summary> Gets or sets Id of Stufe. </summary>
    public decimal Stufe { get; set; }

    /// <summary> Gets or sets Id of Mitarbeiter. </summary>
    public decimal Mitarbeiter { get; set; }

    /// <summary> Gets or sets Nummer aka 6-Chart-Code. </summary>
    public string? Nummer { get; set; }

    /// <summary> Gets or sets name of spartengruppe. </summary>
    public string? Spartengruppe { get; set; }

    /// <summary> Gets or sets name of sparte. </summary>
    public string? Sparte { get; set; }

    /// <summary> Gets or sets Id of Produkt. </summary>
    public decimal Produkt { get; set; }

    /// <summary> Gets or sets value for Provisionsart. </summary>
    public string? Provisionsart { get; set; }

    /// <summary> Gets or sets Beginn. </summary>
    public DateTime GueltigAb { get; set; }

    /// <summary> Gets or sets Ende. </summary>
    public DateTime GueltigBis { get; set; }

    /// <summary> Gets or sets Prozente. </summary>
    public decimal Prozente { get; set; }

    /// <summary> Gets or sets SPProzente. </summary>
    public decimal SPProzente { get; set; }

    /// <summary> Gets or sets value for Stornofaktor. </summary>
    public decimal Stornofaktor { get; set; }

    /// <summary> Gets or sets a value indicating whether pauschal. </summary>
    public bool Pauschal { get; set; }

    /// <summary> Gets or sets pauschFormel. </summary>
    public string? PauschFormel { get; set; }

    /// <summary>
    /// Gets fakedata.
    /// </summary>
    public static ProzenteDto Fake => new()
        {
            GueltigAb = Fakes.Dates.Recent,
            GueltigBis = Fakes.Dates.Soon,
            Nummer = Fakes.Nummer(5),
            Provisionsart = "EAP",
            Prozente = 12,
            Sparte = "KFZ",
            Spartengruppe = "Sachversicherungen",
            SPProzente = 35,
            Stornofaktor = 17,
        };

    /// <summary/>
    public override string GetKz()
    {
        // The Kz is built from the Prozente value, not from a Nummer, so two records with the same
        // Id and percentage get the same Kz.
        return MakeKz("PRZ", Id, Prozente);
    }

    /// <summary>
    /// Neuerstellung Name.
    /// </summary>
    public override string NeuName
    {
        get { return "Neue Prozente"; }
    }

    /// <summary/>
    protected internal override QuickInfo GetQuickInfo()
    {
        // The title is Provisionsart, which has no Required check. The null-forgiving operator
        // passes null through when it is unset.
        QuickInfo ret = new(Provisionsart!);
        // Mitarbeiter and Stufe are decimals, and ToString on a decimal is never empty. The id is
        // therefore always printed, including 0 when the field is unset.
        ret.AddZeile($"Mitarbeiter: {(!string.IsNullOrEmpty(Mitarbeiter.ToString()) ? (object)Mitarbeiter : string.Empty)}");
        ret.AddZeile($"Stufe: {(!string.IsNullOrEmpty(Stufe.ToString()) ? (object)Stufe : string.Empty)}");

        return ret;
    }
}
