/*
 * Carries the loan fields of a FIZ contract on top of VertragsDto: payout, interest, repayment
 * with an optional pause, costs and discount. Each amount has Range bounds that accept null. Fake
 * returns a consistent sample whose dates are taken from DateTime.Now at the time it is read.
 */
using Alnolin.Agenta.Shared;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag
{
    public class FIZDto : VertragsDto
    {
        public DateTime? Auszahlung { get; set; }
        [Range(typeof(decimal), "0", "99999999", ErrorMessage = "Kreditsumme muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? KreditSumme { get; set; }
        [Range(typeof(decimal), "0", "999", ErrorMessage = "Nominalzins muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Nominal { get; set; }
        public bool? ZinsFest { get; set; }
        [Range(typeof(decimal), "0", "99999999", ErrorMessage = "Tilgungssatz muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? TilgSatz { get; set; }
        public DateTime? TilgBeginn { get; set; }
        public DateTime? TilgPauseVon { get; set; }
        public DateTime? TilgPauseBis { get; set; }
        /// <summary>
        /// ParseLimitsInInvariantCulture makes "9999999999.99" parse with a dot as the decimal
        /// point. Without it, a German current culture would read the limit differently.
        /// </summary>
        [Range(typeof(decimal), "0", "9999999999.99", ErrorMessage = "Auszahlungssumme muss zwischen 0 und 9.999.999.999,99 liegen.", ParseLimitsInInvariantCulture = true)]
        public decimal? Auszahlungssumme { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Effektivzins muss zwischen 0 und 9.999 liegen.", ParseLimitsInInvariantCulture = true)]
        public decimal? Zinssatz { get; set; }
        /// <summary>
        /// This is the int overload of Range, so the bounds are plain numbers and need no culture
        /// setting. Null passes.
        /// </summary>
        [Range(0, 9999, ErrorMessage = "Zinsfestschreibungszeit muss größer oder gleich 0 sein.")]
        public int? ZinsFestZeit { get; set; }
        public DateTime? Zum { get; set; }
        public string? TilgVerrechnung { get; set; }
        [Range(typeof(decimal), "0", "99999999", ErrorMessage = "Restschuld muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Restschuld { get; set; }
        public string? DisagioTyp { get; set; }
        public string? Verwendung { get; set; }
        [Range(typeof(decimal), "0", "999", ErrorMessage = "Sonstige Kosten müssen größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? KostenKontoSonstige { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Kontoführungskosten müssen zwischen 0 und 9.999 liegen.", ParseLimitsInInvariantCulture = true)]
        public decimal? KostenKonto { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Disagio muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Disagio { get; set; }
        [Range(typeof(decimal), "0", "999999", ErrorMessage = "Annuität (p.a.) muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? RatenPa { get; set; }

        /// <summary>
        /// Every read calls MakeFake again, so the dates shift with the moment of the call.
        /// </summary>
        public static FIZDto Fake => VertragsDto.MakeFake<FIZDto>(
            f =>
            {
                // The payout lies 365 days back. Repayment starts a year back, and the pause from
                // six to three months back, so the pause falls after repayment begins.
                f.Auszahlung = DateTime.Now.AddDays(-365);
                f.KreditSumme = 50000.00m;
                f.Nominal = 3.5m;
                f.ZinsFest = true;
                f.TilgSatz = 2.00m;
                f.TilgBeginn = DateTime.Now.AddYears(-1);
                f.TilgPauseVon = DateTime.Now.AddMonths(-6);
                f.TilgPauseBis = DateTime.Now.AddMonths(-3);
                // 49000 is 50000 less 2 %, which matches the Disagio of 2.0 set below.
                f.Auszahlungssumme = 49000.00m;
                f.Zinssatz = 3.5m;
                f.ZinsFestZeit = 10;
                // Ten years ahead, in line with ZinsFestZeit = 10.
                f.Zum = DateTime.Now.AddYears(10);
                f.TilgVerrechnung = "Beispiel-Verrechnungsmethode";
                f.Restschuld = 45000.00m;
                f.DisagioTyp = "Standard";
                f.Verwendung = "Hauskauf";
                f.KostenKontoSonstige = 50.00m;
                f.KostenKonto = 20.00m;
                f.Disagio = 2.0m;
                f.RatenPa = 500.00m;
            });
    }
}
