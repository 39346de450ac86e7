/*
 * Represents one history entry on a DetailDto: a date, a staff member name, a kind and a remark,
 * with a fixed Fake sample.
 */
using Alnolin.Agenta.Shared;


namespace Alnolin.Agenta.Vertrag;

public class ChronologieDto : DetailDto
{
    public DateTime Datum { get; set; }
    public string? Mitarbeiter { get; set; }
    public string? Art { get; set; }
    public string? Bemerkung { get; set; }

    /// <summary>
    /// Built with a plain object initialiser instead of MakeFake. ID is inherited and set from
    /// Fakes.Id(6).
    /// </summary>
    public static ChronologieDto Fake =>
        new()
        {
            Art = "Vertragsstatus",
            Mitarbeiter = "m.beispiel",
            Bemerkung = "Vertrag / Provisionsabrechnung",
            Datum = Fakes.Dates.Recent,
            ID = Fakes.Id(6)
        };
}
