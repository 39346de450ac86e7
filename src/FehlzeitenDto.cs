namespace Alnolin.Agenta;

using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class FehlzeitenDto : DetailDto
{
    /// <summary>
    /// Gets or sets MitarbeiterFehlzeitenArtenId.
    /// </summary>
    public int Art { get; set; }

    /// <summary>
    /// Gets or sets FehlzeitenBeginn.
    /// </summary>
    public DateTime Beginn { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets FehlzeitenEnde.
    /// </summary>
    public DateTime Ende { get; set; } = DateTime.Now.AddDays(1);

    /// <summary>
    /// Gets or sets Stunden.
    /// </summary>
    public decimal Zeit { get; set; }

    /// <inheritdoc />
    public bool IsVollstaendig => Zeit != 0 && Art != 0;

    /// <summary> Fakedaten. </summary>
    public static FehlzeitenDto Fake = new()
        {
            ID = Fakes.Id(5),
            Beginn = DateTime.Now,
            Ende = DateTime.Now,
            Zeit = 3,
        };

    /// <inheritdoc />
    public FormattableString ShortFormat
    {
        // Zeit and Art must both be non-zero before the summary is built. The Fake leaves Art at
        // 0, so previews always show the incomplete placeholder.
        get
        {
            if (!IsVollstaendig)
            {
                return $"Unvollständiger Eintrag";
            }

            // Art is the numeric kind id and is printed as a number. For example, Zeit 3, Art 2, 1
            // to 2 March 2024 gives "3h 2 von 01.03.24 bis 02.03.24".
            return $"{Zeit}h {Art} von {Beginn:dd.MM.yy} bis {Ende:dd.MM.yy}";
        }
    }
}
