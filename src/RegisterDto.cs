namespace Alnolin.Agenta;

using BJ.Chronos;
using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class RegisterDto : DetailDto
{
    /// <summary>
    /// Gets or sets Name der Gesellschaft o.ä.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets Id of Behoerde.
    /// </summary>
    public decimal Behoerde { get; set; }

    /// <summary>
    /// Gets or sets Paragraph.
    /// </summary>
    public string? Paragraph { get; set; }

    /// <summary>
    /// Gets or sets Art/Typ/Notiz.
    /// </summary>
    public byte Typ { get; set; }

    /// <summary>
    /// Gets or sets Erlaubnisnummer.
    /// </summary>
    public string? Nummer { get; set; }

    /// <summary>
    /// Gets or sets MitarbeiterId(!).
    /// </summary>
    public decimal Mitarbeiter { get; set; }

    /// <summary>
    /// Gets or sets Gueltigkeit von.
    /// </summary>
    public DateTime Von { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets Gueltigkeit bis.
    /// </summary>
    public DateTime Bis { get; set; } = DateTools.Doomsday;

    /// <summary> Gets fake data. </summary>
    public static RegisterDto Fake => new()
        {
            ID = Fakes.Id(5),
            Nummer = Fakes.Nummer(5),
            Von = DateTime.Now,
            Bis = DateTime.Now,
            Paragraph = "§99z",
            Typ = 15,
        };

    /// <inheritdoc />
    public bool IsVollstaendig => !string.IsNullOrWhiteSpace(Paragraph);

    /// <inheritdoc />
    public FormattableString ShortFormat =>
        BisString(IsVollstaendig, Paragraph, Bis);
}
