/*
 * Defines the data exchanged for a GP record and converts its theme dictionary to and from JSON.
 * GPDto holds participants, themes, proposals and appointments. Its BeratungsThemen map is keyed
 * by ThemaDto objects, so it is written as an array of key/value pairs. BeratungsThemenConverter
 * reads that array back and relies on ThemaDto comparing by ID to reject duplicates. BilanzDto,
 * VorschlagsDto and TerminDto are plain holders, and each Fake property builds a new sample on
 * every read.
 */
using Alnolin.Agenta.Shared;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Alnolin.Agenta.GP;

/// <summary>
/// System.Text.Json cannot use object keys as JSON property names, so this converter maps the
/// dictionary to a list of key/value objects instead.
/// </summary>
public sealed class BeratungsThemenConverter : JsonConverter<Dictionary<ThemaDto, Beratungswuensche>>
{
  public override Dictionary<ThemaDto, Beratungswuensche>? Read(
    ref Utf8JsonReader reader,
    Type typeToConvert,
    JsonSerializerOptions options)
  {
    // An object token is accepted only when it is empty, which gives an empty dictionary; any
    // property inside it throws.
    if (reader.TokenType == JsonTokenType.StartObject)
    {
      hatObjectEnthalten(ref reader);
      return new();
    }

    var themen = new Dictionary<ThemaDto, Beratungswuensche>();

    // A null result from deserializing the list is treated as an empty list, giving an empty
    // dictionary.
    foreach (var paar in JsonSerializer.Deserialize<List<KeyValuePair<ThemaDto, Beratungswuensche>>>(ref reader, options) ?? new())
    {
      if (paar.Key is null)
        throw new JsonException("Ein Beratungsthema darf nicht leer sein.");

      // TryAdd uses ThemaDto equality, so two entries with the same ID but different names count
      // as duplicates; for example, two keys with ID 5 throw.
      if (!themen.TryAdd(paar.Key, paar.Value))
        throw new JsonException($"Das Beratungsthema {paar.Key.ID} ist doppelt enthalten.");
    }

    return themen;

    static void hatObjectEnthalten(ref Utf8JsonReader reader)
    {
      // ParseValue consumes the whole object and leaves the reader on its closing token, as a
      // converter must before returning.
      using var doc = JsonDocument.ParseValue(ref reader);
      var wurzel = doc.RootElement;

      if (wurzel.EnumerateObject().Any())
        throw new JsonException("Beratungsthemen müssen als Liste übertragen werden.");
    }
  }

  /// <summary>
  /// ToArray yields KeyValuePair items, each written as an object holding its key and value, which
  /// is the shape Read parses back.
  /// </summary>
  public override void Write(
    Utf8JsonWriter writer,
    Dictionary<ThemaDto, Beratungswuensche> value,
    JsonSerializerOptions options)
       => JsonSerializer.Serialize(writer, value.ToArray(), options);
}

public enum Beratungswuensche
{
  NichtGewuenscht,
  Gewunscht,
  Analyse
}

public class GPDto
{
  [ValidateChild]
  public Dictionary<byte, string> Teilnehmer { get; set; } = new();
  public int BeratungsID { get; set; }

  /// <summary>
  /// The attribute makes this property use the converter's list format instead of the default
  /// dictionary handling.
  /// </summary>
  [JsonConverter(typeof(BeratungsThemenConverter))]
  [ValidateChild]
  public Dictionary<ThemaDto, Beratungswuensche> BeratungsThemen { get; set; } = new();

  public string? VollerName { get; set; }

  [ValidateChild]
  public List<VorschlagsDto>? Vorschlaege { get; set; }
  public decimal KundenID { get; set; }

  [ValidateChild]
  public List<TerminDto>? Termine { get; set; }

  public string? Notizen { get; set; }
  public string? AufgabenFDL { get; set; }
  public string? AufgabenKunde { get; set; }
  public string? AufgabenAssistenz { get; set; }
  public string? AufgabenSpezialist { get; set; }

  public DateTime? Folgetermin { get; set; }

  public List<string>? BesondereOrte { get; set; }

