namespace Alnolin.Agenta;

using System.ComponentModel.DataAnnotations;
using BJ.Chronos;
using Shared;

/// <summary>
/// Datenobjekt.
/// </summary>
public class DirektvertragsDto : DetailDto
{
    /// <summary>
    /// Gets or sets for <see cref="Mitarbeiter"/>.
    /// </summary>
    public decimal Gesellschaft { get; set; }

    /// <summary>
    /// Gets or sets SpartenGruppe.
    /// </summary>
    public string? Spartengruppe { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether mehrere Sparten.
    /// </summary>
    public bool SP { get; set; }

    /// <summary>
    /// Gets or sets Agenturnummer.
    /// </summary>
    public string? Nummer { get; set; }

    /// <summary> Gets or sets comment. </summary>
    [MaxLength(240)]
    public string? Bemerkung { get; set; }

    /// <summary>
    /// Gets or sets validFrom.
    /// </summary>
    public DateTime Beginn { get; set; } = DateTime.Now.Date;

    /// <summary>
    /// Gets or sets validTo.
    /// </summary>
    public DateTime Ende { get; set; } = DateTools.Doomsday;

    /// <summary> Gets fake data. </summary>
    public static DirektvertragsDto Fake => new()
        {
            ID = Fakes.Id(5),
            Beginn = DateTime.Now,
            Ende = DateTime.Now,
            Bemerkung = "Bemerkung",
            Gesellschaft = 1,
            Nummer = Fakes.Nummer(5),
            Spartengruppe = "unbekannt",
        };
}
