/*
 * Finds every type in the library assembly that exposes a public static Fake, reads it by
 * reflection whether it is a property, a field or a method, and validates the result. Fehler runs
 * DataAnnotations validation over all properties and is shared with RecordValidationTests through
 * a static import.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Vertrag;

// EntityNames is one shared dictionary that the static constructors fill, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SampleDataTests
{
    /// <summary>
    /// The assembly's types are read once and reused by all tests.
    /// </summary>
    static readonly Type[] Typen = typeof(AgentaDto).Assembly.GetTypes();

    /// <summary>
    /// FlattenHierarchy lets a subclass pick up an inherited Fake. The first match decides, and a
    /// member of any other kind yields null.
    /// </summary>
    static object? Fake(Type t) => t.GetMember("Fake", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).FirstOrDefault() switch
    {
        PropertyInfo p => p.GetValue(null),
        FieldInfo f => f.GetValue(null),
        MethodInfo m => m.Invoke(null, null),
        _ => null,
    };

    internal static List<ValidationResult> Fehler(object o)
    {
        var fehler = new List<ValidationResult>();
        // The bool result is ignored: the list alone decides, and an empty list means valid.
        Validator.TryValidateObject(o, new ValidationContext(o), fehler, validateAllProperties: true);
        return fehler;
    }

    [Fact]
    public void JederVertragsFakeIstGueltig()
    {
        var vertraege = Typen.Where(t => t.IsSubclassOf(typeof(VertragsDto))).ToList();
        // The test fails if the reflection scan finds 50 or fewer contract subclasses.
        Assert.True(vertraege.Count > 50);
        // Append adds the base VertragsDto, which IsSubclassOf leaves out.
        foreach (var t in vertraege.Append(typeof(VertragsDto)))
        {
            var fake = Assert.IsAssignableFrom<VertragsDto>(Fake(t));
            // The failure message names the type and lists every error message.
            Assert.True(Fehler(fake).Count == 0, $"{t.Name}: {string.Join("; ", Fehler(fake).Select(f => f.ErrorMessage))}");
            Assert.False(fake.IsNew);
            Assert.False(string.IsNullOrWhiteSpace(fake.Sparte));
        }
    }

    [Fact]
    public void JederFakeIstGefuelltUndGueltig()
    {
        var mitFake = Typen.Where(t => !t.IsAbstract && t.GetMember("Fake", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).Length > 0).ToList();
        // HaushaltsDto has to be found even though its Fake is a method, as the Fake() call below
        // shows.
        Assert.Contains(typeof(HaushaltsDto), mitFake);
        foreach (var t in mitFake)
        {
            var fake = Fake(t);
            Assert.NotNull(fake);
            Assert.True(Fehler(fake).Count == 0, $"{t.Name}: {string.Join("; ", Fehler(fake).Select(f => f.ErrorMessage))}");
        }
        Assert.Equal(4, HaushaltsDto.Fake().Bewohner.Count);
        Assert.Equal(3, FirmenDto.Fake.Mitarbeiter.Count);
        Assert.True(new IbanAttribute().IsValid(BankDto.Fake.IBAN));
    }

    [Fact]
    public void FakeVertragFolgtDerZeitordnung()
    {
        var v = VertragsDto.Fake;
        // The Fake's dates must follow the order Antragsdatum < Beginndatum < today < EndeDatum <
        // Umstellung.
        Assert.True(v.Antragsdatum < v.Beginndatum && v.Beginndatum < DateTime.Today && DateTime.Today < v.EndeDatum);
        Assert.True(v.EndeDatum < v.Umstellung);
        Assert.Equal("VM", VMDto.Fake.Sparte);
        Assert.Equal("VGV", VGVDto.Fake.Sparte);
    }
}
