using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Permissions;
using System.Text.Json.Serialization;

namespace Alnolin.Agenta.Lookup;

public class LandeskennzeichenDto
{
    /// <summary>
    /// Eindeutiges Kürzel des Landes - von Agenta definiert
    /// </summary>
    [MaxLength(3)]
    public string Kz { get; set; } = null!;
    /// <summary>
    /// Name des Landes, so wird es in der Agenta angezeigt
    /// </summary>
    [MaxLength(30)]
    public string Land { get; set; } = null!;
    /// <summary>
    /// Adjektiv zur schönern Anzeige, z.B. polnich
    /// </summary>
    [MaxLength(30)]
    public string Adjektiv { get; set; } = null!;
    /// <summary>
    /// Landeswährung, z.B. PLN
    /// </summary>
    [MaxLength(3)]
    public string Waehrung { get; set; } = null!;
    /// <summary>
    /// Exchange rate against the euro; the sample uses 1.
    /// </summary>
    public decimal KursEuro { get; set; }
    /// <summary>
    /// gemäß ISO 3166
    /// </summary>
    [MaxLength(2)]
    public string ISO { get; set; } = null!;

    public static LandeskennzeichenDto Fake => new()
    {
        Adjektiv = "polnisch",
        ISO = "PL",
        KursEuro = 1,
        Kz = "PL",
        Land = "Polen",
        Waehrung = "SLO"
    };
}
