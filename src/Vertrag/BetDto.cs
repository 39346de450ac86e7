namespace Alnolin.Agenta.Vertrag;

using System.ComponentModel.DataAnnotations;

/// <summary>
/// Berufsunfähigkeitszusatzverischerung data object.
/// </summary>
public class BETDto : VertragsDto
{
    /// <summary> Gets or sets value of Verwendungszweck. </summary>
    public string? Verwendungszweck { get; set; }

    /// <summary> Gets or sets Monate der Zahlung. </summary>
    public int? Fristigkeit { get; set; }

    /// <summary> Gets or sets value of Rentenauszahlung. </summary>
    [Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Rentenauszahlung muss größer 0 sein.")]
    public decimal Rentenauszahlung { get; set; }

    /// <summary> Gets or sets value <see langword="true"/>, wenn steuerfrei. </summary>
    public bool? Steuerfrei { get; set; }

    /// <summary> Gets or sets value for property. </summary>
    [MaxLength(30, ErrorMessage = "SonstVerw muss zwischen 0 und 30 Zeichen beinhalten.")]
    public string? SonstVerw { get; set; }

    /// <summary> Gets fake instance. </summary>
    public static BETDto Fake => MakeFake<BETDto>(f =>
    {
        // This fills the BET-specific fields on top of the base contract data from MakeFake. The
        // values stay within the declared limits, so the sample passes validation.
        f.Verwendungszweck = "Kauf eines Hauses";
        f.Fristigkeit = 10;
        // 1500.00 lies within the Range of 0 to 999999. That Range includes 0, so an amount of 0
        // passes validation even though the error text asks for more than 0.
        f.Rentenauszahlung = 1500.00M;
        f.Steuerfrei = true;
        // This text has 21 characters, within the MaxLength of 30 for SonstVerw.
        f.SonstVerw = "Zusätzliche Anmerkung";
    });
}
