/*
 * Describes a business customer: company data, headcounts, collective-agreement flags and two
 * nested records, BAvDto and VODto. FirmenDto inherits the shared customer fields from KundenDto
 * and exposes its employee list as the base class's Personen. Validation rests on DataAnnotations
 * attributes, and decimal limits are parsed in the invariant culture so the bounds read the same
 * under any UI culture. Each Fake property returns a newly constructed sample on every access.
 */
using Alnolin.Agenta.Shared;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

using BJ.Collections;

namespace Alnolin.Agenta.Kunde;
public partial class FirmenDto : KundenDto
{
	/// <summary>
	/// Runs once before the type is first used and registers the Firmen entity type under the name
	/// Kunden.
	/// </summary>
	static FirmenDto() => EntityNames.Overwrite(EntityTypes.Firmen, "Kunden");

	public override EntityTypes Typ => EntityTypes.Firmen;

	public decimal Person { get; set; }
	/// <summary>
	/// Gewerbebilanztypen starts at 1, so a new FirmenDto has Branche 0, which matches no named
	/// member.
	/// </summary>
	public Gewerbebilanztypen Branche { get; set; }
	[MaxLength(200)]
	public string? Ansprechpartner { get; set; }
	[MaxLength(50)]
	public string? Taetigkeit { get; set; }

	public decimal? Rechtsform { get; set; }

	[Required(ErrorMessage = "Sie haben keinen Firmennamen eingetragen.")]
	[MaxLength(200)]
	public string Name { get; set; }

	[Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Mitarbeiteranzahl muss größer oder gleich 0 sein.")]
	public decimal AnzahlMitarbeiter { get; set; }
	public decimal Rabattverein { get; set; }
	[MaxLength(50)]
	public string? Absatzschwerpunkt { get; set; }
	[MaxLength(50)]
	public string? Dienstleistung { get; set; }
	[Range(0, 999999, ErrorMessage = "Freelanceranzahl muss größer oder gleich 0 sein.")]
	public int AnzahlFreelancer { get; set; }
	public bool Tarifgebunden { get; set; }
	public bool VermLeistungen { get; set; }
	[MaxLength(50)]
	public string? Tarifvertrag { get; set; }

	public bool BAvImUnternehmen { get; set; }

	/// <summary>
	/// BAV and VO have no initializer, so they are null on a new instance; Fake fills both.
	/// </summary>
	[ValidateChild]
	public BAvDto BAV { get; set; }
	[ValidateChild]
	public VODto VO { get; set; }

	/// <summary>
	/// Hidden from both JSON serializers so the employees are written once, under Mitarbeiter;
	/// Personen returns that same list.
	/// </summary>
	[Newtonsoft.Json.JsonIgnore]
	[System.Text.Json.Serialization.JsonIgnore]
	public override List<PersonenDto> Personen => Mitarbeiter;
	public List<PersonenDto> Mitarbeiter { get; set; } = new();

	public static FirmenDto Fake =>
		new()
		{
			Adresse = Alnolin.Agenta.Shared.Adresse.Fake,
			Ansprechpartner = "Ansprechpartner",
			AnzahlMitarbeiter = 99,
			Bemerkung = "Bemerkung",
			Herkunft = "Herkunft",
			Kennzeichen = "Kz",
			Kundenbetreuer = "Betreuer",
			KBID = Alnolin.Agenta.Shared.Fakes.Id(5),
			Id = Alnolin.Agenta.Shared.Fakes.Id(5),
			Mitarbeiter = new List<PersonenDto> { PersonenDto.Fake, PersonenDto.Fake, PersonenDto.Fake },
			Name = "Firmenname",
			Nummer = "12345",
			Status = "Status",
			Taetigkeit = "Tätigkeit",
			Absatzschwerpunkt = "Australien",
			Dienstleistung = "Versicherungen",
			Tarifvertrag = "Testtarifvertrag",
			BAV = BAvDto.Fake,
			VO = VODto.Fake,
		};

	/// <summary>
	/// Builds the marker with the prefix FIR and falls back to Nummer when Name is null at run
	/// time.
	/// </summary>
	public override string GetKz() => MakeKz("FIR", Id, Name ?? Nummer);

	public override string NeuName => "Neue Firma";

	/// <summary>
	/// Titles the info with the firm name, or an empty string; a missing or empty Kundenbetreuer or
	/// Status leaves just the label, e.g. "Status: ".
	/// </summary>
	protected internal override QuickInfo GetQuickInfo()
	{
		var info = new QuickInfo(Name ?? "");
		info.AddZeile("Kundenbetreuer: " + (!string.IsNullOrEmpty(Kundenbetreuer) ? Kundenbetreuer : string.Empty));
		info.AddZeile("Status: " + (!string.IsNullOrEmpty(Status) ? Status : string.Empty));
		return info;
	}

	public enum Gewerbebilanztypen
	{
		Dienstleistung = 1,
		Handwerk = 2,
		IT = 3,
		Produktion = 4,
		Handel = 5,
		RestaurantHotel = 6,
		Wohnungsverwalter = 7,
		WEG_ETG = 8
	}
}

public class BAvDto
{
	/// <summary>
	/// Checks that the value is a defined Durchfuehrungswege member; the default _363 (0) passes.
	/// </summary>
	[EnumDataType(typeof(Durchfuehrungswege))]
	public Durchfuehrungswege Durchfuehrungsweg { get; set; }
	public int Durchdringung { get; set; }
	/// <summary>
	/// A default DateTime (01.01.0001) lies below the lower bound, so each of the three ranged
	/// dates in BAvDto must be set explicitly; Fake sets all three.
	/// </summary>
	[Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Durchdringungsdatum muss am oder nach dem 01.01.1753 liegen.")]
	public DateTime DurchdringungDatum { get; set; }
	/// <summary>
	/// Only negative counts fail, because the upper bound is int.MaxValue.
	/// </summary>
	[Range(0, int.MaxValue, ErrorMessage = "Neuabschlüsse muss größer oder gleich 0 sein.")]
	public int NeuAbschluesse { get; set; }
	[Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Neuabschlussdatum muss am oder nach dem 01.01.1753 liegen.")]
	public DateTime NeuAbschluesseDatum { get; set; }
	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "BWS muss größer oder gleich 0 sein.")]
	public decimal BWS { get; set; }
	[MaxLength(150)]
	public string? Gesellschaften { get; set; }
	[MaxLength(150)]
	public string? Tarife { get; set; }
	[MaxLength(150)]
	public string? Tarifgruppen { get; set; }
	[Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Beratungsbeginn muss am oder nach dem 01.01.1753 liegen.")]
	public DateTime Beratungsbeginn { get; set; }
	public bool NeuerRahmenvertrag { get; set; }
	public Finanzierungen Finanzierung { get; set; }
	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "VL-Höhe muss größer oder gleich 0 sein.")]
	public decimal VLHoehe { get; set; }
	[MaxLength(480)]
	public string? VLBemerkung { get; set; }

