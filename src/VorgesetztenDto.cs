namespace Alnolin.Agenta;

using BJ.Chronos;
using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class VorgesetztenDto : DetailDto
{
    /// <summary>
    /// Gets or sets Id of Vorgesetzte.
    /// </summary>
    public decimal Vorgesetzter { get; set; }

    /// <summary>
    /// Gets or sets From-Datum.
    /// </summary>
    public DateTime Beginn { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets To-Datum.
    /// </summary>
    public DateTime Ende { get; set; } = DateTools.Doomsday;

    /// <summary> Gets fake data. </summary>
    public static VorgesetztenDto Fake => new()
        {
            ID = Fakes.Id(5),
            Beginn = DateTime.Now,
            Ende = DateTime.Now,
            Vorgesetzter = 0,
        };
}
