using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// Service order record attached to a DetailDto. ErledigtDatum and Erledigungstermin are
/// non-nullable, so an order that is not yet completed still carries a DateTime value, the default
/// one if none is set. Anlagedatum, by contrast, may be null.
/// </summary>
public class ServiceauftragDto : DetailDto
{
    /// <summary>
    /// Datum, an dem der Serviceauftrag erledigt wurde.
    /// </summary>
    public DateTime ErledigtDatum { get; set; }

    /// <summary>
    /// Datum, an dem der Serviceauftrag erstellt wurde.
    /// </summary>
    public DateTime? Anlagedatum { get; set; }

    /// <summary>
    /// Das Datum, bis zu dem die Erledigung zugesichert wurde.
    /// </summary>
    public DateTime Erledigungstermin { get; set; }



    /// <summary>
    /// Kurztext der Grundeingabe.
    /// </summary>
    public string? Grund { get; set; }

    /// <summary>
    /// Langtext der Grundeingabe.
    /// </summary>
    public string? GrundLang { get; set; }

    /// <summary>
    /// Kurztext für die Angabe des Erledigungsgrunds.
    /// </summary>
    public string? Erledigungsgrund { get; set; }

    /// <summary>
    /// Ausführlicher Langtext für die Angabe des Erledigungsgrundes.
    /// </summary>
    public string ErledigungsgrundLang { get; set; }

    /// <summary>
    /// Titel und Name des Mitarbeiters, der die Maßnahme erledigt hat.
    /// </summary>
    public string? ErledigtDurch { get; set; }

    /// <summary>
    /// Evt. individuelle Bemerkung.
    /// </summary>
    public string? Bemerkung { get; set; }

    /// <summary>
    /// Damit wird beschrieben, was erledigt werden soll.
    /// </summary>
    public string? Erledigung { get; set; }

    /// <summary>
    /// Angabe eines Zwischenergebnis.
    /// </summary>
    public string? Zwischenstand { get; set; }

    /// <summary>
    /// ID des Betreuers.
    /// </summary>
    public decimal Betreuer { get; set; }

    /// <summary>
    /// Flag, ob ein Rückmail an den Erstellter gesendet wird.
    /// </summary>
    public bool Rueckmail { get; set; }

    /// <summary>
    /// ID des Büros.
    /// </summary>
    public decimal Buero { get; set; }

    /// <summary>
    /// Kennzeichen, ob es sich um einen reinen Informations-Vorgang handelt.
    /// </summary>
    public bool NurInfo { get; set; }

    /// <summary>
    /// Flag, ob die Mail für die absehbare Überfälligkeit gesendet wurde.
    /// </summary>
    public bool MailUerberfaellig { get; set; }

    /// <summary>
    /// PersonID des Erstellers
    /// </summary>
    public decimal Ersteller { get; set; }

    /// <summary>
    /// Die Kurzinformation zum Betreuer.
    /// </summary>
    public string? BetreuerInfo { get; set; }

    /// <summary>
    /// Die Kurzinformation zum Kunden.
    /// </summary>
    public string? KundenInfo { get; set; }

    /// <summary>
    /// Die Kurzinformation zum Vertrag.
    /// </summary>
    public string? VertragsInfo { get; set; }



    /// <summary>
    /// Sample order built with an object initializer rather than MakeFake, so only DetailDto
    /// members that are set here, such as ID, differ from their defaults. Anlagedatum uses an old
    /// date while the dates of completion and deadline use recent ones, so creation comes before
    /// completion. The ID, Buero and Ersteller values come from Fakes.Id with the shown argument.
    /// Betreuer is fixed at 12345.
    /// </summary>
    public static ServiceauftragDto Fake
        => new()
        {
            ErledigtDurch = "Durch T. Berger",
            ErledigtDatum = Fakes.Dates.Recent,
            Erledigungsgrund = "Nett zugeredet",
            Erledigungstermin = Fakes.Dates.Recent,
            ErledigungsgrundLang = "Wenn man nett mit Leuten redet, dann sehen sie alles schnell ein",
            ID = Fakes.Id(5),
            Betreuer = 12345,
            Bemerkung = "Das hier ist ein Beispiel",
            Grund = "ZAH",
            GrundLang = "Der Kunde hat seinen Beitrag einfach nicht gezahlt",
            Erledigung = "Nachdem der Kunde alles eingesehen hatte, hat er den ausstehenden Beitrag per Online Banking überwiesen",
            Zwischenstand = "Per Telefon einen Gesprächstermin vereinbart",
            Anlagedatum = Fakes.Dates.Old,
            Ersteller = Fakes.Id(7),
            MailUerberfaellig = true,
            NurInfo = true,
            Rueckmail = true,

            Buero = Fakes.Id(5),
            BetreuerInfo = "Thomas Berger (4890)",
            KundenInfo = "Karl Muster (23128)",
            VertragsInfo = "Gothaer PHV Pro Plus"
        };
}
