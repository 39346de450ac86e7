/*
 * Runs DataAnnotations validation through SampleDataTests.Fehler on customers, bank details and
 * fields where a year or date may stay open, and calls IbanAttribute directly. Each test breaks
 * one rule on an otherwise valid object and expects exactly the listed members or message.
 */
using Alnolin.Agenta.Kunde;
using static SampleDataTests;

public class RecordValidationTests
{
    [Fact]
    public void KundenMitFehlendenAngaben()
    {
        var haushalt = HaushaltsDto.Fake();
        haushalt.Adresse = new Adresse { Strasse = "Weg", Ort = "Kiel" };
        haushalt.KBID = 0;
        var fehler = Fehler(haushalt);
        // Errors from the nested address carry an "Adresse." prefix in their member names. Order
        // makes the check independent of validation order.
        Assert.Equal(["Adresse.Hausnummer", "Adresse.Postleitzahl", "KBID"], fehler.SelectMany(f => f.MemberNames).Order());
        // Joining the first two messages accepts the Hausnummer message in either position.
        Assert.Contains("Adresse: Bitte geben Sie eine Hausnummer an", fehler[0].ErrorMessage + fehler[1].ErrorMessage);
        Assert.Contains(fehler, f => f.ErrorMessage == "Es muss ein Betreuer gewählt werden.");

        var firma = FirmenDto.Fake;
        firma.Name = null!;
        Assert.Equal("Sie haben keinen Firmennamen eingetragen.", Assert.Single(Fehler(firma)).ErrorMessage);
    }

    [Fact]
    public void BankverbindungWirdNormalisiertUndGeprueft()
    {
        var bank = BankDto.Fake;
        // Setting the IBAN normalizes it at once: spaces are removed and letters upper-cased, as
        // the getter shows.
        bank.IBAN = " de89 3704 0044 0532 0130 00 ";
        Assert.Equal("DE89370400440532013000", bank.IBAN);
        Assert.Empty(Fehler(bank));
        // Changing only the check digits from 89 to 88 must fail the mod 97 check.
        bank.IBAN = "DE88370400440532013000";
        Assert.Equal("Bitte eine gültige IBAN mit korrekter Prüfziffer angeben.", Assert.Single(Fehler(bank)).ErrorMessage);
        bank.IBAN = "DE89370400440532013000";
        bank.BIC = "GENODEF1S11";
        Assert.Empty(Fehler(bank));
        // A digit in the BIC's country-code position fails the format rule.
        bank.BIC = "GENO1EF1S11";
        Assert.Equal("BIC muss folgenden Aufbau aufweisen: GENODEF1S11", Assert.Single(Fehler(bank)).ErrorMessage);
    }

    [Fact]
    public void OffeneJahreUndDaten()
    {
        // A year of 0 means open and passes, while 1500 is below the allowed minimum of 1753.
        Assert.Empty(Fehler(new Auszahlung { TilgungJahr = 0, WunschJahr = 2030 }));
        Assert.Equal("Wunschjahr: 0 bedeutet noch offen, sonst sind 1753 bis 9999 erlaubt.", Assert.Single(Fehler(new Auszahlung { WunschJahr = 1500 })).ErrorMessage);
        Assert.Single(Fehler(new WuenscheDto { KostenJahr = 1500 }));
        Assert.Single(Fehler(new Ruhestand { Jahr = 1500 }));
        // DateTime.MinValue counts as empty and passes, while 1 January 1500 fails.
        Assert.Empty(Fehler(new VermoegensZiel { ZielDatum = DateTime.MinValue, FolgeZahlungsDatum = DateTime.Today }));
        Assert.Equal("Zieldatum: leer bedeutet noch offen, sonst muss das Datum am oder nach dem 01.01.1753 liegen.",
            Assert.Single(Fehler(new VermoegensZiel { ZielDatum = new DateTime(1500, 1, 1) })).ErrorMessage);
    }

    /// <summary>
    /// Wrong check digits, a dropped digit, a letter in the numeric part and a missing country
    /// letter all fail. Empty and null count as valid.
    /// </summary>
    [Theory]
    [InlineData("DE89370400440532013000", true)]
    [InlineData("GB82WEST12345698765432", true)]
    [InlineData("NL91ABNA0417164300", true)]
    [InlineData("", true)]
    [InlineData(null, true)]
    [InlineData("DE89370400440532013001", false)]
    [InlineData("GB83WEST12345698765432", false)]
    [InlineData("DE8937040044053201300", false)]
    [InlineData("DE89A70400440532013000", false)]
    [InlineData("D89370400440532013000", false)]
    public void IbanPruefung(string? iban, bool gueltig)
    {
        Assert.Equal(gueltig, new IbanAttribute().IsValid(iban!));
    }

    [Fact]
    public void IbanNormalisierung()
    {
        // Normalize removes tabs as well as spaces and upper-cases letters, and it returns null
        // for null.
        Assert.Equal("DE893704", IbanAttribute.Normalize(" de89\t3704 "));
        Assert.Null(IbanAttribute.Normalize(null!));
    }
}
