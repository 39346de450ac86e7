/*
 * Describes one contract kind with insured sums, condition flags, lists of linked ids and a list
 * of Gefahren entries, and supplies samples for both types. GVDto.Fake passes a filling lambda to
 * VertragsDto.MakeFake and fills Gefahren with three entries from Gefahren.Fake. The decimal Range
 * limits and the MaxLength on Bedingungswerk take effect only when a data-annotation validator
 * runs, and null values pass them.
 */
using Alnolin.Agenta.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;

namespace Alnolin.Agenta.Vertrag
{
    public class GVDto : VertragsDto
    {
        public int GVID { get; set; }
        public string Betriebsart { get; set; }
        /// <summary>
        /// The decimal ranges are given as strings with typeof(decimal) because attribute arguments
        /// cannot be decimal constants. ParseLimitsInInvariantCulture makes the limits parse the
        /// same under any culture. The accepted span is 0 to 999999999, so 1000000000 also fails,
        /// with the same message as a negative value.
        /// </summary>
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Gesamt muss größer oder gleich 0 sein.")]
        public decimal? VSGesamt { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Einrichtung muss größer oder gleich 0 sein.")]
        public decimal? VSEinrichtung { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Ware / Vorräte muss größer oder gleich 0 sein.")]
        public decimal? VSWarenVorraete { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Vorsorge muss größer oder gleich 0 sein.")]
        public decimal? VSVorsorge { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Elektronik muss größer oder gleich 0 sein.")]
        public decimal? VSElektronik { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Autoinhalt muss größer oder gleich 0 sein.")]
        public decimal? VSAutoinhalt { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Werbeanlagen muss größer oder gleich 0 sein.")]
        public decimal? VSWerbeanlagen { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Betriebsschließung muss größer oder gleich 0 sein.")]
        public decimal? VSBetriebsschliessung { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VS Betriebsunterbrechungen muss größer oder gleich 0 sein.")]
        public decimal? VSBetriebsunterbrechung { get; set; }
        /// <summary>
        /// MaxLength counts the characters of the string, so 200 passes and 201 fails; a null value
        /// passes.
        /// </summary>
        [MaxLength(200, ErrorMessage = "Bedingungswerk darf maximal 200 Zeichen lang sein.")]
        public string Bedingungswerk { get; set; }
        public bool? UpdateGarantie { get; set; }
        public bool? GoldeneRegel { get; set; }

        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Verzicht Einw. grob. Fahrlässigkeit bis muss größer oder gleich 0 sein.")]
        public decimal? VerzichtGrobeFahrlaessigkeit { get; set; }
        [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Unterversicherungsverzicht bis muss größer oder gleich 0 sein.")]
        public decimal? UnterversicherungsverzichtBis { get; set; }

        /// <summary>
        /// Betriebsarten and Risikoorte start as null, whereas Gefahren starts as an empty list.
        /// Code reading a new instance can therefore enumerate Gefahren without a null check, but
        /// not these two.
        /// </summary>
        public List<int> Betriebsarten { get; set; }
        public List<int> Risikoorte { get; set; }
        public List<Gefahren> Gefahren { get; set; } = new List<Gefahren>();
       
        public static GVDto Fake => VertragsDto.MakeFake<GVDto>(f => 
        {
            f.GVID = (int)Fakes.Id(5);
            f.Betriebsart = "Handel";
            f.VSGesamt = 100000;
            f.VSEinrichtung = 50000;
            f.VSWarenVorraete = 25000;
            f.VSVorsorge = 15000;
            f.VSElektronik = 10000;
            f.VSAutoinhalt = 5000;
            f.VSWerbeanlagen = 2000;
            f.VSBetriebsschliessung = 3000;
            f.VSBetriebsunterbrechung = 4000;
            f.Bedingungswerk = "Standard";
            f.UpdateGarantie = true;
            f.GoldeneRegel = false;
            f.VerzichtGrobeFahrlaessigkeit = 50000;
            f.UnterversicherungsverzichtBis = 100000;
            f.Betriebsarten = new List<int> { 1, 2, 3 };
            f.Risikoorte = new List<int> { 1, 2, 3 };
            // The full type name is needed because inside GVDto the simple name Gefahren binds to
            // the list property, not to the class. Each read of Gefahren.Fake creates a new
            // object, so the three entries are distinct.
            f.Gefahren = new List<Gefahren> { Alnolin.Agenta.Vertrag.Gefahren.Fake, Alnolin.Agenta.Vertrag.Gefahren.Fake, Alnolin.Agenta.Vertrag.Gefahren.Fake };
        });
    }

    /// <summary>
    /// One entry in the Gefahren list of GVDto. Its decimal fields are non-nullable and default to
    /// 0.
    /// </summary>
    public class Gefahren
    {
        public int ID { get; set; }
        public int GefahrenID { get; set; }
        public decimal SB { get; set; }
        public decimal VS { get; set; }
        public decimal Betriebsunterbrechung { get; set; }

        /// <summary>
        /// Builds a new object on every read with an object initializer rather than MakeFake. Both
        /// ids come from Fakes.Id(5) cast to int.
        /// </summary>
        public static Gefahren Fake => new Gefahren()
        {
            ID = (int)Fakes.Id(5),
            GefahrenID = (int)Fakes.Id(5),
            SB = 1000,
            VS = 50000,
            Betriebsunterbrechung = 20000
        };
    }
}
