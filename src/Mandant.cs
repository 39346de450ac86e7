namespace Alnolin.Agenta;

using System.ComponentModel.DataAnnotations;
using Shared;

/// <summary>
/// Validated data object for date transfer.
/// </summary>
public class Mandant
{
    /// <summary>
    /// Gets or sets db primary key.
    /// </summary>
    [Key]
    public decimal Id { get; set; }

    /// <summary> Gets or sets MandantsNummer. Unique. </summary>
    public string? Nummer { get; set; }

    /// <summary> Gets or sets Name. </summary>
    public string? Name { get; set; }

    /// <summary> Gets or sets Kurz-Name. </summary>
    public string? NameKurz { get; set; }

    /// <summary> Gets or sets <see cref="Adresse" />. </summary>
    [ValidateChild]
    public Adresse? Adresse { get; set; }

    /// <summary> Gets or sets Memotext. </summary>
    public string? Bemerkung { get; set; }

    /// <summary> Gets or sets Hauptkonto. </summary>
    public decimal? Hauptkonto { get; set; }

    /// <summary> Gets or sets Steuernummer. </summary>
    public string? Steuernummer { get; set; }

    /// <summary> Gets or sets Gesellschaftsnummer im Handelsregister. </summary>
    public string? Handelsregister { get; set; }

    /// <summary> Gets or sets Registernummer (HRA, HRB, ...). </summary>
    public string? Register { get; set; }

    /// <summary> Gets or sets Registergericht, z.B. Amtsgericht Kiel. </summary>
    public string? Register2 { get; set; }

    /// <summary> Gets or sets Telefon/Fax/Email/Web. </summary>
    [ValidateChild]
    public List<Kommunikation>? Kommunikation { get; set; }

    /// <summary> Gets or sets Impressum-Link. </summary>
    public string? WebImpressumLink { get; set; }

    /// <summary> Gets or sets Dieser Mandant gehört zu der Holding mit der extra angegebenen ID. </summary>
    public decimal? HoldingMandant { get; set; }

    /// <summary> Gets or sets Extranet-URL für den AVSorter. </summary>
    public string? Extranet { get; set; }

    /// <summary> Gets or sets Art. </summary>
    public string? Art { get; set; }

    /// <summary> Gets or sets Email-Adresse. </summary>
    public string? DmsEmail { get; set; }

    /// <summary> Gets or sets Email-Adresse. </summary>
    public string? AbrechnungEmail { get; set; }

    /// <summary> Gets or sets Email-Adresse. </summary>
    public string? BiproEmail { get; set; }

    /// <summary> Gets or sets Email-Adresse. </summary>
    public string? SchadenEmail { get; set; }

    /// <summary> Gets or sets Email-Adresse. </summary>
    public string? InnendienstEmail { get; set; }

    /// <summary>
    /// Gets fake Mandant for design-time.
    /// </summary>
    public static Mandant Fake => new()
    {
        Id = 1,
        Nummer = "12345",
        Name = "Name",
        NameKurz = "NameKurz",
        Adresse = Shared.Adresse.Fake,
        Bemerkung = "Acht ist ein sicheres Passwort",
        Hauptkonto = 1,
        Steuernummer = "12345678",
        Handelsregister = "Handelsregister",
        Register = "Register",
        Register2 = "Register2",
        WebImpressumLink = "WebImpressumLink",
        HoldingMandant = 1,
        Extranet = "Extranet",
        Art = "Art",
        DmsEmail = "DmsEmail",
        AbrechnungEmail = "AbrechnungEmail",
        BiproEmail = "BiproEmail",
        SchadenEmail = "SchadenEmail",
        InnendienstEmail = "InnendienstEmail",
    };
}
