// Beispiel: Quickinfos, Kennzeichen, Validierung und polymorphes JSON auf den Fake-Daten der Bibliothek.
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.Json;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Shared;
using Alnolin.Agenta.Vertrag;

// Sets German formatting for the culture-dependent dates and amounts that the quick-info lines
// print.
CultureInfo.CurrentCulture = new CultureInfo("de-DE");

List<VertragsDto> vertraege = [KFZDto.Fake, PHDto.Fake, KLVDto.Fake, VersorgungswerkDto.Fake];
// The generic argument widens the contract list to AgentaDto so that the household can be
// prepended and printed first.
foreach (AgentaDto dto in vertraege.Prepend<AgentaDto>(HaushaltsDto.Fake()))
{
    Console.WriteLine($"{dto.QuickInfo.Title}  [{dto.GetKz()}]");
    // SelectMany flattens the info blocks, so every line gets the same indent whichever block it
    // came from.
    foreach (var zeile in dto.QuickInfo.InfoBlocks.SelectMany(b => b))
        Console.WriteLine($"    {zeile}");
}

var fehlerhaft = KFZDto.Fake;
// An end date one day before the start gives the second validation pass an inverted period to
// report on.
fehlerhaft.EndeDatum = fehlerhaft.Beginndatum.AddDays(-1);
foreach (var (name, vertrag) in new[] { ("Gültiger Vertrag", KFZDto.Fake), ("Vertrag mit Fehler", fehlerhaft) })
{
    var fehler = new List<ValidationResult>();
    // validateAllProperties: true makes the validator check every property attribute, not only the
    // required ones.
    var gueltig = Validator.TryValidateObject(vertrag, new ValidationContext(vertrag), fehler, validateAllProperties: true);
    Console.WriteLine($"{name}: {(gueltig ? "gültig" : "ungültig")}");
    foreach (var f in fehler)
        Console.WriteLine($"    {f.ErrorMessage} ({string.Join(", ", f.MemberNames)})");
}

// The converter writes a "Vertragsart" discriminator for each element, so reading the list back
// restores each concrete subtype, as the last line prints.
var optionen = new JsonSerializerOptions { Converters = { new PolymorphicObjectConverter<VertragsDto>("Vertragsart") } };
var json = JsonSerializer.Serialize(vertraege, optionen);
var zurueck = JsonSerializer.Deserialize<List<VertragsDto>>(json, optionen)!;
Console.WriteLine($"JSON mit {json.Length} Zeichen zurückgelesen als: {string.Join(", ", zurueck.Select(v => v.GetType().Name))}");
