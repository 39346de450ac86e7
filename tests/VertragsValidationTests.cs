/*
 * Tests contract validation through the statically imported Fehler helper, whose results are
 * checked by message and member names. Vertrag applies a delegate to a sample contract, so each
 * case changes only the fields under test. The other fields must then pass validation, and a
 * single expected error pins the rule down.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Vertrag;
using static SampleDataTests;

public class VertragsValidationTests
{
    static VertragsDto Vertrag(Action<VertragsDto> aendern)
    {
        // Fake is expected to be valid on its own, as the first test asserts, so any error comes
        // from the edit.
        var v = VertragsDto.Fake;
        aendern(v);
        return v;
    }

    [Fact]
    public void GueltigerVertragUndVertragMitFehlern()
    {
        Assert.Empty(Fehler(VertragsDto.Fake));
        var fehler = Fehler(Vertrag(v => { v.Sparte = " "; v.VNID = 0; }));
        Assert.Equal(["Sparte", "VNID"], fehler.SelectMany(f => f.MemberNames).Order());
    }

    [Fact]
    public void AV2IDUndVermittlerprozenteNurGemeinsam()
    {
        var fehler = Assert.Single(Fehler(Vertrag(v => v.AV2ID = null)));
        Assert.Equal("Die Eigenschaften 'Vermittlerprozente' und 'AV2ID' müssen entweder gemeinsam gesetzt oder gemeinsam nicht gesetzt sein.", fehler.ErrorMessage);
        Assert.Equal(["Vermittlerprozente", "AV2ID"], fehler.MemberNames);
        // AV2ID stays set here, so the one error comes from the percentage range and not from the
        // pairing rule.
        Assert.Single(Fehler(Vertrag(v => v.Vermittlerprozente = 101)));
        // A zero percentage counts as not set, so null AV2ID with 0 satisfies the pairing rule.
        Assert.Empty(Fehler(Vertrag(v => { v.AV2ID = null; v.Vermittlerprozente = 0; })));
        Assert.Empty(Fehler(Vertrag(v => v.Vermittlerprozente = 0)));
    }

    [Fact]
    public void EndeNichtVorBeginn()
    {
        var heute = DateTime.Today;
        var fehler = Assert.Single(Fehler(Vertrag(v => { v.Beginndatum = heute; v.EndeDatum = heute.AddDays(-1); })));
        Assert.Equal("Das Vertragsende darf nicht vor dem Vertragsbeginn liegen.", fehler.ErrorMessage);
        Assert.Equal(["Beginndatum", "EndeDatum"], fehler.MemberNames);
        // Ending at 01:00 while beginning at 20:00 the same day is accepted, so the ordering
        // compares at day granularity.
        Assert.Empty(Fehler(Vertrag(v => { v.Beginndatum = heute.AddHours(20); v.EndeDatum = heute.AddHours(1); })));
        // DateTime.MinValue is treated as an unset end date rather than one before the start.
        Assert.Empty(Fehler(Vertrag(v => { v.Beginndatum = heute; v.EndeDatum = DateTime.MinValue; })));
    }

    [Fact]
    public void AttributNurAufVertraegen()
    {
        var attribut = new VertragsValidationAttribute();
        // Applying the attribute to a non-contract object throws instead of returning a validation
        // error.
        Assert.Throws<ArgumentException>(() => attribut.GetValidationResult(PersonenDto.Fake, new ValidationContext(PersonenDto.Fake)));
    }

    [Theory]
    [InlineData(nameof(VertragsDto.VNID), "Ein Versicherungsnehmer muss angegeben werden.")]
    [InlineData(nameof(VertragsDto.AV1ID), "Ein Abschlussvermittler muss angegeben werden.")]
    [InlineData(nameof(VertragsDto.ProduktID), "Ein Produkt muss angegeben werden.")]
    [InlineData(nameof(VertragsDto.GesellschaftsId), "Eine Gesellschaft muss angegeben werden.")]
    public void PflichtIdsMitEigenerMeldung(string feld, string meldung)
    {
        // The properties are set via reflection to 0m, so they are decimal, and zero counts as
        // missing.
        var fehler = Assert.Single(Fehler(Vertrag(v => typeof(VertragsDto).GetProperty(feld)!.SetValue(v, 0m))));
        Assert.Equal(meldung, fehler.ErrorMessage);
        Assert.Equal([feld], fehler.MemberNames);
    }

    [Fact]
    public void VerwandteVertraegeMitPfad()
    {
        var v = Vertrag(v => v.VerwandtMit = [VerwandtDto.Fake, new VerwandtDto { Antragsnummer = "1", Seit = DateTime.Today }, null!]);
        var fehler = Assert.Single(Fehler(v));
        // The valid Fake at index 0 adds nothing, while errors for index 1 and the null at index 2
        // are merged into one result.
        Assert.Equal(["VerwandtMit[1].VertragsID", "VerwandtMit[2]"], fehler.MemberNames);
        Assert.Contains("VerwandtMit[1]: Ein verwandter Vertrag muss angegeben werden.", fehler.ErrorMessage);
        Assert.Contains("VerwandtMit[2]: Ein Eintrag darf nicht leer sein.", fehler.ErrorMessage);
    }

    [Fact]
    public void EigeneBereicheDerUntertypen()
    {
        var bh = BHDto.Fake;
        bh.Maximierung = -1;
        // -1 is the lower bound of the range and is itself allowed.
        Assert.Empty(Fehler(bh));
        bh.Maximierung = 5;
        Assert.Equal("Maximierung muss zwischen -1 und 4 liegen.", Assert.Single(Fehler(bh)).ErrorMessage);
        var z = ZinsprodukteDto.Fake;
        z.Spardauer = 0;
        Assert.Equal("Anspardauer muss größer als 0 sein.", Assert.Single(Fehler(z)).ErrorMessage);
        var ur = URDto.Fake;
        ur.SofortLst = 40000;
        Assert.Equal("Sofortleistungen müssen größer oder gleich 0 sein.", Assert.Single(Fehler(ur)).ErrorMessage);
    }
}
