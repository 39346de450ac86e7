/*
 * Adds the MA fields to VertragsDto, places a Range bound only on Selbstbehalt, and builds a Fake
 * sample.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag;

public class MADto : VertragsDto
{
    public int MAID { get; set; }

    public decimal? Versicherungssumme { get; set; }

    /// <summary>
    /// Versicherungssumme above has no Range, so only this amount is bounded, and null passes.
    /// </summary>
    [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Selbstbeteiligung muss größer oder gleich 0 sein.")]
    public decimal? Selbstbehalt { get; set; }
    public bool? MaschinenMobil { get; set; }
    public bool? MaschinenStationaer { get; set; }
    public bool? Feuerversicherung { get; set; }
    /// <summary>
    /// Not initialized, so a new instance holds null until it is set. Fake assigns a three-element
    /// list.
    /// </summary>
    public List<int> Risikoorte { get; set; }

    public static MADto Fake => VertragsDto.MakeFake<MADto>(dto =>
    {
        dto.MAID = (int)Fakes.Id(5);
        dto.Versicherungssumme = 100000.00m;
        dto.Selbstbehalt = 500.00m;
        dto.MaschinenMobil = true;
        dto.MaschinenStationaer = false;
        dto.Feuerversicherung = true;
        dto.Risikoorte = new List<int> { 1, 2, 3 };
    });
}
