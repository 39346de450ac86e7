#nullable enable
namespace Alnolin.Agenta;

using BJ.Chronos;

/// <summary>
/// Link of one Mitarbeiter to one Mandant over a period. Eintritt defaults to today's date and
/// Austritt to DateTools.Doomsday, so a new link counts as open-ended until an exit is entered. The
/// Fake sets both dates to the current moment, time of day included, so a preview shows a link that
/// starts and ends at once.
/// </summary>
public class MitarbeiterMandantenDto : Shared.DetailDto
{
    /// <summary>
    /// Gets or sets value of Mandanten id.
    /// </summary>
    public decimal Mandant { get; set; }

    /// <summary>
    /// Austritsgruende.
    /// </summary>
#pragma warning disable S101 // Types should be named in PascalCase
    public enum AustrittsGruende
    {
        /// <summary>
        /// Unbekannt.
        /// </summary>
        unbekannt = 0,

        /// <summary>
        /// internerFirmenwechsel.
        /// </summary>
        Firmenwechsel_intern = 1,

        /// <summary>
        /// Aufloesungsvertrag.
        /// </summary>
        Aufloesungsvertrag = 2,

        /// <summary>
        /// KuendigungMA.
        /// </summary>
        Kuendigung_MA = 3,

        /// <summary>
        /// KuendigungFirma.
        /// </summary>
        Kuendigung_Firma = 4,

        /// <summary>
        /// StrukturErloschen.
        /// </summary>
        Struktur_erloschen = 5,

        /// <summary>
        /// Zusammenlegung.
        /// </summary>
        Zusammenlegung = 6,

        /// <summary>
        /// Firmenaufloesung.
        /// </summary>
        Firmenaufloesung = 7,

        /// <summary>
        /// Ruhestand.
        /// </summary>
        Ruhestand = 8,
    }
#pragma warning restore S101 // Types should be named in PascalCase

    /// <summary>
    /// Gets or sets Austrittsgrund.
    /// </summary>
    public AustrittsGruende Austrittsgrund { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether abrechnen.
    /// </summary>
    public bool Abrechnen { get; set; }

    /// <summary>
    /// Gets or sets Eintrittsdatum.
    /// </summary>
    public DateTime Eintritt { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets Austrittsdatum.
    /// </summary>
    public DateTime Austritt { get; set; } = DateTools.Doomsday;

    /// <summary>
    /// Gets or sets human readable Name of Mandant.
    /// </summary>
    public string? MandantName { get; set; }

    /// <summary> Gets fake instance. </summary>
    public static MitarbeiterMandantenDto Fake => new()
        {
            Eintritt = DateTime.Now,
            Austritt = DateTime.Now,
            ID = Fakes.Id(7),
        };
}

/// <summary>
/// Data object.
/// </summary>
public class StufenDto : Shared.DetailDto
{
    /// <summary>
    /// Gets or sets MandantsId.
    /// </summary>
    public decimal Mandant { get; set; }

    /// <summary>
    /// Gets or sets Bezeichnung.
    /// </summary>
    public string? Bezeichnung { get; set; }

    /// <summary>
    /// Gets or sets Beginn.
    /// </summary>
    public DateTime Beginn { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets Ende.
    /// </summary>
    public DateTime Ende { get; set; } = DateTools.Doomsday;

    /// <summary>
    /// Gets or sets Prozente.
    /// </summary>
    public decimal Prozent { get; set; }

    /// <summary>
    /// Gets or sets SpartenProzente.
    /// </summary>
    public decimal SPProzent { get; set; }

    /// <summary>
    /// Gets or sets Stornofaktor.
    /// </summary>
    public decimal Stornofaktor { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether maximum 2 Mitarbeiter can relate to this vertrag.
    /// </summary>
    public bool Teilen { get; set; }

    /// <summary>
    /// Gets or sets Id of Karriereplan.
    /// </summary>
    public decimal KarriereplanID { get; set; }

    /// <summary> Gets Fakedaten. </summary>
    public static StufenDto Fake => new()
        {
            Beginn = DateTime.Now,
            Ende = DateTime.Now,
            Bezeichnung = "Bezeichnung",
            ID = Fakes.Id(6),
            KarriereplanID = 1,
            Mandant = 636,
            Prozent = 12,
            SPProzent = 3,
            Stornofaktor = 5,
        };

    /// <inheritdoc />
    public bool IsVollstaendig => AllSet(Bezeichnung);

    /// <inheritdoc />
    public FormattableString ShortFormat =>
        BisString(IsVollstaendig, Bezeichnung, Ende);
}
