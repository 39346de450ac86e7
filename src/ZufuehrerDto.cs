#nullable enable
namespace Alnolin.Agenta;

using System.ComponentModel.DataAnnotations;
using BJ.Chronos;
using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class ZufuehrerDto : DetailDto
{
    /// <summary>
    /// Gets or sets Prozent.
    /// </summary>
    public decimal Prozent { get; set; }

    /// <summary>
    /// Gets or sets Id of Allgemeinmultiplikator.
    /// </summary>
    public decimal Fuehrungskraft { get; set; }

    /// <summary>
    /// Gets or sets Id of Zuführer.
    /// </summary>
    public decimal Zufuehrer { get; set; }

    /// <summary>
    /// Gets or sets From-Datum.
    /// </summary>
    public DateTime Beginn { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets To-Datum.
    /// </summary>
    public DateTime Ende { get; set; } = DateTools.Doomsday;

    /// <summary> Gets fakedata. </summary>
    public static ZufuehrerDto Fake => new()
        {
            ID = Fakes.Id(5),
            Beginn = DateTime.Now,
            Ende = DateTime.Now,
            Fuehrungskraft = decimal.Zero,
            Prozent = 12,
            Zufuehrer = 99,
        };
}

/// <summary>
/// Lookup data for dropdowns.
/// </summary>
public class MitarbeiterLookupDto
{
    /// <summary> Gets or sets Mitarbeiterlookup-Id. Gleich wie <see cref="Kommunikation.Kontakt"/>. </summary>
    [Key]
    public decimal Id { get; set; }

    /// <summary> Gets or sets Agentur-/Personalnummer. </summary>
    [MaxLength(50)]
    public string? Nummer { get; set; }

    /// <summary> Gets or sets Vorname. </summary>
    [Required(ErrorMessage = "Sie haben keinen Vornamen eingetragen.")]
    public string? Vorname { get; set; }

    /// <summary> Gets or sets Name/Firmenname. </summary>
    [Required(ErrorMessage = "Sie haben keinen Nachnamen eingetragen.")]
    public string? Name { get; set; }

    /// <summary> Gets or sets Gehört zu Mandant. </summary>
    public decimal Mandant { get; set; }

    /// <summary> Gets Vollständiger Name. </summary>
    public string VollerName => (string.IsNullOrWhiteSpace(Vorname), string.IsNullOrWhiteSpace(Name)) switch
    {
        (true, true) => "",
        (false, true) => Vorname!,
        (true, false) => Name!,
        _ => $"{Vorname} {Name}",
    };

    /// <summary> Gets fake instance. </summary>
    public static MitarbeiterLookupDto Fake => new()
        {
            Id = Fakes.Id(7),
            Nummer = Fakes.Nummer(5),
            Vorname = "Vorname",
            Name = "Name",
            Mandant = 2,
        };
}

/// <summary>
/// Reiner Lookup-Daten.
/// </summary>
public class RegisterBehoerdenLookup
{
    /// <summary> Gets or sets value of Id. </summary>
    [Key]
    public decimal ID { get; set; }

    /// <summary> Gets or sets value for name of behoerde. </summary>
    public string? Name { get; set; }

    /// <summary>Gets or sets Id of Behoerde.</summary>
    public decimal Behoerde { get; set; }

    /// <summary> Gets or sets foreign key for Mitarbeiter. </summary>
    public decimal Mitarbeiter { get; set; }

    /// <summary> Von Datum. </summary>
    public DateTime Von { get; set; }

    /// <summary> Bis Datum. </summary>
    public DateTime Bis { get; set; }

    /// <summary> Gets or sets more info text. Paragraph. </summary>
    public string? Paragraph { get; set; }

    /// <summary>
    /// Gets or sets Art/Typ/Notiz.
    /// </summary>
    public int Typ { get; set; }

    /// <summary> Gets or sets Erlaubtnisnummer. </summary>
    public string? Nummer { get; set; }

    /// <summary> Gets fake instance. </summary>
    public static RegisterBehoerdenLookup Fake => new()
        {
            ID = Fakes.Id(7),
            Name = "Industrie- und Handelskammer zu Kiel",
        };
}
