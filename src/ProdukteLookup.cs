namespace Alnolin.Agenta;

/// <summary>
/// Reiner Lookup-Daten.
/// </summary>
public class SpartenLookup
{
    /// <summary> Gets or sets Id. </summary>
    public decimal Id { get; set; }

    /// <summary> Gets or sets Nummer der Sparte. </summary>
    public string? Nummer { get; set; }

    /// <summary> Gets or sets Art bzw. Name der Sparte. </summary>
    public string? Art { get; set; }

    /// <summary> Gets or sets Gruppe bzw. Name der Spartengruppe. </summary>
    public string? Gruppe { get; set; }

    /// <summary> Gets fake Instance. </summary>
    public static SpartenLookup Fake => new()
    {
        Art = "unbekannte Sparte",
        Gruppe = "Alle Sparten",
        Id = Fakes.Id(5),
        Nummer = Fakes.Nummer(5),
    };
}

/// <summary>
/// Reiner Lookup-Daten.
/// </summary>
public class ProdukteLookup
{
    /// <summary> Gets or sets Id. </summary>
    public decimal Id { get; set; }

    /// <summary> Gets or sets Nummer. </summary>
    public string? Nummer { get; set; }

    /// <summary> Gets or sets Bezeichnung. </summary>
    public string? Bezeichnung { get; set; }

    /// <summary> Gets or sets a value indicating whether aktiv. </summary>
    public bool Aktiv { get; set; }

    /// <summary> Gets fake instance. </summary>
    public static ProdukteLookup Fake => new()
    {
        Id = Fakes.Id(5),
        Bezeichnung = "unbekannte Sparte: Produktlookup (12345)",
        Nummer = Fakes.Nummer(5),
        Aktiv = DateTime.Now.Ticks % 2 > 0,
    };
}
