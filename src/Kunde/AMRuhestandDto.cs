/*
 * Holds one customer's retirement investment profile: a priority, an investment mentality, a
 * risk-class value, percentage weights for seven regions or themes, and a free remark. Each weight
 * is range-checked on its own, and Is100 tells whether the weights add up to exactly 100.
 */
using Alnolin.Agenta.Shared;

using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Kunde;
public class AMRuhestandDto
{
	/// <summary>Datenbank-Id der Datenzeile</summary>
	[Key]
	public decimal ID { get; set; }
	/// <summary>Datenbank-Id des Kunden</summary>
	public int Person { get; set; }
	public Prios Prioritaet { get; set; }
	public Anlagementalitaeten Anlagementalitaet { get; set; }

	[Range(0, 127, ErrorMessage = "Risikoklassen muss zwischen 0 und 127 liegen.")]
	public int Risikoklassen { get; set; }
	[Range(0, 100, ErrorMessage = "Weltweit muss zwischen 0 und 100 liegen.")]
	public int Weltweit { get; set; }
	[Range(0, 100, ErrorMessage = "Europa muss zwischen 0 und 100 liegen.")]
	public int Europa { get; set; }
	[Range(0, 100, ErrorMessage = "Asien muss zwischen 0 und 100 liegen.")]
	public int Asien { get; set; }
	[Range(0, 100, ErrorMessage = "Nordamerika muss zwischen 0 und 100 liegen.")]
	public int Nordamerika { get; set; }
	[Range(0, 100, ErrorMessage = "Nachhaltig muss zwischen 0 und 100 liegen.")]
	public int Nachhaltig { get; set; }
	[Range(0, 100, ErrorMessage = "Deutschland muss zwischen 0 und 100 liegen.")]
	public int Deutschland { get; set; }
	[Range(0, 100, ErrorMessage = "Emerging Markets muss zwischen 0 und 100 liegen.")]
	public int EmergingMarkets { get; set; }

	[MaxLength(480)]
	public string? Bemerkung { get; set; }

	/// <summary>
	/// Sums all seven weights, Nachhaltig included; for example 40+20+10+20+0+10+0 gives 100 and
	/// true. The per-field ranges alone allow any sum from 0 to 700, so only this check catches a
	/// wrong total.
	/// </summary>
	public bool Is100 => Weltweit + Europa + Asien + Nordamerika + Nachhaltig + Deutschland + EmergingMarkets == 100;
}
