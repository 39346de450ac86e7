/*
 * Carries the fields of an FRS contract on top of VertragsDto: sum insured, company size,
 * turnover, business types, deductible and vehicle counts. The counts and amounts have Range
 * bounds, and the policy wording has a length cap. Fake returns a filled sample that stays within
 * every bound.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag
{
    public class FRSDto : VertragsDto
    {
        public decimal FRSID { get; set; }
        [Range(typeof(decimal), "0", "99999999", ErrorMessage = "Versicherungssumme muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Versicherungssumme { get; set; }
        [Range(0, 999999, ErrorMessage = "Anzahl der Vollzeitmitarbeiter muss größer oder gleich 0 sein.")]
        public int? AnzMitarbeiterVollzeit { get; set; }
        [Range(0, 9999, ErrorMessage = "Anzahl der Teilzeitmitarbeiter muss größer oder gleich 0 sein.")]
        public int? AnzMitarbeiterTeilzeit { get; set; }
        /// <summary>
        /// The named arguments come in a different order from the other Range attributes, but that
        /// order has no effect. The limits still parse in the invariant culture.
        /// </summary>
        [Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Jahresumsatz muss größer oder gleich 0 sein.")]
        public decimal? Jahresumsatz { get; set; }
        /// <summary>
        /// This is a plain bool with no validation link to Versicherungssumme, so both can be set
        /// at the same time.
        /// </summary>
        public bool VersicherungssummeUnbegrenzt { get; set; }
        /// <summary>
        /// Betriebsarten starts empty instead of null. The list carries no attribute, so its
        /// entries go unchecked.
        /// </summary>
        public List<int> Betriebsarten { get; set; } = new();
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Selbstbehalt muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Selbstbehalt { get; set; }
        [MaxLength(200, ErrorMessage = "Bedingungswerk darf maximal 200 Zeichen lang sein.")]
        public string? Bedingungswerk { get; set; }
        public int VersichertesRisiko { get; set; }
        public string? WeiterePrivatRS_GF { get; set; }
        public int? AnzahlPKW { get; set; }
        public int? AnzahlLKW { get; set; }
        public int? AnzahlAnhaenger { get; set; }
        public bool? Inkassodienstleistung { get; set; }
        public bool? RechtsberatungTelefonisch { get; set; }

        /// <summary>
        /// Every read calls MakeFake again. The sample turnover of 10000000 lies well within the
        /// 999999999999 limit.
        /// </summary>
        public static FRSDto Fake => VertragsDto.MakeFake<FRSDto>(
            f =>
            {
                f.FRSID = Fakes.Id(5);
                f.Versicherungssumme = 500000.00m;
                f.AnzMitarbeiterVollzeit = 100;
                f.AnzMitarbeiterTeilzeit = 50;
                f.Jahresumsatz = 10000000.00m;
                f.VersicherungssummeUnbegrenzt = false;
                f.Betriebsarten =
                [
                    1,
                    2,
                    5
                ];
                f.Selbstbehalt = 150.00m;
                f.Bedingungswerk = "Standard-Bedingungswerk 2023";
                f.VersichertesRisiko = 21;
                f.WeiterePrivatRS_GF = "Geschäftsführer-RS";
                f.AnzahlPKW = 10;
                f.AnzahlLKW = 5;
                f.AnzahlAnhaenger = 3;
                f.Inkassodienstleistung = true;
                f.RechtsberatungTelefonisch = true;
            });
    }
}
