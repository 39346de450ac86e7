/*
 * Carries the fields of an FLV contract on top of VertragsDto: insured and beneficiary persons,
 * target and surrender values, fund data, and an optional BUZ block. The fund entries sit in a
 * list marked for child validation. Fake fills all of these, including three fund entries.
 * GetRelevantPersonIds merges the contract's three person fields into the base ids.
 */
using Alnolin.Agenta.Shared;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag
{
    public class FLVDto: VertragsDto
    {
        /// <summary>
        /// LVID is a long here, while EUVDto declares LVID as an int.
        /// </summary>
        public long LVID { get; set; }
        public decimal? Versperson { get; set; }
        public string? Foerderungsart { get; set; }
        public decimal? BeguenstigtLeben { get; set; }
        public decimal? BeguenstigtTod { get; set; }
        [Range(typeof(decimal), "0", "99999999", ErrorMessage = "Todesfallsumme muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? TFSumme { get; set; }
        public DateTime? RenteBegin { get; set; }
        [Range(typeof(decimal), "0", "99999", ErrorMessage = "Dynamik muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? Dynamik { get; set; }
        [Range(typeof(decimal), "0", "999999", ErrorMessage = "Zielrente muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? GesRente { get; set; }
        [Range(typeof(decimal), "0", "99999999", ErrorMessage = "Zielkapital muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? AblaufLst { get; set; }
        [Range(typeof(decimal), "0", "999999999", ErrorMessage = "Rückkaufswert muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? RueckKauf { get; set; }
        public DateTime? BeitragBis { get; set; }
        [Range(typeof(decimal), "0", "99999999", ErrorMessage = "Beginnzahlung muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal BeginnZahlung { get; set; }
        public string? FondsTyp { get; set; }
        public DateTime? RueckKaufDatum { get; set; }
        /// <summary>
        /// This is the only lower bound below zero in this class, so a loss of up to the full 100
        /// percent is accepted.
        /// </summary>
        [Range(typeof(decimal), "-100", "999", ErrorMessage = "Rendite muss mindestens -100 Prozent betragen.", ParseLimitsInInvariantCulture = true)]
        public decimal? Rendite { get; set; }
        [MaxLength(40, ErrorMessage = "Fondname darf maximal 40 Zeichen lang sein.")]
        public string? FondsName { get; set; }
        public string? Verwendungszweck { get; set; }
        public int? UZV { get; set; }
        /// <summary>
        /// Fonds starts as an empty list, so code can add entries or loop over them without a null
        /// check.
        /// </summary>
        [ValidateChild]
        public List<FLVZusaetze> Fonds { get; set; } = new List<FLVZusaetze>();

        #region BUZ
        /// <summary>
        /// The BUZ fields are independent nullable values. No code here ties them to the BUZ flag.
        /// </summary>
        public bool? BUZ { get; set; }
        [Range(typeof(decimal), "0", "999999", ErrorMessage = "Versicherte Rente muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? BUZ_Rente { get; set; }
        public bool? BUZ_Beitragsbefreiung { get; set; }
        [Range(typeof(decimal), "0", "9999", ErrorMessage = "Risikozuschlag muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? BUZ_Risikozuschlag { get; set; }
        [Range(typeof(decimal), "0", "99999", ErrorMessage = "BU Beitrag muss größer oder gleich 0 sein.", ParseLimitsInInvariantCulture = true)]
        public decimal? BUZ_Beitragsanteil { get; set; }
        public DateTime? BUZ_Risikozeit { get; set; }
        public DateTime? BUZ_Leistungszeit { get; set; }
        #endregion
        
        /// <summary>
        /// Every read calls MakeFake again. The BUZ risk period ends five years ahead and the
        /// benefit period seven years ahead.
        /// </summary>
        public static FLVDto Fake => VertragsDto.MakeFake<FLVDto>(
            f =>
            {
                f.LVID = (long)Fakes.Id(5);
                f.Versperson = Fakes.Id(5);
                f.Foerderungsart = "Privat";
                f.BeguenstigtLeben = Fakes.Id(5);
                f.BeguenstigtTod = Fakes.Id(5);
                f.TFSumme = 100000.00m;
                f.RenteBegin = DateTime.Now.AddYears(12);
                f.Dynamik = 5.5m;
                f.GesRente = 2000.00m;
                f.AblaufLst = 50000.00m;
                f.RueckKauf = 35000.00m;
                f.BeitragBis = DateTime.Now.AddYears(10);
                f.FondsTyp = "Mischfonds";
                f.RueckKaufDatum = DateTime.Now.AddYears(-1);
                f.BeginnZahlung = 1500.00m;
                f.Rendite = 6.0m;
                f.FondsName = "Musterfonds A";
                f.Verwendungszweck = "Altersvorsorge";
                f.UZV = 3;
                // A collection expression fills the List with three separate reads of
                // FLVZusaetze.Fake.
                f.Fonds =
                [
                    FLVZusaetze.Fake,
                    FLVZusaetze.Fake,
                    FLVZusaetze.Fake
                ];
                f.BUZ = true;
                f.BUZ_Rente = 800.00m;
                f.BUZ_Beitragsbefreiung = true;
                f.BUZ_Risikozuschlag = 2.5m;
                f.BUZ_Beitragsanteil = 50.00m;
                f.BUZ_Risikozeit = DateTime.Now.AddYears(5);
                f.BUZ_Leistungszeit = DateTime.Now.AddYears(7);
            });

        /// <summary>
        /// Union yields the base ids first, then the new ones, and removes duplicates within both
        /// sequences. If Versperson and BeguenstigtTod are both 7 and the base already gives 7,
        /// then 7 appears once.
        /// </summary>
        public override IEnumerable<decimal> GetRelevantPersonIds() => base.GetRelevantPersonIds().Union(grpi(Versperson, BeguenstigtLeben, BeguenstigtTod));
    }
}
