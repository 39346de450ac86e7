/*
 * Defines detail records for addresses, communication numbers, bank accounts, risk data, BUZ
 * settings, VerbundeneLeben and fund shares. Validation rules and their German messages sit in
 * data-annotation attributes, so an annotation validator enforces them rather than the setters;
 * only IBAN normalizes its value on assignment. Kommunikation and BankDto pair an IsVollstaendig
 * check with a ShortFormat text. Every class offers a Fake instance with sample values, and
 * Adresse, Kommunikation and BankDto inherit the ID key from DetailDto.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using BJ.Sys;

namespace Alnolin.Agenta.Shared
{
	public class Adresse : DetailDto
	{
		/// <summary>
		/// Straße
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Bitte geben Sie eine Straße an")]
		[MaxLength(30, ErrorMessage = "Straße darf maximal 30 Zeichen lang sein.")]
		public string Strasse { get; set; }
		/// <summary>
		/// Hausnummer
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Bitte geben Sie eine Hausnummer an")]
		[MaxLength(8, ErrorMessage = "Hausnummer darf maximal 8 Zeichen lang sein.")]
		public string Hausnummer { get; set; }
		/// <summary>
		/// Landeskennzeichen nach DIN ISO 3166
		/// </summary>
		[MaxLength(3, ErrorMessage = "Landeskennzeichen darf maximal 3 Zeichen lang sein.")]
		public string Landeskennzeichen { get; set; }
		/// <summary>
		/// Postleitzahl
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Bitte geben Sie eine Postleitzahl an")]
		[MaxLength(6, ErrorMessage = "Postleitzahl darf maximal 6 Zeichen lang sein.")]
		public string Postleitzahl { get; set; }
		/// <summary>
		/// Ortsangabe
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Bitte geben Sie einen Ort an")]
		[MaxLength(30, ErrorMessage = "Ort darf maximal 30 Zeichen lang sein.")]
		public string Ort { get; set; }
		/// <summary>
		/// Reads the five columns by name. A DBNull cell becomes an empty string through ToString,
		/// and a missing column makes the DataRow indexer throw. ID is not read and stays 0.
		/// </summary>
		public static Adresse LoadFromDataRow(DataRow r) => new() { Hausnummer = r["Hausnummer"].ToString(), Landeskennzeichen = r["Landeskennzeichen"].ToString(), Strasse = r["Strasse"].ToString(), Postleitzahl = r["Postleitzahl"].ToString(), Ort = r["Ort"].ToString() };
		public override string ToString()
		{
			// Builds street and number first, then postcode and town. With Strasse "Weg",
			// Hausnummer "5", Postleitzahl "12345" and Ort "Ort" the result is "Weg 5 12345 Ort";
			// with only Strasse "Weg" and Ort "Ort" it is "Weg Ort". The final Trim drops the
			// leading space left when the street is empty.
			string ret = "";
			if (!string.IsNullOrWhiteSpace(Strasse))
				ret += string.IsNullOrWhiteSpace(Hausnummer) ? Strasse : Strasse + " " + Hausnummer;

			if (!string.IsNullOrWhiteSpace(Postleitzahl) && !string.IsNullOrWhiteSpace(Ort))
				ret = ret + " " + Postleitzahl + " " + Ort;
			else
			{
				if (!string.IsNullOrWhiteSpace(Ort))
					ret = ret + " " + Ort;
				if (!string.IsNullOrWhiteSpace(Postleitzahl))
					ret = ret + " " + Postleitzahl;
			}
			return ret.Trim();
		}
		public static Adresse Fake => new() { Strasse = "Strasse", Hausnummer = "12a", Landeskennzeichen = "D", Ort = "Ort", Postleitzahl = "12345" };
	}
	public class Kommunikation : DetailDto
	{
		[MaxLength(60)]
		[Required]
		/// <summary>
		/// Die Kommunikationsnummer
		/// </summary>
		public string Nummer { get; set; }
		/// <summary>
		/// Freie Bemerkung
		/// </summary>
		[MaxLength(240)]
		public string Bemerkung { get; set; }
		/// <summary>
		/// Wird dieser Eintrag als Haupteintrag geführt. Es kann default nur einer pro Kommnr pro Kunde geben der ein Haupteintrag ist.
		/// </summary>
		public bool Haupteintrag { get; set; }
		/// <summary>
		/// Für diese Kommunikationsnummer ist bekannt, dass als Kontaktart ein Newsletter vorliegt.
		/// </summary>
		public bool HasNewsletter { get; set; }
		/// <summary>
		/// Für diese Kommunikationsnummer ist bekannt, dass diese als geheimhaltungsbedürftig gilt.
		/// </summary>
		public bool HasVertraulich { get; set; }

		/// <summary>
		/// Art der Kommunikationsnummer wie "Telefon", "Fax", "Email", etc.
		/// </summary>
		public string Art { get; set; }
		public static Kommunikation Fake => new Kommunikation { Bemerkung = "Bemerkung", ID = Fakes.Id(5), Nummer = Fakes.Nummer(8), Art = "Telefon" };
		/// <summary>
		/// Art is compared case-sensitively against the literal "unbekannt", so a null or
		/// differently cased Art still counts as complete.
		/// </summary>
		public bool IsVollstaendig => !string.IsNullOrWhiteSpace(Nummer) && Art != "unbekannt";
		/// <summary>
		/// Returns a FormattableString, so the caller chooses the culture used for formatting.
		/// </summary>
		public FormattableString ShortFormat => IsVollstaendig ? (FormattableString)$"{Art}: {Nummer}" : (FormattableString)$"unvollständiger Eintrag";
	}
	public class BankDto : DetailDto
	{
		private string _iban = null;
		[Iban]
		[MaxLength(34, ErrorMessage = "IBAN darf maximal 34 Zeichen lang sein.")]
		[Required(AllowEmptyStrings = false, ErrorMessage = "Bitte geben Sie eine IBAN an")]
		public string IBAN
		{
			get => _iban;
			// The setter stores the value already normalized, so validation and ShortFormat see it
			// without whitespace and in upper case. For example, "de12 34" is stored as "DE1234".
			set => _iban = IbanAttribute.Normalize(value);
		}
		/// <summary>
		/// The pattern accepts four upper-case letters, two upper-case country letters, a location
		/// pair whose first character is not 0 or 1 and whose second is not O, and an optional
		/// three-character branch, so only 8 or 11 characters match. A null or empty BIC passes all
		/// three attributes, which leaves the BIC optional.
		/// </summary>
		[MaxLength(50, ErrorMessage = "BIC darf maximal 50 Zeichen lang sein.")]
		[MinLength(8, ErrorMessage = "BIC muss mindestens 8 Zeichen lang sein.")]
		[RegularExpression(@"^[A-Z]{4}[A-Z]{2}[2-9A-Za-z][A-Na-nP-Zp-z0-9](?:[A-Z0-9]{3})?$",
				ErrorMessage = "BIC muss folgenden Aufbau aufweisen: GENODEF1S11")]
		public string BIC { get; set; }
		[Required]
		public string Bank { get; set; }
		[MaxLength(50, ErrorMessage = "Inhaber darf maximal 50 Zeichen lang sein.")]
		public string Inhaber { get; set; }
		[MaxLength(80, ErrorMessage = "Verwendungszweck darf maximal 80 Zeichen lang sein.")]
		public string Verwendungszweck { get; set; }
		public decimal Freistellungsauftrag { get; set; }
		public string Kommentar { get; set; }
		public bool Hauptbankverbindung { get; set; }
		public static BankDto Fake => new BankDto { Bank = "Eine Bank", BIC = "ABCDEFGHIJK", IBAN = Fakes.Iban, Inhaber = "Max Mustermann", ID = Fakes.Id(5), Kommentar = "Die ist ein Kommentar", Verwendungszweck = "Beispielverwendungszweck" };
		/// <summary>
		/// Mirrors only the Required checks on IBAN and Bank; the IBAN checksum is left to
		/// IbanAttribute.
		/// </summary>
		public bool IsVollstaendig => !string.IsNullOrWhiteSpace(IBAN) && !string.IsNullOrWhiteSpace(Bank);
		/// <summary>
		/// The BIC is appended in brackets only when present, for example "DE1234 bei der Bank
		/// (ABCDEFGH)".
		/// </summary>
		public FormattableString ShortFormat => IsVollstaendig ? String.IsNullOrWhiteSpace(BIC) ? (FormattableString)$"{IBAN} bei der {Bank}" : (FormattableString)$"{IBAN} bei der {Bank} ({BIC})" : (FormattableString)$"unvollständiger Eintrag";
	}

	/// <summary>
	/// Groesse and Gewicht are nullable, so an unset value passes the 0 to 999 Range check, whose
	/// limits are parsed culture-independently.
	/// </summary>
	public class Risiken
	{
		/// <summary>
		/// Primärschlüssel
		/// </summary>
		[Key]
		public decimal Id { get; set; }
		/// <summary>
		/// Raucher flag
		/// </summary>
		public bool Raucher { get; set; }
		/// <summary>
		/// Motorradfahrer flag
		/// </summary>
		public bool Motorradfahrer { get; set; }
		/// <summary>
		/// größe als Gleitkommzahl
		/// </summary>
		[Range(typeof(decimal), "0", "999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Größe muss größer oder gleich 0 sein.")]
		public decimal? Groesse { get; set; }
		/// <summary>
		/// Gewicht als Gleitkommazahl
		/// </summary>
		[Range(typeof(decimal), "0", "999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Gewicht muss größer oder gleich 0 sein.")]
		public decimal? Gewicht { get; set; }
		public int? Hobby { get; set; }
		/// <summary>
		/// Liste der beruflichen Gefahren
		/// </summary>
		public int BeruflicheGefahren { get; set; }
		/// <summary>
		/// Gelegentlich gefährlich tätig?
		/// </summary>
		public bool? GGF { get; set; }
		/// <summary>
		/// Aufsichtsführend tätig?
		/// </summary>
		public bool? Aufsichtfuehrend { get; set; }
		/// <summary>
		/// Leitend tätig?
		/// </summary>
		public bool? LeitendTaetig { get; set; }
		/// <summary>
		/// Flag für weitere Fragen
		/// </summary>
		public bool Fragen { get; set; }
		/// <summary>
		/// Kirchensteuerpflichtig?
		/// </summary>
		public bool? Kirche { get; set; }
		/// <summary>
		/// Konfession, wenn Kirchensteuerpflichtig
		/// </summary>
		[MaxLength(150, ErrorMessage = "Konfession darf maximal 150 Zeichen lang sein.")]
		public string Konfession { get; set; }
		/// <summary>
		/// Freitextfeld wenn nicht gewerblicher Ausbildung (bei kaufm.,gew. oder kurzA)
		/// </summary>
		[MaxLength(150, ErrorMessage = "Erlernter Beruf darf maximal 150 Zeichen lang sein.")]
		public string ErlernterBeruf { get; set; }
		/// <summary>
		/// Art der Abgeschlossenen Ausbildung (default: nichtvorhanden)
		/// </summary>
		public AbgeschlosseneAusbildung AbgeschAusbildung { get; set; } = AbgeschlosseneAusbildung.nichtvorhanden;
		/// <summary>
		/// Art der Ausbildung (default: keine)
		/// </summary>
		public Ausbildungsart Ausbildung { get; set; } = Ausbildungsart.keine;
		/// <summary>
		/// Schulabschluss als enum
		/// </summary>
		public Schulabschluss Abschluss { get; set; }
		/// <summary>
		/// Sonstige Gefahren als Enum
		/// </summary>
		public SonstigeGefahren SonstGefahren { get; set; } = SonstigeGefahren.ohne;
		public DateTime Erfassungsdatum { get; set; }
		/// <summary>
		/// Fake builds a new instance on every access, so Erfassungsdatum takes the current time at
		/// each read.
		/// </summary>
		public static Risiken Fake => new Risiken
		{
			Id = decimal.One,
			Groesse = 179,
			Gewicht = 80,
			Konfession = "beispielhaft",
			ErlernterBeruf = "Beispielberuf",
			Erfassungsdatum = DateTime.Now
		};

		/// <summary>
		/// nichtvorhanden is the last member (value 5), not 0, so the property needs its explicit
		/// initializer. Without it, a new Risiken would read as kaufmaennisch.
		/// </summary>
		public enum AbgeschlosseneAusbildung
		{
			kaufmaennisch,
			gewerblich,
			kurzausbildung,
			berufsausbildung,
			andere,
			nichtvorhanden
		}
		/// <summary>
		/// keine is -1 and no member is 0, so default(Ausbildungsart) would be an undefined value;
		/// the initializer sets keine instead.
		/// </summary>
		public enum Ausbildungsart
		{
			keine = -1,
			kaufmaennisch = 1,
			gewerblich = 2,
			kurzausbildung = 3,
			berufsausbildung = 4,
			meister = 5,
			diplom = 6,
			vordiplom = 7,
			master = 8,
			bachelor = 9,
			staatsexamen = 10,
			sonstige = 11,
		}
		/// <summary>
		/// unbekannt is 0, so an Abschluss that was never set already reads as unbekannt without an
		/// initializer.
		/// </summary>
		public enum Schulabschluss
		{
			unbekannt = 0,
			hauptschule = 1,
			realschule = 2,
			fachhochschulreife = 3,
			abitur = 4
		}
		/// <summary>
		/// The values start at 1, so SonstGefahren relies on its initializer to avoid the undefined
		/// value 0.
		/// </summary>
		public enum SonstigeGefahren
		{
			ohne = 1,
			erhoehteberuflichegefahren = 2,
			erhoehtesonstigegefahren = 3,
			friedensmissionen = 4
		}
	}
	/// <summary>
	/// All inputs are nullable, so an empty BUZ can be told apart from one holding zero values.
	/// </summary>
	public class BUZ
	{

		public enum BUZBerechnungsvorgabe
		{
			OptimiertesBeitragsverhaeltnis = 1,
			BURenteEuroMtl = 2,
			BeitragsbefreiungBU = 3
		}

		public enum BUZUeberschuss
		{
			Bonusrente = 0,
			VerzFondsansammlung = 1,
			Optimiert = 2,
			Beitragsverrechnung = 3,
			Indexrente = 4,
		}

		public BUZBerechnungsvorgabe? Berechnungsvorgabe { get; set; }
		public BUZUeberschuss? Ueberschuss { get; set; }

		/// <summary>
		/// Accepts 0 through 32767 (short.MaxValue); null passes because RangeAttribute ignores
		/// null.
		/// </summary>
		[Range(0, short.MaxValue, ErrorMessage = "Rentensteigerung muss größer oder gleich 0 sein.")]
		public int? Rentensteigerung { get; set; }
		public decimal? Beitragsanteil { get; set; }
		public decimal? Rente { get; set; }
		public bool? DynHv { get; set; }
		public DateTime? Risikozeit { get; set; }
		public DateTime? Leistungszeit { get; set; }

		[Range(0, short.MaxValue, ErrorMessage = "Risikozuschlag muss größer oder gleich 0 sein.")]
		public int? Risikozuschlag { get; set; }

		[MaxLength(90, ErrorMessage = "Beruf darf maximal 90 Zeichen lang sein.")]
		public string Beruf { get; set; }

		[MaxLength(10, ErrorMessage = "Gruppe darf maximal 10 Zeichen lang sein.")]
		public string Gruppe { get; set; }
		public static BUZ Fake => new BUZ { Berechnungsvorgabe = BUZBerechnungsvorgabe.BURenteEuroMtl, Ueberschuss = BUZUeberschuss.Bonusrente, Rente = 0, Risikozeit = DateTime.Now, Rentensteigerung = 0, Beitragsanteil = 5, Leistungszeit = DateTime.Now, Beruf = "Beruf", Gruppe = "Gruppe" };

	}
	public class VerbundeneLeben
	{
		public decimal? VN { get; set; }
		public decimal? VP { get; set; }
		/// <summary>
		/// VPRisiken starts as an empty Risiken, so it is non-null on a fresh instance.
		/// </summary>
		[ValidateChild]
		public Risiken VPRisiken { get; set; } = new Risiken();
		public decimal? BeguenstigtTod { get; set; }
		public static VerbundeneLeben Fake => new VerbundeneLeben { VN = 1, VP = 2, VPRisiken = Risiken.Fake, BeguenstigtTod = 3 };
	}
	public class FLVZusaetze
	{
		/// <summary>
		/// The enum is backed by a byte. Wertsicherungsfonds takes the next value, 2, and no member
		/// is 0.
		/// </summary>
		public enum eFondsnutzung : byte
		{
			/// <summary>
			/// Fondsauswahl wurde im Antrag selbst vorgenommen
			/// </summary>
			FreieFonds = 1,
			/// <summary>
			/// Fondsauswahl wurde nach den Wertsicherungsbausteinen vorgenommen
			/// </summary>
			Wertsicherungsfonds
		}
		[Key]
		public int ID { get; set; }
		[MaxLength(12)]
		public string WKN_ISIN { get; set; }
		[MaxLength(50)]
		public string Wertpapiername { get; set; }
		/// <summary>
		/// Required on a nullable decimal makes a missing share fail validation, while 0 passes.
		/// </summary>
		[Required]
		public decimal? Anteil { get; set; }
		/// <summary>
		/// Rejects any byte value without a matching member, such as 0; the initializer keeps new
		/// instances on FreieFonds.
		/// </summary>
		[EnumDataType(typeof(eFondsnutzung))]
		public eFondsnutzung Fondsnutzung { get; set; } = eFondsnutzung.FreieFonds;
		public static FLVZusaetze Fake => new FLVZusaetze { ID = 1, WKN_ISIN = "123456789", Wertpapiername = "Wertpapiername", Anteil = 1, Fondsnutzung = eFondsnutzung.FreieFonds };
	}
}
