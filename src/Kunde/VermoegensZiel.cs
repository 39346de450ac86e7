/*
 * Holds one asset goal for a person: horizon, target date, opening and follow-on payments, a
 * recurring rate, loan details, a liquidity period and a payout mode. Money fields are bounded
 * from 0 to 999999999999, with the limits parsed in the invariant culture, and period counts from
 * 0 to 9999. The three dates use OptionalDate instead of a Range.
 */
using Alnolin.Agenta.Shared;

using System;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Kunde;
	public class VermoegensZiel
	{
		public decimal Person { get; set; }

		/// <summary>
		/// Anlagehorizont, like AusschuettungsModus, has no attribute, so any integer passes
		/// validation.
		/// </summary>
		public int Anlagehorizont { get; set; }
		/// <summary>
		/// Unlike the Range-checked dates elsewhere, these dates use OptionalDate, whose message
		/// treats an empty date as still open.
		/// </summary>
		[OptionalDate(ErrorMessage = "Zieldatum: leer bedeutet noch offen, sonst muss das Datum am oder nach dem 01.01.1753 liegen.")]
		public DateTime ZielDatum { get; set; }
		[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Beginnzahlung muss größer oder gleich 0 sein.")]
		public decimal BeginnZahlung { get; set; }
		[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Folgezahlung muss größer oder gleich 0 sein.")]
		public decimal FolgeZahlung { get; set; }
		[OptionalDate(ErrorMessage = "Folgezahlungsdatum: leer bedeutet noch offen, sonst muss das Datum am oder nach dem 01.01.1753 liegen.")]
		public DateTime FolgeZahlungsDatum { get; set; }
		[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Folgerate muss größer oder gleich 0 sein.")]
		public decimal FolgeRate { get; set; }
		[OptionalDate(ErrorMessage = "Folgeratenbeginn: leer bedeutet noch offen, sonst muss das Datum am oder nach dem 01.01.1753 liegen.")]
		public DateTime FolgeRatenBeginn { get; set; }
		[Range(0, 9999, ErrorMessage = "Folgeratendauer muss größer oder gleich 0 sein.")]
		public int FolgeRatenDauer { get; set; }
		[MaxLength(100)]
		public string? KreditArt { get; set; }
		[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Kreditbetrag muss größer oder gleich 0 sein.")]
		public decimal KreditBetrag { get; set; }
		[Range(0, 9999, ErrorMessage = "Kreditlaufzeit muss größer oder gleich 0 sein.")]
		public int KreditLaufzeit { get; set; }
		[Range(0, 9999, ErrorMessage = "Liquidierbarkeitsfrist muss größer oder gleich 0 sein.")]
		public int LiquidierbarkeitFrist { get; set; }
		public int AusschuettungsModus { get; set; }

		[MaxLength(480)]
		public string? Freitext { get; set; }
		/// <summary>
		/// The declared values are Ansparen 0, Mittelfristig 1, Langfristig 2 and Kurzfristig 3, so
		/// their order is the declaration order, not the duration order.
		/// </summary>
		public enum ZielArt
		{
			Ansparen,
			Mittelfristig,
			Langfristig,
			Kurzfristig
		}
	}
