namespace Alnolin.Agenta;

using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class KleinunternehmerDto : DetailDto
{
    /// <summary>
    /// Gets or sets a value indicating whether Datenobjekt.
    /// </summary>
    public bool IstKleinunternehmer { get; set; }

    /// <summary>
    /// Gets or sets From Datum.
    /// </summary>
    public DateTime Seit { get; set; } = DateTime.Now.Date;

    /// <inheritdoc />
    public FormattableString ShortFormat =>
        $"{(IstKleinunternehmer ? "" : "Kein ")}Kleinunternehmer seit {(IsOld(Seit) ? Seit.Year : (object)Seit.ToString("dd.MM.yy"))}";

    /// <summary> Gets fake data. </summary>
    public static KleinunternehmerDto Fake => new()
        {
            ID = Fakes.Id(5),
            Seit = DateTime.Now,
        };
}
