/*
 * Carries the field values of one contract kind with data-annotation limits, and reports which
 * person ids it refers to. Fake builds a filled sample through VertragsDto.MakeFake, and
 * GetRelevantPersonIds extends the base list with the two person ids held here. The Range
 * attributes act only when a validator runs over the object. Null values pass them, so every
 * nullable field may stay empty.
 */
using Alnolin.Agenta.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;

namespace Alnolin.Agenta.Vertrag
{
    public class GUVDto : VertragsDto, INachfolgevertrag
    {
        public int GUVID { get; set; }

        [Range(0, int.MaxValue, ErrorMessage = "Basis Invaliditätssumme muss größer oder gleich 0 sein.")]
        public int? BasisInv { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Vollinvaliditätssumme muss größer oder gleich 0 sein.")]
        public int? VollInv { get; set; }
        /// <summary>
        /// RueckGew, Progression and KTGKarenz carry no Range, so negative values pass validation.
        /// </summary>
        public int? RueckGew { get; set; }
        public int? Progression { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Todesfall muss größer oder gleich 0 sein.")]
        public int? Todesfall { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Übergangsleistung muss größer oder gleich 0 sein.")]
        public int? Uebergang { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Kosmetische Operationen müssen größer oder gleich 0 sein.")]
        public int? KosmOp { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Sofortleistungen müssen größer oder gleich 0 sein.")]
        public int? SofortLst { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Bergungskosten müssen größer oder gleich 0 sein.")]
        public int? Bergung { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Kurkosten müssen größer oder gleich 0 sein.")]
        public int? Kur { get; set; }
        /// <summary>
        /// KHTG, Genesung, KTG and Rente are int but capped at short.MaxValue, so 32767 passes and
        /// 32768 fails, as the messages state. The Fake values 50, 60, 70 and 500 lie inside the
        /// range.
        /// </summary>
        [Range(0, short.MaxValue, ErrorMessage = "Krankenhaustagegeld muss zwischen 0 und 32.767 liegen.")]
        public int? KHTG { get; set; }
        [Range(0, short.MaxValue, ErrorMessage = "Genesungskosten müssen zwischen 0 und 32.767 liegen.")]
        public int? Genesung { get; set; }
        [Range(0, short.MaxValue, ErrorMessage = "Unfalltagegeld muss zwischen 0 und 32.767 liegen.")]
        public int? KTG { get; set; }
        public int? KTGKarenz { get; set; }
        [Range(0, short.MaxValue, ErrorMessage = "Unfallrente muss zwischen 0 und 32.767 liegen.")]
        public int? Rente { get; set; }
        public int? ErheblicheGebrechen { get; set; }
        public int? RoomingLeistung { get; set; }
        public decimal? Haushaltshilfegeld { get; set; }
        /// <summary>
        /// BeguenstigtID and VerspersonID are decimal ids and feed GetRelevantPersonIds below.
        /// </summary>
        public decimal? BeguenstigtID { get; set; }
        public decimal? VerspersonID { get; set; }
        public int? Insekt { get; set; }
        public int? Kraft { get; set; }
        public string Gefahrengruppe { get; set; }
        public int? Dynamik { get; set; }
        public string Beruf { get; set; }
        public VorKuendigung? VorvertragGekuendigtDurch { get; set; }

        /// <summary>
        /// Each read builds a new sample, and all its numbers satisfy the Range limits above.
        /// </summary>
        public static GUVDto Fake => VertragsDto.MakeFake<GUVDto>(f => 
        {
            f.GUVID = (int)Fakes.Id(5);
            f.BasisInv = 50000;
            f.VollInv = 100000;
            f.RueckGew = 10;
            f.Progression = 5;
            f.Todesfall = 20000;
            f.Uebergang = 30000;
            f.KosmOp = 1000;
            f.SofortLst = 2000;
            f.Bergung = 3000;
            f.Kur = 4000;
            f.KHTG = 50;
            f.Genesung = 60;
            f.KTG = 70;
            f.KTGKarenz = 3;
            f.Rente = 500;
            f.ErheblicheGebrechen = 3;
            f.RoomingLeistung = 2;
            f.Haushaltshilfegeld = 100.50m;
            f.BeguenstigtID = Fakes.Id(5);
            f.VerspersonID = Fakes.Id(5);
            f.Insekt = 1;
            f.Kraft = 2;
            f.Gefahrengruppe = "A";
            f.Dynamik = 2;
            f.Beruf = "Ingenieur";
            f.VorvertragGekuendigtDurch = VorKuendigung.DurchVN;
        });
        /// <summary>
        /// Merges the base ids with what grpi returns for BeguenstigtID and VerspersonID. Union
        /// drops duplicates and keeps first-seen order, so base ids 7 and 9 combined with 9 and 12
        /// from grpi yield 7, 9, 12. The result is lazy and is computed only when enumerated.
        /// </summary>
        public override IEnumerable<decimal> GetRelevantPersonIds()
        {
            return base.GetRelevantPersonIds().Union(grpi(BeguenstigtID, VerspersonID));
        }
    }
}
