/*
 * Defines a contract type for savings and interest products over VertragsDto, with range checks on
 * amounts, rates and terms, and two empty subclasses that inherit every field and check unchanged.
 * Fake leaves Sparte alone, so the base MakeFake sets it to "Zinsprodukte" from the type name.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag;

public class ZinsprodukteDto : VertragsDto
{
    public decimal VermAnlageID { get; set; }
    public string? Anlageart { get; set; }
    public bool? Riester { get; set; }
    public bool? VWL { get; set; }

    /// <summary>
    /// The lower limit is 0.0001, not 0, so a set Spardauer of 0 fails while any positive value up
    /// to 9999 passes; null passes too.
    /// </summary>
    [Range(typeof(decimal), "0.0001", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Anspardauer muss größer als 0 sein.")]
    public decimal? Spardauer { get; set; }

    /// <summary>
    /// The limits are parsed in invariant culture, so the dot is the decimal separator and the top
    /// value is 9999999999.99.
    /// </summary>
    [Range(typeof(decimal), "0", "9999999999.99", ParseLimitsInInvariantCulture = true, ErrorMessage = "Aktueller Wert muss zwischen 0 und 9.999.999.999,99 liegen.")]
    public decimal? AktWert { get; set; }

    [Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Rendite muss zwischen 0 und 9.999 liegen.")]
    public decimal? Zinssatz { get; set; }
    public bool? Zinsfest { get; set; }
    public bool? Nominal { get; set; }

    [Range(typeof(decimal), "0", "9999999999.99", ParseLimitsInInvariantCulture = true, ErrorMessage = "Garantierte Zielsumme muss zwischen 0 und 9.999.999.999,99 liegen.")]
    public decimal? SparZiel { get; set; }

    [Range(typeof(decimal), "0", "9999999999.99", ParseLimitsInInvariantCulture = true, ErrorMessage = "Voraus. Zielsumme muss zwischen 0 und 9.999.999.999,99 liegen.")]
    public decimal? SparWunsch { get; set; }
    public bool? BonusArt { get; set; }
    public bool? BonusArtEnde { get; set; }

    [Range(typeof(decimal), "0", "9999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Bonushöhe muss größer oder gleich 0 sein.")]
    public decimal? BonusHoehe { get; set; }

    [Range(typeof(decimal), "0", "999", ParseLimitsInInvariantCulture = true, ErrorMessage = "BonushöheProz muss größer oder gleich 0 sein.")]
    public decimal? BonusHoeheProz { get; set; }

    [Range(typeof(decimal), "0", "999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Kontoführungskosten müssen größer oder gleich 0 sein.")]
    public decimal? KostenKonto { get; set; }
    public string? Verwendungszweck { get; set; }
    public int? Fristigkeit { get; set; }

    public static new ZinsprodukteDto Fake => MakeFake<ZinsprodukteDto>(dto =>
    {
        dto.VermAnlageID = Fakes.Id(5);
        dto.Anlageart = "Festgeld";
        dto.Riester = true;
        dto.VWL = false;
        dto.Spardauer = 10m;
        dto.AktWert = 5000m;
        dto.Zinssatz = 2.5m;
        dto.Zinsfest = true;
        dto.Nominal = false;
        dto.SparZiel = 10000m;
        dto.SparWunsch = 15000m;
        dto.BonusArt = true;
        dto.BonusArtEnde = false;
        dto.BonusHoehe = 100m;
        dto.BonusHoeheProz = 2.5m;
        dto.KostenKonto = 10m;
        dto.Verwendungszweck = "Sparen";
        dto.Fristigkeit = 5;
    });
}

/// <summary>
/// Adds nothing of its own; a sample built with MakeFake&lt;BARDto&gt; and a lambda that leaves
/// Sparte unset gets Sparte "BAR" from the type name.
/// </summary>
public class BARDto : ZinsprodukteDto
{
}

/// <summary>
/// Likewise adds nothing; the same fallback gives Sparte "FG".
/// </summary>
public class FGDto : ZinsprodukteDto
{
}
