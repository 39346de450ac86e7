/*
 * Holds the field values of one contract kind, mostly nullable, with data-annotation limits on
 * some of them. Fake builds a filled sample by handing a lambda to VertragsDto.MakeFake. PHID,
 * HPSparte and EDiensthaftpflichtPartner are non-nullable, so they default to 0 or false instead
 * of null and always hold a value.
 */
using Alnolin.Agenta.Shared;
using System;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag
{
    public class PHDto : VertragsDto, INachfolgevertrag
    {
        public long PHID { get; set; }
        public int HPSparte { get; set; }
        public int? MitPartner { get; set; }
        public int? Anzahl { get; set; }
        public int? LageTank { get; set; }
        public int? VolumenTank { get; set; }
        public string Bootsart { get; set; }
        public long? SegelFlaeche { get; set; }
        public long? MotorLeistung { get; set; }
        public string MotorkwPS { get; set; }
        public int? Pauschal { get; set; }
        /// <summary>
        /// DeckPers, DeckSach and DeckVerm accept 0 to int.MaxValue. DeckMiet has no Range, so any
        /// int passes. Null passes every Range here.
        /// </summary>
        [Range(0, int.MaxValue, ErrorMessage = "Personenschäden muss größer oder gleich 0 sein.")]
        public int? DeckPers { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Sachschäden muss größer oder gleich 0 sein.")]
        public int? DeckSach { get; set; }
        [Range(0, int.MaxValue, ErrorMessage = "Vermögensschäden muss größer oder gleich 0 sein.")]
        public int? DeckVerm { get; set; }
        public int? DeckMiet { get; set; }
        public decimal? Selbstbehalt { get; set; }
        public int? Berechnungsvorgabe { get; set; }
        public bool? DurchgehendVV { get; set; }
        /// <summary>
        /// byte.MaxValue caps VorschaedenAnzahl at 255 while the property stays int, so 256 fails
        /// with the same message as a negative value. AnzahlKinder uses the same cap.
        /// </summary>
        [Range(0, byte.MaxValue, ErrorMessage = "Vorschäden (5 Jahre) muss größer oder gleich 0 sein.")]
        public int? VorschaedenAnzahl { get; set; }
        /// <summary>
        /// The upper limit 9999999999 is a string parsed as decimal in invariant culture. It has
        /// ten nines, one digit more than the decimal limits in GVDto.
        /// </summary>
        [Range(typeof(decimal), "0", "9999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Vorschäden Höhe muss größer oder gleich 0 sein.")]
        public decimal? VorschaedenHoehe { get; set; }
        public int? BesondEinschl { get; set; }
        public decimal? THHunderasse { get; set; }
        public decimal? THMischlingsRasse { get; set; }
        public int? THKampfhund { get; set; }
        public int? THAnzahlHunde { get; set; }
        public decimal? THPferderasse { get; set; }
        public int? THAnzahlPferde { get; set; }
        public int? THReitverein { get; set; }
        public int? THKutsche { get; set; }
        public int? THAuslandMonat { get; set; }
        public string THLebensnummer { get; set; }
        public string THTiername { get; set; }
        public int? GewBaujahr { get; set; }
        public decimal? Jahresbruttomiete { get; set; }
        public int? ArtVermEinh { get; set; }
        public int? AnzVermEinh { get; set; }
        public int? MaklerTrf { get; set; }
        public DateTime? LastUpdate { get; set; }
        public int? ENebenber { get; set; }
        public int? ENebenberVerdienst { get; set; }
        public int? EGewaess { get; set; }
        public int? EGewaessVolumen { get; set; }
        public string Tarifauswahl { get; set; }
        public bool? EBeweglicheSachen { get; set; }
        public bool? EDiensthaftpflicht { get; set; }
        /// <summary>
        /// EDiensthaftpflichtPartner is a plain bool, unlike EDiensthaftpflicht, so it cannot hold
        /// an unset state and is false on a new instance.
        /// </summary>
        public bool EDiensthaftpflichtPartner { get; set; }
        public VorKuendigung? VorvertragGekuendigtDurch { get; set; }
        [Range(0, byte.MaxValue, ErrorMessage = "Kinderanzahl muss größer oder gleich 0 sein.")]
        public int? AnzahlKinder { get; set; }
        public bool? BeEntladeschaeden { get; set; }

        /// <summary>
        /// Each read runs MakeFake anew, with LastUpdate taken from DateTime.Now. The sample values
        /// lie inside every Range above, for example VorschaedenAnzahl 0 and DeckPers 1000000.
        /// </summary>
        public static PHDto Fake => VertragsDto.MakeFake<PHDto>(f => 
        {
            // Fakes.Id(5) is cast to long to fit PHID, whereas GUVDto and GVDto cast the same call
            // to int.
            f.PHID = (long)Fakes.Id(5);
            f.HPSparte = 1;
            f.MitPartner = 0;
            f.Anzahl = 2;
            f.LageTank = 1;
            f.VolumenTank = 1000;
            f.Bootsart = "Segelboot";
            f.SegelFlaeche = 50;
            f.MotorLeistung = 100;
            f.MotorkwPS = "PS";
            f.Pauschal = 1;
            f.DeckPers = 1000000;
            f.DeckSach = 500000;
            f.DeckVerm = 100000;
            f.DeckMiet = 10000;
            f.Selbstbehalt = 500m;
            f.Berechnungsvorgabe = 1;
            f.DurchgehendVV = true;
            f.VorschaedenAnzahl = 0;
            f.VorschaedenHoehe = 0m;
            f.BesondEinschl = 1;
            f.THHunderasse = 1;
            f.THMischlingsRasse = 1.5m;
            f.THKampfhund = 0;
            f.THAnzahlHunde = 1;
            f.THPferderasse = 1;
            f.THAnzahlPferde = 1;
            f.THReitverein = 0;
            f.THKutsche = 0;
            f.THAuslandMonat = 1;
            f.THLebensnummer = "1234567890";
            f.THTiername = "Bello";
            f.GewBaujahr = 1990;
            f.Jahresbruttomiete = 12000m;
            f.ArtVermEinh = 1;
            f.AnzVermEinh = 5;
            f.MaklerTrf = 1;
        
            f.LastUpdate = DateTime.Now;
            f.ENebenber = 0;
            f.ENebenberVerdienst = 0;
            f.EGewaess = 1;
            f.EGewaessVolumen = 1;
            f.Tarifauswahl = "Standard";
            f.EBeweglicheSachen = true;
            f.EDiensthaftpflicht = true;
            f.EDiensthaftpflichtPartner = true;
            f.VorvertragGekuendigtDurch = VorKuendigung.DurchVN;
            f.AnzahlKinder = 2;
            f.BeEntladeschaeden = true;
        });
    }
}
