/*
 * Validates IBANs after removing whitespace and upper-casing them. It checks the layout, a
 * stricter length and digit rule for German IBANs, and the mod-97 check digits.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Alnolin.Agenta.Shared
{
	public sealed class IbanAttribute : ValidationAttribute
	{
		public IbanAttribute()
		{
			ErrorMessage = "Bitte eine gültige IBAN mit korrekter Prüfziffer angeben.";
		}

		public static string Normalize(string iban) => iban == null ? null
				: new string(iban.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();

		public override bool IsValid(object value)
		{
			var iban = Normalize((string)value);
			if (string.IsNullOrEmpty(iban))
				return true; // Required() übernimmt die Leerwert-Prüfung

			if (!Regex.IsMatch(iban, @"\A[A-Z]{2}[0-9]{2}[A-Z0-9]{11,30}\z"))
				return false;

			if (iban.StartsWith("DE") && (iban.Length != 22 || iban.Skip(4).Any(c => c < '0' || c > '9')))
				return false;

			// Mod-97-Prüfziffernverfahren
			var r = 0;
			// Moves the country code and check digits to the end, then folds each character into a
			// running remainder. Letters count as two digits from 10 to 35 (A=10), which keeps the
			// remainder below 97; a valid IBAN leaves a remainder of 1.
			var rearranged = iban[4..] + iban[..4];
			foreach (var c in rearranged)
				r = c <= '9'
					? (r * 10 + (c - '0')) % 97
					: (r * 100 + (c - 'A' + 10)) % 97;

			return r == 1;
		}
	}
}
