/*
 * Carries the fields of an EUV contract on top of the shared VertragsDto fields. DataAnnotations
 * bounds cover its amounts and text lengths. Fake builds a filled sample through MakeFake, and
 * GetRelevantPersonIds adds Versperson to the ids the base class gathers.
 */
using Alnolin.Agenta.Shared;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag
{
    public class EUVDto : VertragsDto
    {
        public int LVID { get; set; }
        public decimal? Versperson { get; set; }
        public DateTime? BeitragBis { get; set; }
        /// <summary>
        /// The limits are parsed in the invariant culture, so they read the same under any current
        /// culture. A null value passes; a value above 99999 fails with this same message.
        /// </summary>
        [Range(typeof(decimal), "0", "99999", ErrorMessage = "Dynamik muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Dynamik { get; set; }
        [Range(typeof(decimal), "0", "9999999", ErrorMessage = "Bruttobeitrag muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? BruttoBeitrag { get; set; }
        public string Ueberschuss { get; set; } = "Beitragsverrechnung";
        public int? Tarifart { get; set; }
        public DateTime? BUZLst { get; set; }
        [Range(typeof(decimal), "0", "999999", ErrorMessage = "Rente muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? BUZRente { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Risikozuschlag muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? BUZRisiko { get; set; }
        [MaxLength(10, ErrorMessage = "Risikogruppe darf maximal 10 Zeichen lang sein.")]
        public string? BUZGruppe { get; set; }
        [MaxLength(90, ErrorMessage = "Beruf darf maximal 90 Zeichen lang sein.")]
        public string? BUZBeruf { get; set; }
        public int? Rentensteigerung { get; set; }
        /// <summary>
        /// VPRisiken starts as an empty Risiken, so a fresh instance holds null here only if a
        /// caller sets it.
        /// </summary>
        [ValidateChild]
        public Risiken VPRisiken { get; set; } = new();
        
        /// <summary>
        /// Fake is a property, so every read calls MakeFake again, and the dates are taken relative
        /// to DateTime.Today (midnight, not the current time).
        /// </summary>
        public static EUVDto Fake => MakeFake<EUVDto>(
            f =>
            {
                f.LVID = (int)Fakes.Id(5);
                f.Versperson = 12345678.90m;
                f.BeitragBis = DateTime.Today.AddYears(5);
                f.Dynamik = 3.0m;
                f.BruttoBeitrag = 150.0m;
                f.Ueberschuss = "Beitragsverrechnung";
                f.Tarifart = 1;
                f.BUZLst = DateTime.Today.AddYears(-2);
                f.BUZRente = 500.00m;
                // A surcharge of 2 lies inside the 0 to 9999 range.
                f.BUZRisiko = 2;
                f.BUZGruppe = "A";
                f.BUZBeruf = "Softwareentwickler";
                f.Rentensteigerung = 2;
                f.VPRisiken = Risiken.Fake;
            });

        public override IEnumerable<decimal> GetRelevantPersonIds()
        {
            var list = new List<decimal>();
            list.AddRange(base.GetRelevantPersonIds());
            // A null Versperson is skipped by grpi.
            list.AddRange(grpi(Versperson));

            // Base ids come first and Versperson's follow. Distinct keeps the first of any repeat,
            // so base ids 4, 7 plus a Versperson of 7 give 4, 7.
            return list.Distinct();
        }
    }
}
