namespace Alnolin.Agenta;

using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class FormelDto : DetailDto
{
    /// <summary>
    /// Gets or sets Provisionsart.
    /// </summary>
    public string? Provisionsart { get; set; }

    /// <summary>
    /// Gets or sets From-Datum.
    /// </summary>
    public DateOnly Beginn { get; set; }

    /// <summary>
    /// Gets or sets To-Datum.
    /// </summary>
    public DateOnly Ende { get; set; }

    /// <summary>
    /// Gets or sets Haftungszeit.
    /// </summary>
    public int Haftungszeit { get; set; }

    /// <summary>
    /// Gets or sets Stornoprozente.
    /// </summary>
    public decimal Stornoprozente { get; set; }

    /// <summary>
    /// Gets or sets Vorlaufzeit.
    /// </summary>
    public int Vorlaufzeit { get; set; }

    /// <summary>
    /// Gets or sets Anzahl Raten.
    /// </summary>
    public int AnzahlRaten { get; set; }

    /// <summary>
    /// Gets or sets Auszahlungsart.
    /// </summary>
    public Verteilungsarten Verteilungsart { get; set; }

    /// <summary>
    /// Gets or sets Geldeingang.
    /// </summary>
    public decimal Geldeingang { get; set; }

    /// <summary>
    /// Gets or sets Id of Mandant.
    /// </summary>
    public decimal Mandant { get; set; }

    /// <summary>
    /// Gets or sets Eingang.
    /// </summary>
    public string? Eingang { get; set; }

    /// <summary>
    /// Gets or sets Ausgang.
    /// </summary>
    public string? Ausgang { get; set; }

    /// <summary> Gets fake data. </summary>
    public static FormelDto Fake => new()
        {
            ID = Fakes.Id(5),
            AnzahlRaten = 1,
            Beginn = DateOnly.MinValue,
            Ende = DateOnly.MaxValue,
            Haftungszeit = 3,
            Provisionsart = "EAP",
            Verteilungsart = Verteilungsarten.Normal,
            Vorlaufzeit = 12,
            Eingang = "1=1",
            Ausgang = "2=2",
        };

    /// <summary>
    /// Verteilungsarten.
    /// </summary>
    public enum Verteilungsarten
    {
        /// <summary>
        /// Normale Provision.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Special.
        /// </summary>
        HK_FO = 1,

        /// <summary>
        /// Special.
        /// </summary>
        AVStor = 2,

        /// <summary>
        /// Special.
        /// </summary>
        Master = 3,

        /// <summary>
        /// Special.
        /// </summary>
        DIREKT = 4,

        /// <summary>
        /// Special.
        /// </summary>
        Stores = 5,

        /// <summary>
        /// Special.
        /// </summary>
        Nur_AV = 6,

        /// <summary>
        /// Special.
        /// </summary>
        HK_AG = 7,

        /// <summary>
        /// Special.
        /// </summary>
        MDIR = 8,

        /// <summary>
        /// Special.
        /// </summary>
        HKAIM = 9,

        /// <summary>
        /// Special.
        /// </summary>
        HKVST = 10,
    }

    /// <summary>
    /// Wandelt einen String aus db in ein Verteilungsarten um, wenn möglich.
    /// </summary>
    /// <param name="strDb">Aus der Datenbank.</param>
    /// <returns><see cref="Verteilungsarten"/>.</returns>
    public static Verteilungsarten? ToVerteilungsart(string? strDb)
    {
        // Null, empty and whitespace input all give null rather than a default, so callers can
        // tell "no value" apart from Normal.
        if (string.IsNullOrWhiteSpace(strDb))
        {
            return null;
        }

        // This normalises the database text to enum-member form: "Nur AV" and "nur-av" both become
        // "nur_av", which matches Nur_AV. ToLowerInvariant keeps an "I" an "i" under any culture, and
        // TryParse ignores case anyway.
        var strParser = strDb
            .ToLowerInvariant()
            .Trim()
            .Replace(" ", "_")
            .Replace("-", "_");
        // Enum.TryParse also accepts numeric strings. "3" parses to Master, and a number outside
        // the defined values, such as "42", still succeeds and yields an undefined
        // Verteilungsarten.
        if (!Enum.TryParse(strParser, ignoreCase: true, out Verteilungsarten art))
        {
            return null;
        }

        return art;
    }
}
