/*
 * Holds search data. SuchDto carries the criteria, all as text except the Gewerbe flag, and
 * ErgebnisDto holds one result row with typed dates and amounts.
 */
using BJ.Sys;

namespace Alnolin.Agenta.Vertragssuche
{
	/// <summary>
	/// Result dates use DateTime, so an unset date reads as DateTime.MinValue rather than null.
	/// </summary>
	public class ErgebnisDto
	{
		public string ANR { get; set; }
		public string VSNr { get; set; }
		public DateTime Antragsdatum { get; set; }
		public DateTime Beginn { get; set; }
		public DateTime Ende { get; set; }
		public string Status { get; set; }
		public string MNr { get; set; }
		public string AV1 { get; set; }
		public string AV2 { get; set; }
		public decimal Prozent { get; set; }
		public decimal Einheiten { get; set; }
		public decimal WS { get; set; }
		public decimal Beitrag { get; set; }
		public string ZW { get; set; }
		public string Name { get; set; }
		public string Vorname { get; set; }
		public string KNr { get; set; }
		public string GNr { get; set; }
		public string PNr { get; set; }
		public string Sparte { get; set; }
		public bool Gewerbe { get; set; }
		public string Produkt { get; set; }

		/// <summary>
		/// Builds a new sample on every access from the Fakes helpers plus fixed texts, so two
		/// reads return separate instances.
		/// </summary>
		public static ErgebnisDto Fake => new ErgebnisDto
		{
			ANR = Fakes.Nummer(8),
			Antragsdatum = Fakes.Dates.Recent,
			AV1 = Fakes.Vollername,
			AV2 = Fakes.Vollername,
			Beginn = Fakes.Dates.Soon,
			Beitrag = Fakes.Id(3),
			Einheiten = Fakes.Id(2),
			Ende = Fakes.Dates.Someday,
			Gewerbe = true,
			GNr = Fakes.Nummer(4),
			KNr = Fakes.Nummer(7),
			MNr = Fakes.Nummer(4),
			Name = Fakes.Nachname,
			PNr = Fakes.Nummer(5),
			Produkt = "Iphone",
			Prozent = Fakes.Id(2),
			Sparte = "PUV",
			Status = "Aktiv",
			Vorname = Fakes.Vorname,
			VSNr = Fakes.Nummer(11),
			WS = Fakes.Id(6),
			ZW = "M"
		};
	}

	/// <summary>
	/// Dates and Beitrag are strings here, so they hold the input text as entered; this class does
	/// no parsing or range checking.
	/// </summary>
	public class SuchDto
	{
		public string ANR { get; set; }
		public string PNr { get; set; }
		public string Status { get; set; }
		public string Beitrag { get; set; }
		public string Sparte { get; set; }
		public string ProdNr { get; set; }
		public string Antragsdatum { get; set; }
		public string Beginndatum { get; set; }
		/// <summary>
		/// Gewerbe is a plain bool, so unlike the string fields it cannot express an unset
		/// criterion: false cannot be told apart from not given.
		/// </summary>
		public bool Gewerbe { get; set; }
		public string KNr { get; set; }
		public string Betreuer { get; set; }
		public string VNr { get; set; }
		public string V2 { get; set; }
		public string MNr { get; set; }
		public string GNr { get; set; }
		public string AgenturNr { get; set; }
		public string Bemerkung { get; set; }
		public string Kennzeichen { get; set; }
	}
}
