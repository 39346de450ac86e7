/*
 * Extends VertragsDto with life-contract fields, Range bounds on the amounts and two nested
 * blocks, Riester and BAV, which are non-null on a new instance. Foerderungsart uses a byte-backed
 * enum whose members start at 1, and null means no selection. The static Fake fills every block
 * and sets its dates relative to DateTime.Now. GetRelevantPersonIds adds the three person
 * references to the base list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag
{
    public class KLVDto : VertragsDto
    {
        public long LVID { get; set; }

        public decimal? BeguenstigtLeben { get; set; }
        public decimal? BeguenstigtTod { get; set; }
        public decimal? VersPerson { get; set; }
        public DateTime? BeitragBis { get; set; }
        public DateTime? RenteBegin { get; set; }

        /// <summary>
        /// BeginnZahlung is not nullable, so a new instance holds 0, which lies inside the range
        /// and passes.
        /// </summary>
        [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Beginnzahlung muss größer oder gleich 0 sein.")]
        public decimal BeginnZahlung { get; set; }

        /// <summary>
        /// Null passes this and every other Range here, so only set values are checked. For
        /// example, 5.5 from Fake lies between 0 and 99999.
        /// </summary>
        [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Dynamik muss größer oder gleich 0 sein.")]
        public decimal? Dynamik { get; set; }

        [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Versicherungssumme muss größer oder gleich 0 sein.")]
        public decimal? VersSumme { get; set; }

        [Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Zielrente muss größer oder gleich 0 sein.")]
        public decimal? GesRente { get; set; }

        [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Zielkapital muss größer oder gleich 0 sein.")]
        public decimal? AblaufLst { get; set; }

        [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Rückkauf muss größer oder gleich 0 sein.")]
        public decimal? RueckKauf { get; set; }

        public DateTime? RueckKaufDatum { get; set; }

        public string Verwendungszweck { get; set; }

        [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Bruttobeitrag muss größer oder gleich 0 sein.")]
        public decimal? BruttoBeitrag { get; set; }

        [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Todesfallsumme muss größer oder gleich 0 sein.")]
        public decimal? TFSumme { get; set; }

        [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Zusatzvers. Unfall muss größer oder gleich 0 sein.")]
        public decimal? UZVSumme { get; set; }

        public bool? UZV { get; set; }
        public bool? BUZ { get; set; }

        [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Beitragsanteil muss größer oder gleich 0 sein.")]
        public decimal? BUZ_Beitragsanteil { get; set; }

        [Range(typeof(decimal), "0", "99999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "BU-Rente (mtl.) muss größer oder gleich 0 sein.")]
        public decimal? BUZ_Rente { get; set; }
        public bool? BUZ_Befreiung { get; set; }
        public DateTime? BUZ_Risikozeit { get; set; }
        public DateTime? BUZ_Leistungszeit { get; set; }

        /// <summary>
        /// Bounded by Int16.MaxValue, so 100 from Fake passes and 32768 fails.
        /// </summary>
        [Range(0, Int16.MaxValue, ErrorMessage = "Risikozuschlag muss größer oder gleich 0 sein.")]
        public int? BUZ_Risikozuschlag { get; set; }

        /// <summary>
        /// Initialized with new() so callers can read the Riester fields on a fresh instance
        /// without a null check.
        /// </summary>
        [ValidateChild]
        public FoerderungRiester Riester { get; set; } = new();

        [ValidateChild]
        public FoerderungBAV BAV { get; set; } = new();

        /// <summary>
        /// Byte-backed with no member at 0, so default(Foerderungsarten) matches none of the named
        /// values. The nullable property below uses null for unset.
        /// </summary>
        public enum Foerderungsarten : byte
        {
            Privaterente = 1,
            BAV = 2,
            Riester = 3,
            Ruerup = 4,
            VWL = 5,
        }

        public Foerderungsarten? Foerderungsart { get; set; }

        /// <summary>
        /// Its BeginnZahlung is separate from the outer BeginnZahlung and has no Range attribute.
        /// </summary>
        public class FoerderungRiester
        {
            public string Foerderungsberechtigt { get; set; }
            public string Beitragsbestimmung { get; set; }
            public bool? Aufbauphase { get; set; }
            public decimal BeginnZahlung { get; set; }

            /// <summary>
            /// Each access returns a newly built object, so samples never share state.
            /// </summary>
            public static FoerderungRiester Fake => new FoerderungRiester
            {
                Foerderungsberechtigt = "Ja",
                Beitragsbestimmung = "Eigenbeitrag",
                Aufbauphase = true,
                BeginnZahlung = 100.00m
            };
        }

        public class FoerderungBAV
        {
            /// <summary>
            /// Numbered from 1, like Foerderungsarten, so 0 is not a named value.
            /// </summary>
            public enum Durchfuehrungswege : byte
            {
                Pensionskasse363 = 1,
                Direktversicherung40b = 2,
                Unterstuetzungskasse = 3,
                Pensionsfonds363 = 4,
                Direktzusage = 5,
                Direktversicherung363 = 6
            }

            public Durchfuehrungswege? Durchfuehrungsweg { get; set; }
            public string Finanzierungdurch { get; set; }
            public decimal? Anspruch_AR { get; set; }
            public decimal? Anspruch_HR { get; set; }
            public decimal? Anspruch_BU { get; set; }
            public decimal? Anspruch_Kapital { get; set; }
            public bool? Hybridprodukt { get; set; }
            public string Fondsname { get; set; }
            public bool? GespaltenesBezugsrecht { get; set; }

            /// <summary>
            /// Sets Finanzierungdurch but leaves all Anspruch_ amounts null.
            /// </summary>
            public static FoerderungBAV Fake => new FoerderungBAV
            {
                Durchfuehrungsweg = Durchfuehrungswege.Pensionskasse363,
                Finanzierungdurch = "Arbeitgeber",
                Hybridprodukt = true,
                Fondsname = "Global Equity Fund",
                GespaltenesBezugsrecht = true
            };
        }

        /// <summary>
        /// New instances start with this text instead of null. Fake sets it again to the same
        /// value.
        /// </summary>
        public string Ueberschuss { get; set; } = "Beitragsverrechnung";

        /// <summary>
        /// Dates come from DateTime.Now, so they differ on every access. For example, BeitragBis
        /// lands ten years and RenteBegin five years after the moment of the call.
        /// </summary>
        public static KLVDto Fake => VertragsDto.MakeFake<KLVDto>(f =>
        {
            f.LVID = (long)Fakes.Id(5);
            f.BeguenstigtLeben = Fakes.Id(5);
            f.BeguenstigtTod = Fakes.Id(5);
            f.VersPerson = Fakes.Id(5);
            f.BeitragBis = DateTime.Now.AddYears(10);
            f.RenteBegin = DateTime.Now.AddYears(5);
            f.BeginnZahlung = 1000.00m;
            f.Dynamik = 5.5m;
            f.VersSumme = 500000.00m;
            f.GesRente = 1500.00m;
            f.AblaufLst = 400000.00m;
            f.RueckKauf = 300000.00m;
            f.RueckKaufDatum = DateTime.Now.AddYears(7);
            f.Verwendungszweck = "Kapitalaufbau";
            f.Ueberschuss = "Beitragsverrechnung";
            f.BruttoBeitrag = 100.00m;
            f.TFSumme = 200000.00m;
            f.UZVSumme = 100000.00m;
            f.UZV = true;
            f.BUZ = true;
            f.BUZ_Beitragsanteil = 50.00m;
            f.BUZ_Rente = 700.00m;
            f.BUZ_Befreiung = true;
            f.BUZ_Risikozeit = DateTime.Now.AddYears(10);
            f.BUZ_Leistungszeit = DateTime.Now.AddYears(15);
            f.BUZ_Risikozuschlag = 100;
            f.Foerderungsart = Foerderungsarten.Riester;
            // Replaces the default empty blocks with populated samples. Foerderungsart is Riester,
            // yet the BAV block is filled too.
            f.Riester = FoerderungRiester.Fake;
            f.BAV = FoerderungBAV.Fake;
        });

        /// <summary>
        /// Adds VersPerson, BeguenstigtLeben and BeguenstigtTod through grpi. Union drops
        /// duplicates, so if Fake's three ids coincide with each other or with a base id, each
        /// appears once.
        /// </summary>
        public override IEnumerable<decimal> GetRelevantPersonIds()
        {
            return base.GetRelevantPersonIds().Union(grpi(VersPerson, BeguenstigtLeben, BeguenstigtTod));
        }
    }

}
