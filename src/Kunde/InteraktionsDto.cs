/*
 * Records one customer contact: its date and kind, the staff member by name and numeric id, and a
 * description.
 */
using Alnolin.Agenta.Shared;

using System;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Kunde;
	public class InteraktionsDto : DetailDto
	{
		/// <summary>
		/// The lower bound rejects an unset DateTime, so Datum must always be filled.
		/// </summary>
		[Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Datum muss am oder nach dem 01.01.1753 liegen.")]
		public DateTime Datum { get; set; }
		[MaxLength(100)]
		public string? Art { get; set; }
		[MaxLength(200)]
		public string? Mitarbeiter { get; set; }
		public decimal MID { get; set; }

		[MaxLength(480)]
		public string? Beschreibung { get; set; }

		/// <summary>
		/// Fake shows the Mitarbeiter format: a full name followed by a number in parentheses.
		/// </summary>
		public static InteraktionsDto Fake =>
			new()
			{
				Art = "Kundenkontakt",
				Beschreibung = "Betriebsrentenstärkungsgesetz",
				Datum = Fakes.Dates.Recent,
				MID = Fakes.Id(7),
				Mitarbeiter = Fakes.Vollername + " (" + Fakes.Nummer(6) + ")",
			};
	}