	public static BAvDto Fake =>
		new()
		{
			Beratungsbeginn = Alnolin.Agenta.Shared.Fakes.Dates.Soon,
			BWS = 1234,
			Durchdringung = 6,
			DurchdringungDatum = Alnolin.Agenta.Shared.Fakes.Dates.Later,
			Gesellschaften = "Pfefferminzia",
			NeuAbschluesse = 3,
			NeuAbschluesseDatum = Alnolin.Agenta.Shared.Fakes.Dates.Later,
			Tarife = "Besttarif 2001",
			Tarifgruppen = "Gruppe1, Gruppe2",
			VLBemerkung = "TEST",
			VLHoehe = 78,
		};
	/// <summary>
	/// Leading underscores make the names that begin with a digit valid identifiers.
	/// </summary>
	public enum Durchfuehrungswege
	{
		_363,
		_40b,
		UKasse,
		Zusage
	}
	public enum Finanzierungen
	{
		AG,
		AN,
		gemischt
	}
}

public class VODto
{
	[MaxLength(100)]
	public string? Fuer { get; set; }
	public Existenzen Vorhanden { get; set; }
	[MaxLength(100)]
	public string? Fondswahl { get; set; }
	public bool Pflicht { get; set; }
	public bool Restkapitalisierung { get; set; }
	[MaxLength(100)]
	public string? Umgang40b { get; set; }
	public bool Portierung363 { get; set; }

	public static VODto Fake =>
		new()
		{
			Fondswahl = "Fonds 1, Fond 2",
			Fuer = "Max Mustermann",
			Umgang40b = "Alte Verträge auslaufen lassen",
		};
	/// <summary>
	/// The values start at 1, and Vorhanden has no enum check, so an unset value stays 0 and still
	/// passes validation.
	/// </summary>
	public enum Existenzen
	{
		Ja = 1,
		Nein = 2,
		Gewuenscht = 3
	}
}
