/*
 * Extends VertragsDto with the HR fields and marks the type as INachfolgevertrag. Most fields are
 * nullable, so an unset value stays distinct from zero. Range attributes bound the numeric fields
 * for DataAnnotations validation. A null value passes every Range check, so only filled-in values
 * are tested. The static Fake builds a populated sample through VertragsDto.MakeFake.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag;

public class HRDto : VertragsDto, INachfolgevertrag
{
    public long HRID { get; set; }

    /// <summary>
    /// The limits are parsed as decimal in the invariant culture, so the bounds read the same under
    /// any server culture. A value above 99999999999 fails with the same message as a negative one.
    /// </summary>
    [Range(typeof(decimal), "0", "99999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "DS Fahrraddiebstahl muss größer oder gleich 0 sein.")]
    public decimal? Fahrrad { get; set; }

    public int? Bauartklasse { get; set; }

    /// <summary>
    /// Example: 80 passes, while -1 and 1000000 both fail with this message.
    /// </summary>
    [Range(0, 999999, ErrorMessage = "Wohnfläche muss größer oder gleich 0 sein.")]
    public int? Wohnflaeche { get; set; }

    [Range(0d, 9999999999d, ErrorMessage = "Kellerwohnfläche muss größer oder gleich 0 sein.")]
    public int? Kellerwohnflaeche { get; set; }

    [Range(0d, 9999999999d, ErrorMessage = "Kellerfläche muss größer oder gleich 0 sein.")]
    public int? Kellerflaeche { get; set; }

    /// <summary>
    /// Allows up to fourteen digits before the decimal point, so 150000 from Fake passes.
    /// </summary>
    [Range(typeof(decimal), "0", "99999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Versicherungssumme muss größer oder gleich 0 sein.")]
    public decimal? Versicherungssumme { get; set; }
    public bool? DurchgehendVersichert { get; set; }

    [Range(0, byte.MaxValue, ErrorMessage = "Vorschäden (5 Jahre) muss größer oder gleich 0 sein.")]
    public byte? VorschaedenAnzahl { get; set; }

    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Vorschäden Höhe muss größer oder gleich 0 sein.")]
    public decimal? VorschaedenHoehe { get; set; }

    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Wertsachen müssen größer oder gleich 0 sein.")]
    public decimal? Wertsachen { get; set; }
    public byte? Elementar { get; set; }
    public int? ZuersZone { get; set; }
    public bool? Glas { get; set; }
    public string Bedingungswerk { get; set; }
    public decimal? Selbstbeteiligung { get; set; }
    public VorKuendigung? VorvertragGekuendigtDurch { get; set; }
    public byte? Diebstahl { get; set; }

    [Range(0, Int16.MaxValue, ErrorMessage = "Außenversicherung muss größer oder gleich 0 sein.")]
    public int? Aussen { get; set; }
    public bool? StaendigBewohnt { get; set; }
    public string Objektart { get; set; }

    /// <summary>
    /// The getter calls MakeFake on every access. The lambda fills the instance MakeFake hands it,
    /// keeping every value inside its Range and leaving VorvertragGekuendigtDurch null.
    /// </summary>
    public static HRDto Fake => VertragsDto.MakeFake<HRDto>(f =>
    {
        f.HRID = (long)Fakes.Id(5);
        f.Fahrrad = 500;
        f.Bauartklasse = 1;
        f.Wohnflaeche = 80;
        f.Kellerwohnflaeche = 40;
        f.Kellerflaeche = 20;
        f.Versicherungssumme = 150000;
        f.DurchgehendVersichert = true;
        f.VorschaedenAnzahl = 0;
        f.VorschaedenHoehe = 0;
        f.Wertsachen = 10000;
        f.Elementar = 1;
        f.ZuersZone = 2;
        f.Glas = true;
        f.Bedingungswerk = "Standardbedingung";
        f.Selbstbeteiligung = 150;
        f.VorvertragGekuendigtDurch = null;
        f.Diebstahl = 1;
        f.Aussen = 5000;
        f.StaendigBewohnt = true;
        f.Objektart = "Einfamilienhaus";
    });

}
