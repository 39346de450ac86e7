namespace Alnolin.Agenta;

using System.ComponentModel.DataAnnotations;

/// <summary>
/// Db lookup, wird von Grids genutzt.
/// </summary>
public class MandantenLookup
{
    /// <summary>
    /// Gets or sets Mandants-Id.
    /// </summary>
    [Key]
    public decimal ID { get; set; }

    /// <summary>
    /// Gets or sets Mandantennummer.
    /// </summary>
    public string? Nummer { get; set; }

    /// <summary>
    /// Gets or sets Mandantsname.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gets a fake record.
    /// </summary>
    public static MandantenLookup Fake => new()
        {
            ID = 1,
            Nummer = "12345",
            Name = "Name",
        };
}
