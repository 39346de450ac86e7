/*
 * Round-trips contract and customer DTOs through System.Text.Json and Newtonsoft.Json to check
 * type preservation, property naming, defaults for missing fields and the list format used for
 * dictionaries. Mit builds the options that the polymorphic tests share: an optional naming
 * policy, an optional resolver and a PolymorphicObjectConverter keyed on "AgentaTyp". Each test
 * serializes, reads the text back and compares types, keys or selected fields rather than whole
 * objects.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Alnolin.Agenta.GP;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Vertrag;
using Newtonsoft.Json;
using JsonException = System.Text.Json.JsonException;
using JsonSerializer = System.Text.Json.JsonSerializer;

public class JsonTests
{
    /// <summary>
    /// T sets the base type the converter handles, so converters for VertragsDto and AgentaDto are
    /// separate instances. A null policy or resolver leaves the serializer default in place.
    /// </summary>
    static JsonSerializerOptions Mit<T>(JsonNamingPolicy? policy = null, IJsonTypeInfoResolver? resolver = null) where T : AgentaDto
        => new() { PropertyNamingPolicy = policy, TypeInfoResolver = resolver, Converters = { new PolymorphicObjectConverter<T>("AgentaTyp") } };

    [Fact]
    public void VertraegeUndKundenBehaltenIhrenTyp()
    {
        List<VertragsDto> vertraege = [KFZDto.Fake, FRVDto.Fake, EUVDto.Fake, VersorgungswerkDto.Fake];
        var json = JsonSerializer.Serialize(vertraege, Mit<VertragsDto>());
        // The discriminator is written as the first property of each object, under the given name,
        // and holds the concrete type's name.
        Assert.StartsWith("[{\"AgentaTyp\":\"KFZDto\"", json);
        var zurueck = JsonSerializer.Deserialize<List<VertragsDto>>(json, Mit<VertragsDto>())!;
        // Runtime types are compared element by element and in order, so any element that comes
        // back as a different type fails here.
        Assert.Equal(vertraege.Select(v => v.GetType()), zurueck.Select(v => v.GetType()));
        Assert.Equal(vertraege.Select(v => v.GetKz()), zurueck.Select(v => v.GetKz()));
        // Checks a value nested in the FRVDto's own list, which shows that subtype-specific data
        // survives and not only the type name.
        Assert.Equal(((FRVDto)vertraege[1]).FreieFonds[0].Anteil, ((FRVDto)zurueck[1]).FreieFonds[0].Anteil);

        var haushalt = HaushaltsDto.Fake();
        List<AgentaDto> gemischt = [haushalt, PersonenDto.Fake, FirmenDto.Fake, RLVDto.Fake];
        // The same round trip runs once with the default resolver and once with an explicit
        // DefaultJsonTypeInfoResolver, so the converter must work with either.
        foreach (var optionen in new[] { Mit<AgentaDto>(), Mit<AgentaDto>(resolver: new DefaultJsonTypeInfoResolver()) })
        {
            var liste = JsonSerializer.Deserialize<List<AgentaDto>>(JsonSerializer.Serialize(gemischt, optionen), optionen)!;
            Assert.Equal(gemischt.Select(v => v.GetType()), liste.Select(v => v.GetType()));
            var bewohner = ((HaushaltsDto)liste[0]).Bewohner;
            // Residents are compared as tuples of Vollername, Art and Geschlecht because they are
            // nested objects inside a polymorphic element.
            Assert.Equal(haushalt.Bewohner.Select(p => (p.Vollername, p.Art, p.Geschlecht)), bewohner.Select(p => (p.Vollername, p.Art, p.Geschlecht)));
            Assert.Equal(haushalt.Adresse.ToString(), ((HaushaltsDto)liste[0]).Adresse.ToString());
        }
    }

    [Fact]
    public void DiskriminatorFolgtDerNamenskonvention()
    {
        // CamelCase also renames the discriminator to "agentaTyp", while its value stays the exact
        // type name "BHDto".
        var optionen = Mit<VertragsDto>(JsonNamingPolicy.CamelCase);
        var json = JsonSerializer.Serialize<VertragsDto>(BHDto.Fake, optionen);
        Assert.StartsWith("{\"agentaTyp\":\"BHDto\"", json);
        Assert.IsType<BHDto>(JsonSerializer.Deserialize<VertragsDto>(json, optionen));
    }

    [Fact]
    public void AlteDatensaetzeErhaltenBUZAktiv()
    {
        var json = JsonSerializer.Serialize(FrvRvDto.Fake);
        // Ohne parses the serialized JSON, removes the named properties and returns the shortened
        // text. All stops at the first name that Remove cannot find, and then Ohne returns an
        // empty string.
        string Ohne(params string[] namen) => System.Text.Json.Nodes.JsonNode.Parse(json)!.AsObject() is var o && namen.All(o.Remove) ? o.ToJsonString() : "";

        // A record without BUZAktiv must read back as true in both serializers and also for RVDto.
        Assert.True(JsonSerializer.Deserialize<FrvRvDto>(Ohne("BUZAktiv"))!.BUZAktiv);
        Assert.True(JsonConvert.DeserializeObject<FrvRvDto>(Ohne("BUZAktiv"))!.BUZAktiv);
        Assert.True(JsonSerializer.Deserialize<RVDto>(Ohne("BUZAktiv"))!.BUZAktiv);

        // For FRVDto, removing BUZ as well gives BUZAktiv false, while BUZ itself is still created
        // as a non-null value.
        var ohneBeide = JsonSerializer.Deserialize<FRVDto>(Ohne("BUZAktiv", "BUZ"))!;
        Assert.False(ohneBeide.BUZAktiv);
        Assert.NotNull(ohneBeide.BUZ);
        ohneBeide = JsonConvert.DeserializeObject<FRVDto>(Ohne("BUZAktiv", "BUZ"))!;
        Assert.False(ohneBeide.BUZAktiv);
        Assert.NotNull(ohneBeide.BUZ);

        var aus = FrvRvDto.Fake;
        aus.BUZAktiv = false;
        // WhenWritingDefault and DefaultValueHandling.Ignore would normally omit a false bool. The
        // asserts require false to be written anyway, so that reading the text back gives false
        // rather than the missing-field default of true.
        var stj = JsonSerializer.Serialize(aus, new JsonSerializerOptions { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault });
        var nsj = JsonConvert.SerializeObject(aus, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
        Assert.Contains("\"BUZAktiv\":false", stj);
        Assert.Contains("\"BUZAktiv\":false", nsj);
        Assert.False(JsonSerializer.Deserialize<FrvRvDto>(stj)!.BUZAktiv);
        Assert.False(JsonConvert.DeserializeObject<FrvRvDto>(nsj)!.BUZAktiv);
    }

    [Fact]
    public void FeldnamenInBeidenSerialisierern()
    {
        foreach (VertragsDto fahrzeug in new VertragsDto[] { KFZDto.Fake, MODto.Fake })
        {
            // Each vehicle is serialized once by each library. "Typ" must appear exactly once with
            // "Limousine", and both libraries must map it back to Fahrzeugtyp.
            foreach (var json in new[] { JsonSerializer.Serialize(fahrzeug, fahrzeug.GetType()), JsonConvert.SerializeObject(fahrzeug) })
            {
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(json, "\"Typ\":"));
                Assert.Contains("\"Typ\":\"Limousine\"", json);
                // Casting to dynamic reads Fahrzeugtyp at run time, because Deserialize with a
                // runtime Type returns only object.
                var stj = (dynamic)JsonSerializer.Deserialize(json, fahrzeug.GetType())!;
                var nsj = (dynamic)JsonConvert.DeserializeObject(json, fahrzeug.GetType())!;
                Assert.Equal("Limousine", (string)stj.Fahrzeugtyp);
                Assert.Equal("Limousine", (string)nsj.Fahrzeugtyp);
            }
        }

        var werk = VersorgungswerkDto.Fake;
        // Distinct values show which property ends up under the single "Beitrag" key: 123 comes
        // back as VersorgungswerkBeitrag, and 45 stays in VertragsBeitrag.
        werk.Beitrag = 123;
        werk.VertragsBeitrag = 45;
        foreach (var json in new[] { JsonSerializer.Serialize(werk), JsonConvert.SerializeObject(werk) })
        {
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(json, "\"Beitrag\":"));
            foreach (var zurueck in new[] { JsonSerializer.Deserialize<VersorgungswerkDto>(json)!, JsonConvert.DeserializeObject<VersorgungswerkDto>(json)! })
            {
                Assert.Equal(123, zurueck.VersorgungswerkBeitrag);
                Assert.Equal(45, zurueck.VertragsBeitrag);
            }
        }
    }

    [Fact]
    public void BeratungsthemenAlsListe()
    {
        // ThemaDto keys are objects, so the map is expected as a JSON array of Key/Value pairs
        // instead of an object with string keys.
        var gp = new GPDto { BeratungsThemen = { [new ThemaDto { ID = 1, Bezeichnung = "Rente" }] = Beratungswuensche.Analyse, [new ThemaDto { ID = 2 }] = Beratungswuensche.Gewunscht } };
        var json = JsonSerializer.Serialize(gp);
        Assert.Contains("\"BeratungsThemen\":[{\"Key\":{", json);
        var zurueck = JsonSerializer.Deserialize<GPDto>(json)!.BeratungsThemen;
        // The lookup key has no Bezeichnung but still finds the entry, so keys match by ID.
        Assert.Equal(Beratungswuensche.Analyse, zurueck[new ThemaDto { ID = 1 }]);
        Assert.Equal("Rente", zurueck.Keys.First().Bezeichnung);
        Assert.Equal(2, zurueck.Count);

        // An empty JSON object is accepted as an empty map. An object with any member throws, and
        // a duplicate ID or a null key in the list is rejected with its own message.
        Assert.Empty(JsonSerializer.Deserialize<GPDto>("{\"BeratungsThemen\":{}}")!.BeratungsThemen);
        Assert.Equal("Beratungsthemen müssen als Liste übertragen werden.",
            Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<GPDto>("{\"BeratungsThemen\":{\"a\":1}}")).Message);
        Assert.Equal("Das Beratungsthema 3 ist doppelt enthalten.",
            Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<GPDto>("{\"BeratungsThemen\":[{\"Key\":{\"ID\":3},\"Value\":0},{\"Key\":{\"ID\":3},\"Value\":1}]}")).Message);
        Assert.Equal("Ein Beratungsthema darf nicht leer sein.",
            Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<GPDto>("{\"BeratungsThemen\":[{\"Key\":null,\"Value\":0}]}")).Message);
    }
}
