/*
 * Records here compare by their key fields only, so sets and dictionaries treat entries with equal
 * keys as one item. VertragsstatusDto maps between database status text and its enums and throws
 * InvalidCastException on anything it cannot map. ValidateChildAttribute walks a property's value
 * through dictionaries and lists, validates each element, and merges every failure into one result
 * whose messages carry the element's path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.Json.Serialization;
using System.Transactions;

namespace Alnolin.Agenta.Shared;

public class VerwandtDto: IEquatable<VerwandtDto?>
{
    /// <summary>
    /// The bounds are parsed as decimals independent of culture. A default VertragsID of 0 fails
    /// with the message, and the upper bound is int.MaxValue.
    /// </summary>
    [Range(typeof(decimal), "1", "2147483647", ParseLimitsInInvariantCulture = true, ErrorMessage = "Ein verwandter Vertrag muss angegeben werden.")]
    public decimal VertragsID { get; set; }
    [Required]
    public string Antragsnummer { get; set; } = null!;
    /// <summary>
    /// Required on a nullable DateTime fails only when Seit is null.
    /// </summary>
    [Required]
    public DateTime? Seit { get; set; }
    /// <summary>
    /// EnumDataType rejects byte values that are not declared members, such as (eVerwGrad)5.
    /// </summary>
    [EnumDataType(typeof(eVerwGrad))]
    public eVerwGrad VerwGrad { get; set; }

    public enum eVerwGrad: byte
    {
        None,
        BausteinVon
    }
    /// <summary>
    /// Identity is VertragsID alone, and GetHashCode hashes the same field. Two entries with the
    /// same ID but a different Antragsnummer or Seit are equal, so a HashSet keeps only the first.
    /// </summary>
    public bool Equals([NotNullWhen(true)] VerwandtDto? other) => other != null && VertragsID == other.VertragsID;
    public override bool Equals(object? obj) => obj is VerwandtDto dto ? Equals(dto) : false;
    public override int GetHashCode() => VertragsID.GetHashCode();

    public static VerwandtDto Fake => new()
    {
        VertragsID = 1.ToDecimal(),
        Antragsnummer = "123456",
        Seit = DateTime.Now,
        VerwGrad = eVerwGrad.None
    };
}

public class AvDto: IEquatable<AvDto?>
{
    /// <summary>
    /// The custom format "#" prints each ID as a whole number and prints nothing for 0.
    /// MitarbeiterID 2 with MandantenID 1 gives "2-1", and MandantenID 0 gives "2-".
    /// </summary>
    public string MiManID
        => $"{MitarbeiterID:#}-{MandantenID:#}";

    /// <summary>
    /// Both IDs must lie between 1 and int.MaxValue, so an unset 0 fails with its own message.
    /// </summary>
    [Range(typeof(decimal), "1", "2147483647", ParseLimitsInInvariantCulture = true, ErrorMessage = "Ein Mandant muss angegeben werden.")]
    public decimal MandantenID { get; set; }
    [Range(typeof(decimal), "1", "2147483647", ParseLimitsInInvariantCulture = true, ErrorMessage = "Ein Mitarbeiter muss angegeben werden.")]
    public decimal MitarbeiterID { get; set; }
    [Required]
    public string Bezeichnung { get; set; } = null!;
    [Required]
    public string Status { get; set; } = null!;
    /// <summary>
    /// Equality and hash use the same ID pair that MiManID shows; Bezeichnung and Status are
    /// ignored.
    /// </summary>
    public bool Equals(AvDto? other) => other != null && MitarbeiterID == other.MitarbeiterID && MandantenID == other.MandantenID;
    public override bool Equals(object? obj) => obj is AvDto dto ? Equals(dto) : false;
    public override int GetHashCode() => HashCode.Combine(MitarbeiterID, MandantenID);

    public static AvDto Fake => new()
    {
        MandantenID = 1.ToDecimal(),
        MitarbeiterID = 2.ToDecimal(),
        Bezeichnung = "Bezeichnung",
        Status = "Status"
    };
}

public class VertragsstatusDto: DetailDto, IEquatable<VertragsstatusDto?>
{
    /// <summary>
    /// The input is lower-cased and trimmed before matching, so " Vertrag " maps to
    /// Gruppen.Vertrag. Unknown text throws InvalidCastException naming the input, and a null
    /// string throws NullReferenceException before the switch.
    /// </summary>
    public static Gruppen ToGruppe(string strDb)
        => strDb.ToLowerInvariant().Trim() switch
        {
            "antrag" => Gruppen.Antrag,
            "beendet" => Gruppen.Beendet,
            "vertrag" => Gruppen.Vertrag,
            "vertragsende" => Gruppen.Vertragsende,
            "vorantrag" => Gruppen.Vorantrag,
            _ => throw new InvalidCastException($"{strDb} ist keine gültige Statusgruppe!")
        };

    /// <summary>
    /// Every one of the 19 members maps to its lower-case name, except the two BUE_ members, which
    /// map to "bü_abgelehnt" and "bü_beantragt". The discard arm is reached only by undefined
    /// numeric casts, and a new member needs an arm here and in ToVertragsstatus.
    /// </summary>
    public static string ToDbString(Vertragsstatus vs)
        => vs switch
        {
            Vertragsstatus.Annahme => "annahme",
            Vertragsstatus.Antrag => "antrag",
            Vertragsstatus.Policiert => "policiert",
            Vertragsstatus.Fremdvertrag => "fremdvertrag",
            Vertragsstatus.nzg => "nzg",
            Vertragsstatus.Ruhend => "ruhend",
            Vertragsstatus.Storniert => "storniert",
            Vertragsstatus.Verkauft => "verkauft",
            Vertragsstatus.Vertragsende => "vertragsende",
            Vertragsstatus.Beitragsfrei => "beitragsfrei",
            Vertragsstatus.Vertrag => "vertrag",
            Vertragsstatus.Abgegangen => "abgegangen",
            Vertragsstatus.Angebot => "angebot",
            Vertragsstatus.Berechnung => "berechnung",
            Vertragsstatus.Invitatio => "invitatio",
            Vertragsstatus.SpezialistenVorschlag => "spezialistenvorschlag",
            Vertragsstatus.Vorschlag => "vorschlag",
            Vertragsstatus.BUE_Abgelehnt => "bü_abgelehnt",
            Vertragsstatus.BUE_Beantragt => "bü_beantragt",
            _ => throw new InvalidCastException($"{vs} ist kein gültiger Vertragsstatus!")
        };

    /// <summary>
    /// Accepts the strings ToDbString produces in any casing and with surrounding spaces, so the
    /// two methods round-trip. "BÜ_Beantragt" also matches, because ToLowerInvariant lowers Ü.
    /// </summary>
    public static Vertragsstatus ToVertragsstatus(string strDb)
        => strDb.ToLowerInvariant().Trim() switch
        {
            "annahme" => Vertragsstatus.Annahme,
            "antrag" => Vertragsstatus.Antrag,
            "policiert" => Vertragsstatus.Policiert,
            "fremdvertrag" => Vertragsstatus.Fremdvertrag,
            "nzg" => Vertragsstatus.nzg,
            "ruhend" => Vertragsstatus.Ruhend,
            "storniert" => Vertragsstatus.Storniert,
            "verkauft" => Vertragsstatus.Verkauft,
            "vertragsende" => Vertragsstatus.Vertragsende,
            "beitragsfrei" => Vertragsstatus.Beitragsfrei,
            "vertrag" => Vertragsstatus.Vertrag,
            "abgegangen" => Vertragsstatus.Abgegangen,
            "angebot" => Vertragsstatus.Angebot,
            "berechnung" => Vertragsstatus.Berechnung,
            "invitatio" => Vertragsstatus.Invitatio,
            "spezialistenvorschlag" => Vertragsstatus.SpezialistenVorschlag,
            "vorschlag" => Vertragsstatus.Vorschlag,
            "bü_abgelehnt" => Vertragsstatus.BUE_Abgelehnt,
            "bü_beantragt" => Vertragsstatus.BUE_Beantragt,
            _ => throw new InvalidCastException($"{strDb} ist kein gültiger Vertragsstatus!")
        };

    public Vertragsstatus Art { get; set; }
    public Gruppen Gruppe { get; set; }
    /// <summary>
    /// Only Art and Gruppe count, and GetHashCode combines the same two. Members inherited from
    /// DetailDto take no part in equality.
    /// </summary>
    public bool Equals([NotNullWhen(true)] VertragsstatusDto? other)
        => other != null
        && Art == other.Art
        && Gruppe == other.Gruppe;
    public override bool Equals(object? obj)
        => obj is VertragsstatusDto dto
        && Equals(dto);
    public override int GetHashCode()
        => HashCode.Combine(Art, Gruppe);

    public static VertragsstatusDto Fake =>
        new()
        {
            Art = Vertragsstatus.Antrag,
            Gruppe = Gruppen.Antrag
        };

    /// <summary>
    /// Declaration order sets the numeric values. Abgegangen is 0, so a new VertragsstatusDto has
    /// Art Abgegangen and Gruppe Antrag.
    /// </summary>
    public enum Vertragsstatus
    {
        Abgegangen,
        Angebot,
        Annahme,
        Antrag,
        Beitragsfrei,
        Berechnung,
        Fremdvertrag,
        Invitatio,
        nzg,
        Policiert,
        Ruhend,
        SpezialistenVorschlag,
        Storniert,
        Verkauft,
        Vertrag,
        Vertragsende,
        Vorschlag,
        BUE_Abgelehnt,
        BUE_Beantragt
    }
    public enum Gruppen
    {
        Antrag,
        Beendet,
        Vertrag,
        Vertragsende,
        Vorantrag
    }
}

public class Ausgaben
{
    [Key]
    public int ID { get; set; }
    public decimal Kaltmiete { get; set; }
    public decimal Wasser { get; set; }
    public decimal Heizung { get; set; }
    public decimal Strom { get; set; }
    public decimal Neuanschaffung { get; set; }

    public decimal Nebenkosten { get; set; }
    public decimal TelefonFest { get; set; }
    public decimal TelefonMobil { get; set; }
    public decimal Internet { get; set; }
    public decimal Fernsehgebuehren { get; set; }
    public decimal PayTV { get; set; }
    public decimal Kabel { get; set; }
    public decimal NeuanschaffungTele { get; set; }
    public decimal EinkaeufeErnaehrung { get; set; }
    public decimal Shopping { get; set; }

    public decimal Restaurantbesuche { get; set; }
    public decimal Kultur { get; set; }
    public decimal Sport { get; set; }
    public decimal ReisenUndUrlaub { get; set; }
    public decimal Gesundheit { get; set; }
    public decimal Bildung { get; set; }
    public decimal Kinderbetreuung { get; set; }
    public decimal Kinderfreizeit { get; set; }
    public decimal Ausbildung { get; set; }
    public decimal Kraftstoff { get; set; }
    public decimal Zahlungsart { get; set; }
    public decimal Ruecklagen { get; set; }

    public decimal OeffentlicheVerkehrsmittel { get; set; }
    public decimal Finanzierung { get; set; }
    public decimal Sparvertraege { get; set; }
    public decimal VersicherungsSummen { get; set; }
    public decimal Unterhaltszahlungen { get; set; }

    public static Ausgaben Fake => new();
}

public class Einnahmen
{
    [Key]
    public int ID { get; set; }
    public decimal BruttoMonatlich { get; set; }
    public decimal NettoMonatlich { get; set; }
    public decimal Berechnungsgrundlage { get; set; }
    public decimal AnzahlGehaelter { get; set; }
    public decimal BruttoJaehrlich { get; set; }
    public decimal ZuVersteuerndesEinkommen { get; set; }
    public decimal Gehaltsfortzahlung { get; set; }
    public decimal SozVerspflichtigesEinkommen { get; set; }

    public static Einnahmen Fake => new();
}

public class Steuern
{
    [Key]
    public decimal ID { get; set; }
    public string? Steuernummer { get; set; }
    public int Steuerklasse { get; set; }
    public string? Steueridentifikationsnummer { get; set; }
    public string? Finanzamt { get; set; }
    public decimal Kinderfreibetrag { get; set; }
    public string? SteuerberaterName { get; set; }
    public string? SteuerberaterStrasse { get; set; }
    public string? SteuerberaterHausnummer { get; set; }
    public string? SteuerberaterPostleitzahl { get; set; }
    public string? SteuerberaterOrt { get; set; }
    public string? SteuerberaterTelefon { get; set; }
    public string? SteuerberaterHandy { get; set; }
    public string? SteuerberaterFax { get; set; }
    public string? SteuerberaterEMail { get; set; }
    public string? SteuerberaterWebsite { get; set; }

    public static Steuern Fake => new()
    {
        Steuernummer = "1234",
        Steuerklasse = 12345,
        Steueridentifikationsnummer = "123456",
        Finanzamt = "Schlecht",
        Kinderfreibetrag = 0,
        SteuerberaterName = "Name",
        SteuerberaterStrasse = "Straße",
        SteuerberaterHausnummer = "0",
        SteuerberaterPostleitzahl = "12345",
        SteuerberaterOrt = "Ort",
        SteuerberaterHandy = "Handy",
        SteuerberaterTelefon = "Telefon",
        SteuerberaterFax = "Fax",
        SteuerberaterEMail = "E-Mail",
        SteuerberaterWebsite = "Website"
    };
}

/// <summary>
/// Applies only to properties. It validates the elements inside the value, not the value's own
/// type.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class ValidateChildAttribute : ValidationAttribute
{
    /// <summary>
    /// A null property passes, leaving null checks to Required. Otherwise all element failures are
    /// joined by line breaks into one result whose member names are the distinct element paths.
    /// </summary>
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value == null)
            return ValidationResult.Success;

        var results = new List<ValidationResult>();
        // The property's MemberName seeds the path, so errors read like
        // "Ereignise[AuslaufendeLV][1]: ...".
        Validate(value, validationContext.MemberName, results);

        return results.Count == 0
            ? ValidationResult.Success
            : new ValidationResult(
                string.Join(Environment.NewLine, results.Select(r => r.ErrorMessage)),
                results.SelectMany(r => r.MemberNames).Distinct());
    }

    /// <summary>
    /// Dictionaries are checked before general enumerables. An IDictionary enumerates
    /// DictionaryEntry pairs, which would otherwise be indexed by position and validated as plain
    /// objects.
    /// </summary>
    private static void Validate(object? value, string path, List<ValidationResult> results)
    {
        if (value == null)
        {
            // A null element inside a collection is an error, unlike a null property, and is
            // reported under its own path.
            results.Add(new ValidationResult($"{path}: Ein Eintrag darf nicht leer sein.", new[] { path }));
            return;
        }
        if (value is System.Collections.IDictionary dict)
        {
            foreach (System.Collections.DictionaryEntry entry in dict)
                Validate(entry.Value, $"{path}[{entry.Key}]", results);
            return;
        }
        // string is excluded because it enumerates chars, each of which would otherwise be
        // validated. An empty collection adds nothing and passes.
        if (value is System.Collections.IEnumerable enumerable and not string)
        {
            var i = 0;
            foreach (var item in enumerable)
                Validate(item, $"{path}[{i++}]", results);
            return;
        }

        // A leaf gets its own ValidationContext, so attributes see the element and not the parent.
        // validateAllProperties runs every property attribute, including a nested ValidateChild,
        // which recurses through this attribute again.
        var itemResults = new List<ValidationResult>();
        Validator.TryValidateObject(value, new ValidationContext(value), itemResults, validateAllProperties: true);
        // Each message is prefixed with the path, and each member name becomes path.Member, for
        // example Ereignise[Serviceauftrag][0].Termin. DefaultIfEmpty makes a result without
        // member names still report the path.
        foreach (var r in itemResults)
            results.Add(new ValidationResult(
                $"{path}: {r.ErrorMessage}",
                r.MemberNames.DefaultIfEmpty("").Select(m => string.IsNullOrEmpty(m) ? path : $"{path}.{m}")));
    }
}
