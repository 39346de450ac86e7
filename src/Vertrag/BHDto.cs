/*
 * Carries the data of one contract type as a subclass of VertragsDto. The data is nullable
 * amounts, head counts and yes/no flags, each bounded by data-annotation attributes that a
 * validator checks, plus a list of integer codes. The static Fake property builds a filled
 * instance through MakeFake as sample data. Range and MaxLength accept null, so validation only
 * bounds values that were actually given.
 */
using System.ComponentModel.DataAnnotations;


namespace Alnolin.Agenta.Vertrag;

public class BHDto : VertragsDto
{
    public int BHID { get; set; }
    public decimal? VSPers { get; set; }

    /// <summary>
    /// Typed Range limits are parsed as decimals in the invariant culture, so the string bounds
    /// read the same under any server locale. This bound, 999999999, has one digit more than the
    /// bound of the neighbouring amounts.
    /// </summary>
    [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Personenschäden müssen größer oder gleich 0 sein.")]
    public decimal? Personenschaeden { get; set; }

    [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Sachschäden müssen größer oder gleich 0 sein.")]
    public decimal? Sachschaeden { get; set; }

    [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Vermögensschäden müssen größer oder gleich 0 sein.")]
    public decimal? Vermoegensschaeden { get; set; }

    [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Versicherungssumme muss größer oder gleich 0 sein.")]
    public decimal? Versicherungssumme { get; set; }

    [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Tätigkeitsschäden müssen größer oder gleich 0 sein.")]
    public decimal? Taetigkeitsschaeden { get; set; }

    /// <summary>
    /// Selbstbehalt is capped much lower than the other amounts, at 99999.
    /// </summary>
    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Selbstbehalt muss größer oder gleich 0 sein.")]
    public decimal? Selbstbehalt { get; set; }

    /// <summary>
    /// Plain int bounds are inclusive at both ends, so every value from -1 to 4 is accepted, and so
    /// is null.
    /// </summary>
    [Range(-1, 4, ErrorMessage = "Maximierung muss zwischen -1 und 4 liegen.")]
    public int? Maximierung { get; set; }

    public bool? Privathaftpflicht { get; set; }
    public bool? Tierhaftpflicht { get; set; }
    public bool? Hundehaftpflicht { get; set; }
    public bool? Pferdehaftpflicht { get; set; }
    public bool? Gewaesserschadenhaftpflicht { get; set; }

    /// <summary>
    /// The largest bound in the file, 9999999999, which fits easily in a decimal.
    /// </summary>
    [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Jahresumsatz muss größer oder gleich 0 sein.")]
    public decimal? Jahresumsatz { get; set; }
    [Range(typeof(decimal), "0", "9999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Lohngehaltsumme muss größer oder gleich 0 sein.")]
    public decimal? LohnGehaltssumme { get; set; }

    /// <summary>
    /// The four head-count properties share the inclusive range 0 to 9999.
    /// </summary>
    [Range(0, 9999, ErrorMessage = "Anzahl der Auszubildenden muss größer oder gleich 0 sein.")]
    public int? AnzAzubis { get; set; }

    [Range(0, 9999, ErrorMessage = "Anzahl der Vollzeitmitarbeiter muss größer oder gleich 0 sein.")]
    public int? AnzVollzeitMitarbeiter { get; set; }

    [Range(0, 9999, ErrorMessage = "Anzahl der Teilzeitmitarbeiter muss größer oder gleich 0 sein.")]
    public int? AnzTeilzeitMitarbeiter { get; set; }

    [Range(0, 9999, ErrorMessage = "Anzahl der Aushilfen muss größer oder gleich 0 sein.")]
    public int? AnzAushilfen { get; set; }

    public bool? ErweiterteProduktionshaftpflicht { get; set; }
    public bool? UpdateGarantie { get; set; }
    public int? BesondereEinschluesse { get; set; }

    /// <summary>
    /// MaxLength counts characters, and a null string passes.
    /// </summary>
    [MaxLength(200, ErrorMessage = "Bedingungswerk dark maximal 200 Zeichen lang sein.")]
    public string? Bedingungswerk { get; set; }

    /// <summary>
    /// Initialised to an empty list so that callers can add codes to a freshly created instance
    /// without a null check.
    /// </summary>
    public List<int> Betriebsarten { get; set; } = [];

    /// <summary>
    /// Expression-bodied, so the lambda runs again on every read. Each value set here lies inside
    /// its range above, for example 750000 for LohnGehaltssumme against the bound 9999999.
    /// </summary>
    public static BHDto Fake => MakeFake<BHDto>(f =>
    {
        // The explicit cast narrows the result of Fakes.Id to the int type of BHID.
        f.BHID = (int)Fakes.Id(5);
        f.VSPers = 1234.56m;
        f.Personenschaeden = 100000m;
        f.Sachschaeden = 50000m;
        f.Vermoegensschaeden = 25000m;
        f.Versicherungssumme = 300000m;
        f.Taetigkeitsschaeden = 20000m;
        f.Selbstbehalt = 500m;
        f.Maximierung = 2;
        f.Privathaftpflicht = true;
        f.Tierhaftpflicht = true;
        f.Hundehaftpflicht = true;
        f.Pferdehaftpflicht = true;
        f.Gewaesserschadenhaftpflicht = true;
        f.Jahresumsatz = 1500000m;
        f.LohnGehaltssumme = 750000m;
        f.AnzAzubis = 5;
        f.AnzVollzeitMitarbeiter = 20;
        f.AnzTeilzeitMitarbeiter = 10;
        f.AnzAushilfen = 3;
        f.ErweiterteProduktionshaftpflicht = true;
        f.UpdateGarantie = true;
        f.BesondereEinschluesse = 1;
        f.Bedingungswerk = "Standard Bedingungswerk";
        f.Betriebsarten = [1, 2, 3]; // Dummy Betriebsarten
    });
}
