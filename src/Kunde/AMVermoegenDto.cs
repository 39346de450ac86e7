/*
 * Stores a customer's answers to asset-attitude questions as small integers, where 0 counts as
 * unanswered for the four range-checked answers.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Kunde
{
	public class AMVermoegenDto
	{
		public decimal ID { get; set; }
		/// <summary>Datenbank-Id des Kunden</summary>
		public int Person { get; set; }

		[Range(0, 4, ErrorMessage = "Stabilität: 0 bedeutet unbeantwortet, sonst sind 1 bis 4 erlaubt.")]
		public int Stabilitaet { get; set; }
		/// <summary>
		/// Ertraege through NeueSituationen carry no Range attribute, so validation accepts any
		/// integer for them.
		/// </summary>
		public int Ertraege { get; set; }
		public int Risiken { get; set; }
		public int Veraenderungen { get; set; }
		public int NeueSituationen { get; set; }
		/// <summary>
		/// A new instance starts with Einstellung 3, SchwankungenGering 2 and SchwankungenGross 1,
		/// so of the checked answers only Stabilitaet begins as unanswered.
		/// </summary>
		[Range(0, 4, ErrorMessage = "Einstellung: 0 bedeutet unbeantwortet, sonst sind 1 bis 4 erlaubt.")]
		public int Einstellung { get; set; } = 3;
		[Range(0, 4, ErrorMessage = "Schwankungen gering: 0 bedeutet unbeantwortet, sonst sind 1 bis 4 erlaubt.")]
		public int SchwankungenGering { get; set; } = 2;
		[Range(0, 4, ErrorMessage = "Schwankungen groß: 0 bedeutet unbeantwortet, sonst sind 1 bis 4 erlaubt.")]
		public int SchwankungenGross { get; set; } = 1;
	}
}
