/*
 * Carries the fields of a fund investment contract on top of VertragsDto: identifiers, WKN and
 * ISIN, holdings, prices, fees and flags. There are length caps on the codes and Range bounds on
 * the amounts. Fake provides a sample. The nine empty subclasses reuse all of this unchanged.
 */
using Alnolin.Agenta.Shared;
using System.ComponentModel.DataAnnotations;


namespace Alnolin.Agenta.Vertrag
{
    public class FondsDto : VertragsDto
    {
        public decimal InvestID { get; set; }
        public decimal Gesellschaften { get; set; }
        /// <summary>
        /// MaxLength lets null pass, and counts characters when a string is set.
        /// </summary>
        [MaxLength(20, ErrorMessage = "Abw. Vertragsnummer muss zwischen 0 und 20 Zeichen lang sein.")]
        public string? Vertragsnummer { get; set; }
        public string? Verwendungszweck { get; set; }
        public string? Anlageart { get; set; }
        public DateTime? BeitragBis { get; set; }
        /// <summary>
        /// The sample "A1B2C3" uses all six allowed characters, and the 13-character sample ISIN
        /// lies under its cap of 20.
        /// </summary>
        [MaxLength(6, ErrorMessage = "WKN muss zwischen 0 und 6 Zeichen lang sein.")]
        public string? WKN { get; set; }
        [MaxLength(20, ErrorMessage = "ISIN muss zwischen 0 und 20 Zeichen lang sein")]
        public string? ISIN { get; set; }
        public DateTime? AnlAktDatum { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Kontokosten müssen größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Kontokosten { get; set; }
        [Range(typeof(decimal), "0", "9999999999.99", ErrorMessage = "Anlagewert muss zwischen 0 und 9.999.999.999,99 liegen.", ParseLimitsInInvariantCulture = true)]
        public decimal? AnlAktWert { get; set; }
        [Range(typeof(decimal), "0", "999999", ErrorMessage = "Anteile müssen größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? AnzAnteile { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Kaufkurs muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Kaufkurs { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Aktueller Kurs größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? AnteilPreis { get; set; }
        /// <summary>
        /// Zinssatz alone accepts negatives, down to -100, and its message speaks of Rendite.
        /// </summary>
        [Range(typeof(decimal), "-100", "9999", ErrorMessage = "Rendite muss mindestens -100 Prozent betragen.", ParseLimitsInInvariantCulture = true)]
        public decimal? Zinssatz { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Ausgabeaufschlag muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Ausgabeauf { get; set; }
        public bool? VWL { get; set; }
        public bool? Riester { get; set; }
        public int? Fristigkeit { get; set; }

        /// <summary>
        /// Every read calls MakeFake&lt;FondsDto&gt; again, so BeitragBis and AnlAktDatum follow
        /// DateTime.Now.
        /// </summary>
        public static FondsDto Fake => VertragsDto.MakeFake<FondsDto>(f =>
        {
            f.InvestID = Fakes.Id(5);
            f.Gesellschaften = Fakes.Id(5);
            f.Vertragsnummer = "VTR1234567";
            f.Verwendungszweck = "Altersvorsorge";
            f.Anlageart = "Aktienfonds";
            f.BeitragBis = DateTime.Now.AddYears(10);
            f.WKN = "A1B2C3";
            f.ISIN = "DE000A1B2C345";
            f.AnlAktDatum = DateTime.Now.AddYears(-2);
            f.Kontokosten = 15.00m;
            f.AnlAktWert = 10000.00m;
            // The decimal literal keeps its four decimal places as scale.
            f.AnzAnteile = 500.0000m;
            f.Kaufkurs = 20.00m;
            f.AnteilPreis = 25.00m;
            f.Zinssatz = 5.0m;
            f.Ausgabeauf = 1.5m;
            f.VWL = true;
            f.Riester = false;
            f.Fristigkeit = 10;
        });
    }

    /// <summary>
    /// These subclasses add nothing. Reading AFDto.Fake resolves to FondsDto.Fake and yields a
    /// FondsDto, not an AFDto.
    /// </summary>
    public class AFDto: FondsDto { }
    public class DFDto: FondsDto { }
    public class ETFDto: FondsDto { }
    public class GFDto: FondsDto { }
    public class GMFDto: FondsDto { }
    public class KRFDto: FondsDto { }
    public class MFDto: FondsDto { }
    public class RFDto: FondsDto { }
    public class SFDto: FondsDto { }
}