  public static GPDto Fake => new GPDto
  {
    AufgabenAssistenz = "Testaufgabe Assistenz",
    AufgabenFDL = "Testaufgabe FDL",
    AufgabenKunde = "Testaufgabe Kunde",
    AufgabenSpezialist = "Testaufgabe Spezi",
    BeratungsID = (int)Fakes.Id(5),
    BesondereOrte = "Mond,Alpha Centauri".Split(',').ToList(),
    Folgetermin = Fakes.Dates.Soon,
    KundenID = Fakes.Id(7),
    Notizen = "Testnotizen",
    Teilnehmer = new()
    {
      { 1, "Max Mustermann" },
      { 2, "Erika Mustermann" },
    },
    Termine = new() { TerminDto.Fake, TerminDto.Fake, TerminDto.Fake },
    VollerName = Fakes.Vollername,
    Vorschlaege = new() { VorschlagsDto.Fake, VorschlagsDto.Fake },
  };
}

public class BilanzDto
{
  public string Bezeichnung { get; set; } = default!;
  public string Abkuerzung { get; set; } = default!;
  public int Status { get; set; }

  [ValidateChild]
  public List<ThemaDto> Themen { get; set; } = new();
}

public class ThemaDto : IEquatable<ThemaDto>
{
  public string Bezeichnung { get; set; } = default!;
  public int Art { get; set; }
  public string Abkuerzung { get; set; } = default!;
  public int Sparte { get; set; }
  public decimal ID { get; set; }

  /// <summary>
  /// Identity is the ID alone and the other fields are ignored; the converter's duplicate check and
  /// dictionary lookups depend on this.
  /// </summary>
  public bool Equals(ThemaDto? other)
  {
    return other != null && this.ID == other.ID;
  }

  public override bool Equals(object? obj) => Equals(obj as ThemaDto);
  /// <summary>
  /// The hash comes from ID only, consistent with Equals, so changing ID while an instance is a
  /// dictionary key makes it unfindable.
  /// </summary>
  public override int GetHashCode() => ID.GetHashCode();
}

public class VorschlagsDto
{
  public decimal ID { get; set; }
  public string Sparte { get; set; } = default!;
  public string VP { get; set; } = default!;
  public string Gesellschaft { get; set; } = default!;
  public decimal Beitrag { get; set; }
  public string Zahlweise { get; set; } = default!;
  public DateTime Beginn { get; set; }
  public DateTime Ende { get; set; }
  public static VorschlagsDto Fake => new()
  {
    Beginn = Fakes.Dates.Soon,
    Ende = Fakes.Dates.Later,
    Beitrag = 123.45m,
    Gesellschaft = "Pfefferminzia",
    ID = Fakes.Id(6),
    Sparte = "PH",
    VP = Fakes.Vollername,
    Zahlweise = "M",
  };
}

public class TerminDto
{
  public static string[] Anlassnamen =
  {
        "Analysegespräch",
        "Einkommensbilanz",
        "Folgeanalyse",
        "Gesundheitsbilanz",
        "Ruhestandsbilanz",
        "Servicetermin",
        "Sicherheitsbilanz",
        "Sonstiges",
        "Vermögensbilanz"
    };

  public int ID { get; set; }
  public string? Ort { get; set; }
  public DateTime Zeit { get; set; }
  public int Teilnehmer { get; set; }
  public decimal Berater { get; set; }
  public decimal? Beisitzer { get; set; }
  public string? Weitere { get; set; }
  public string? SMS { get; set; }
  public byte Kontaktart { get; set; }
  public byte Anlass { get; set; }
  public string? SonstigerAnlass { get; set; }

  public static TerminDto Fake => new()
  {
    Anlass = 2,
    Beisitzer = 3,
    Teilnehmer = 4,
    Berater = 5,
    ID = (int)Fakes.Id(5),
    Kontaktart = 2,
    Ort = Fakes.Ort,
    SMS = Fakes.Phone(true),
    SonstigerAnlass = "Sonstiger Testanlass",
    Weitere = "Testweitere",
    Zeit = Fakes.Dates.Recent
  };
}
