/*
 * Holds nullable fields for one contract kind derived from VertragsDto, and the static Fake
 * property supplies a sample instance. Fake passes a filling lambda to VertragsDto.MakeFake, which
 * combines the inherited base setup with the field values set here. No validation attributes are
 * applied here, so every field accepts any value of its type, including null.
 */
using System;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography.X509Certificates;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag
{
    public class GRVDto:VertragsDto
    {
        public int? Art { get; set; }
        public DateTime? RADatumVon { get; set; }
        public DateTime? DatumBis { get; set; }
        public decimal? Rente { get; set; }
        public int? PersonArt { get; set; }
        public DateTime? LastUpdate { get; set; }
        public int? EUBUWartezeit { get; set; }
        public decimal? Steigerung { get; set; }
        public string Rentenart { get; set; }
        public decimal? RAEntgeltpunkte { get; set; }
        public DateTime? EinzahlungBis { get; set; }
        public string RABemerkung { get; set; }
        /// <summary>
        /// DatumVon and EinzahlungenBis are strings, unlike the DateTime fields next to them. The
        /// Fake fills them in day.month.year form such as 01.01.2022, and nothing here parses or
        /// checks that format.
        /// </summary>
        public string DatumVon { get; set; }
        public decimal? VolleErwerbsminderungsrente { get; set; }
        public decimal? HalbeErwerbsminderungsrente { get; set; }
        public decimal? RentenKuenftig { get; set; }
        public decimal? RentenErreicht { get; set; }
        public decimal? Rentenwert { get; set; }
        public decimal? Rentenanpasssungssatz1 { get; set; }
        public decimal? Rentenanpasssungsbetrag1 { get; set; }
        public decimal? Rentenanpasssungsbetrag2 { get; set; }
        public decimal? Rentenanpasssungssatz2 { get; set; }
        public decimal? Entgeltpunkte { get; set; }
        public decimal? KleineWitwenrente { get; set; }
        public decimal? GrosseWitwenrente { get; set; }
        public string EMBUWartezeiterfuellt { get; set; }
        public string EinzahlungenBis { get; set; }
        public decimal? Halbwaisenrente { get; set; }
        public decimal? Vollwaisenrente { get; set; }

        /// <summary>
        /// Fake is expression-bodied, so every read calls MakeFake again and builds a new object.
        /// Dates are taken from DateTime.Now at that moment, so two reads differ: RADatumVon lands
        /// one year before the read and DatumBis one year after it.
        /// </summary>
        public static GRVDto Fake => VertragsDto.MakeFake<GRVDto>( f =>
        {
            f.Art = 1;
            f.RADatumVon = DateTime.Now.AddDays(-365);
            f.DatumBis = DateTime.Now.AddDays(365);
            f.Rente = 1200.0m;
            f.PersonArt = 2;
            f.LastUpdate = DateTime.Now;
            // VNID is inherited from VertragsDto, and the Fakes.Id(5) result is assigned to it
            // without a cast.
            f.VNID = Fakes.Id(5);
            f.EUBUWartezeit = 3;
            f.Steigerung = 5.0m;
            f.Rentenart = "Altersrente";
            f.RAEntgeltpunkte = 0.75m;
            f.EinzahlungBis = DateTime.Now.AddYears(10);
            f.RABemerkung = "Hinweis zur Rente";
            f.DatumVon = "01.01.2022";
            f.VolleErwerbsminderungsrente = 1000.0m;
            f.HalbeErwerbsminderungsrente = 500.0m;
            f.RentenKuenftig = 1500.0m;
            f.RentenErreicht = 1300.0m;
            f.Rentenwert = 32.03m;
            f.Rentenanpasssungssatz1 = 2.0m;
            f.Rentenanpasssungsbetrag1 = 30.0m;
            f.Rentenanpasssungsbetrag2 = 25.0m;
            f.Rentenanpasssungssatz2 = 1.5m;
            f.Entgeltpunkte = 0.85m;
            f.KleineWitwenrente = 600.0m;
            f.GrosseWitwenrente = 900.0m;
            f.EMBUWartezeiterfuellt = "Ja";
            f.EinzahlungenBis = "01.01.2032";
            f.Halbwaisenrente = 350.0m;
            f.Vollwaisenrente = 500.0m;
        });
    }
}
