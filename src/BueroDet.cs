namespace Alnolin.Agenta;

using BJ.Chronos;
using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class BueroDetDto : DetailDto
{
    /// <summary>
    /// Gets or sets For MitarbeiterBuero.
    /// </summary>
    public decimal Buero { get; set; }

    /// <summary>
    /// Gets or sets From-Datum.
    /// </summary>
    public DateTime Beginn { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets To-Datum.
    /// </summary>
    public DateTime Ende { get; set; } = DateTools.Doomsday;

    /// <summary> Gets fake data. </summary>
    public static BueroDetDto Fake => new()
        {
            Beginn = DateTime.Now,
            Ende = DateTime.Now,
            Buero = 999,
            ID = Fakes.Id(5),
        };
}

/// <summary>
/// Datenobjekt.
/// </summary>
public class BueroLookup
{
    /// <summary>
    /// Gets or sets ID of Buero.
    /// </summary>
    public decimal ID { get; set; }

    /// <summary>
    /// Gets or sets value of nummer.
    /// </summary>
    public string? Nummer { get; set; }

    /// <summary>
    /// Gets or sets bezeichnung.
    /// </summary>
    public string? Bezeichnung { get; set; }

    /// <summary>
    /// Gets Fake data.
    /// </summary>
    public static BueroLookup Fake = new()
        {
            ID = Fakes.Id(5),
            Nummer = Fakes.Nummer(5),
            Bezeichnung = "Fakebüro",
        };
}
