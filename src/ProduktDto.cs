#nullable enable
namespace Alnolin.Agenta;

using System.ComponentModel.DataAnnotations;
using BJ.Collections;
using Shared;

/// <summary>
/// Enthält alle für GUIs notwendigen Properties.
/// </summary>
public class ProduktDto : AgentaDto
{
    /// <summary>
    /// This static constructor sets the display name for EntityTypes.Produkte in the shared
    /// EntityNames map. It runs only once ProduktDto is first touched, so the name is missing until
    /// then. Overwrite replaces any earlier entry for the key.
    /// </summary>
    static ProduktDto()
    {
        EntityNames.Overwrite(
            EntityTypes.Produkte,
            "Produkte");
    }

    /// <summary/>
    public override EntityTypes Typ => EntityTypes.Produkte;

    /// <summary/>
    public override decimal EntitaetsId => Id;

    /// <summary> Gets or sets Pk.</summary>
    [Key]
    public decimal Id { get; set; }

    /// <summary> Gets or sets Fk. </summary>
    public decimal GesellschaftsId { get; set; }

    /// <summary> Gets or sets 6 charts. </summary>
    [MaxLength(20)]
    public string? Nummer { get; set; }

    /// <summary> Gets or sets Bezeichnung. </summary>
    [Required(ErrorMessage = "Sie haben keinen Produktnamen angegeben.")]
    [MaxLength(50, ErrorMessage = "Langbezeichnung darf maximal 50 Zeichen lang sein.")]
    public string? Langbezeichnung { get; set; }

    /// <summary> Gets or sets Bezeichnung. </summary>
    [MaxLength(3, ErrorMessage = "Kurzbezeichnung darf maximal 3 Zeichen lang sein.")]
    public string? Kurzbezeichnung { get; set; }

    /// <summary> Gets or sets Für Produktbezeichner. </summary>
    [Required(ErrorMessage = "Sie haben keinen Tarif ausgewählt.")]
    [MaxLength(50, ErrorMessage = "Tarif darf maximal 50 Zeichen lang sein.")]
    public string? Tarif { get; set; }

    /// <summary> Gets or sets name of Sparte. </summary>
    [Required(ErrorMessage = "Sie haben keine Sparte ausgewählt.")]
    [MaxLength(10, ErrorMessage = "Sparte darf maximal 10 Zeichen lang sein.")]
    public string? Sparte { get; set; }

    /// <summary/>
    [ValidateChild]
    public List<FormelDto> Formeln { get; set; } = [];

    /// <summary/>
    public DateTime GueltigVon { get; set; }

    /// <summary/>
    public DateTime GueltigBis { get; set; }

    /// <summary/>
    public string Beschriftung => $"{Langbezeichnung} {Tarif} ({Nummer})";

    /// <summary/>
    public bool USt { get; set; }

    /// <summary/>
    public byte Kompasse { get; set; }

    /// <summary/>
    public bool Nachhaltig { get; set; }

    /// <summary> Gets or sets comment. </summary>
    [MaxLength(240)]
    public string? Bemerkung { get; set; }

    /// <summary>gets fake data.</summary>
    public static ProduktDto Fake => new()
        {
            Id = Fakes.Id(5),
            GesellschaftsId = Fakes.Id(5),
            Nummer = Fakes.Nummer(5),
            Langbezeichnung = "Lange Beispielbezeichnung",
            Kurzbezeichnung = "Bsp",
            Tarif = "Bsp-Tarif",
            Sparte = "Bsp-Sparte",
            GueltigBis = DateTime.Now,
            GueltigVon = DateTime.Now,
            Formeln = [
                FormelDto.Fake,
                FormelDto.Fake,
            ],
        };

    /// <summary/>
    public override string GetKz()
    {
        // The code falls back to Sparte when Nummer is null. An empty but non-null Nummer is
        // passed as it is, not replaced.
        return MakeKz("PRD", Id, Nummer ?? Sparte);
    }

    /// <inheritdoc />
    public override string NeuName => "Neues Produkt";

    /// <summary/>
    protected internal override QuickInfo GetQuickInfo()
    {
        // Langbezeichnung is marked Required, but that is only checked on validation. The
        // null-forgiving operator hands a possibly null title straight to QuickInfo.
        QuickInfo ret = new(
            Langbezeichnung!);
        // Each line writes an empty value after its label rather than leaving the line out, so the
        // QuickInfo always has exactly three rows after the title.
        ret.AddZeile("Bezeichnung: " + (!string.IsNullOrEmpty(Langbezeichnung) ? Langbezeichnung : string.Empty));
        ret.AddZeile("Tarif: " + (!string.IsNullOrEmpty(Tarif) ? Tarif : string.Empty));
        ret.AddZeile("Nummer: " + (!string.IsNullOrEmpty(Nummer) ? Nummer : string.Empty));

        return ret;
    }
}
