namespace Alnolin.Agenta;

using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class ZusatzDto : DetailDto
{
    /// <summary>
    /// Gets or sets Art der Information.
    /// </summary>
    public string? Art { get; set; }

    /// <summary>
    /// Gets or sets Information.
    /// </summary>
    public string? Text { get; set; }

    /// <summary> Gets fake data. </summary>
    public static ZusatzDto Fake => new()
        {
            ID = Fakes.Id(5),
            Art = "Art",
            Text = "Text",
        };

    /// <inheritdoc />
    public bool IsVollstaendig => AllSet(Art, Text);

    /// <inheritdoc />
    public FormattableString ShortFormat
    {
        // Both Art and Text must be non-blank before the pair is shown; otherwise a fixed
        // placeholder appears instead of a half-empty "Art = " line.
        get
        {
            // IsVollstaendig goes through AllSet, so a whitespace-only Art or Text also counts as
            // incomplete here.
            if (!IsVollstaendig)
            {
                return $"Unvollständiger Eintrag";
            }

            return $"{Art} = {Text}";
        }
    }
}
