/*
 * Provides DetailDto, a keyed base for detail records with string-check and date-text helpers, and
 * a plain id/name pair for hobbies.
 */
using BJ.Sys;
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Shared
{
	public abstract class DetailDto
	{
		/// <summary>
		/// Der Primärschlüssel des elementaren Datensatzes
		/// </summary>
		[Key]
		public decimal ID { get; set; }

		protected static bool AllSet(params string[] strings) => strings.All(s => !string.IsNullOrWhiteSpace(s));
		protected static bool OneSet(params string[] strings) => strings.Any(s => !string.IsNullOrWhiteSpace(s));
		protected static bool IsOld(DateTime d) => d < DateTime.Now.AddYears(-3);
		/// <summary>
		/// Incomplete entries get a fixed text. Dates more than three years before now show only
		/// the year; newer ones show day, month and two-digit year.
		/// </summary>
		protected static FormattableString BisString(bool ok, string s, DateTime d) => ok ? (IsOld(d) ? (FormattableString)$"{s} bis {d.Year}" : (FormattableString)$"{s} bis {d.ToString("dd.MM.yy")}") : (FormattableString)$"Unvollständiger Eintrag";
	}
	public class HobbyDto
	{
		public decimal Id { get; set; }
		public string Bezeichnung { get; set; }
	}
}
