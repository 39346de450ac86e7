/*
 * Pins the keys, ordering, status texts and short display texts that entities build from their
 * fields. Each test sets only the fields a rule reads and compares the resulting string, number or
 * set against a literal, so every InlineData row or Equal works as a worked example of the rule.
 * KurztexteDerDetails sets German culture because the expected dates and decimals use German
 * formatting.
 */
using System.Data;
using System.Globalization;
using Alnolin.Agenta;
using Alnolin.Agenta.GP;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Vertrag;
using Status = Alnolin.Agenta.Shared.VertragsstatusDto.Vertragsstatus;

public class KeysAndTextsTests
{
    [Fact]
    public void KennzeichenJederEntitaet()
    {
        // A record without an Id gets "NEU" in the middle segment, and the Sparte fills the last
        // segment.
        Assert.Equal("VER_NEU_KFZ", new KFZDto { Sparte = "KFZ" }.GetKz());
        // Antragsnummer takes precedence over AV1 for the last segment. The next line falls back
        // to AV1 when no Antragsnummer is set.
        Assert.Equal("VER_42_A1", new VertragsDto { Id = 42, Antragsnummer = "A1", AV1 = "Max" }.GetKz());
        Assert.Equal("VER_42_Max", new VertragsDto { Id = 42, AV1 = "Max" }.GetKz());
        Assert.Equal("PER_7_Meier", new PersonenDto { Id = 7, Name = "Meier" }.GetKz());
        // Without an Id the middle segment is empty, which gives the double underscore. With no
        // Name set, the Art name fills the last slot.
        Assert.Equal("PER__Partner", new PersonenDto { Art = Personenarten.Partner }.GetKz());
        // Employee keys have four segments, with a literal X before the Nummer. A household with
        // only an Id also ends in X.
        Assert.Equal("MIT_12_X_4711", new MitarbeiterDto { Id = 12, Nummer = "4711" }.GetKz());
        Assert.Equal("PRD_5_KFZ", new ProduktDto { Id = 5, Sparte = "KFZ" }.GetKz());
        // An explicitly empty Nummer leaves the last segment empty. An unset Nummer, as in the
        // line above, falls back to the Sparte.
        Assert.Equal("PRD_5_", new ProduktDto { Id = 5, Nummer = "", Sparte = "KFZ" }.GetKz());
        // Prozente 12.6 appears rounded to 13 in the key.
        Assert.Equal("PRZ_3_13", new ProzenteDto { Id = 3, Prozente = 12.6m }.GetKz());
        // A company's Name is preferred, and without one the next line shows Nummer "9" being
        // used.
        Assert.Equal("FIR_5_Muster AG", new FirmenDto { Id = 5, Name = "Muster AG", Nummer = "9" }.GetKz());
        Assert.Equal("FIR_5_9", new FirmenDto { Id = 5, Nummer = "9" }.GetKz());
        Assert.Equal("HAU_5_X", new HaushaltsDto { Id = 5 }.GetKz());
    }

    [Fact]
    public void EntitaetsnamenUndReihenfolge()
    {
        // Entitaet groups types: BHDto counts as "Vertraege", and HaushaltsDto and FirmenDto both
        // count as "Kunden".
        Assert.Equal(["Vertraege", "Mitarbeiter", "Kunden", "Kunden", "Produkte", "Verteilungsprozente", "Person"],
            new AgentaDto[] { new BHDto(), new MitarbeiterDto(), new HaushaltsDto(), new FirmenDto(), new ProduktDto(), new ProzenteDto(), new PersonenDto() }.Select(e => e.Entitaet));

        var person = new PersonenDto { Id = 9 };
        // The entity is compared before the Id, so a person with Id 9 sorts before a contract with
        // Id 1. Two contracts compare by Id whatever their subtype: 2 sorts before 10, and 2
        // equals 2.
        Assert.True(person.CompareTo(new VertragsDto { Id = 1 }) < 0);
        Assert.True(new VertragsDto { Id = 2 }.CompareTo(new BHDto { Id = 10 }) < 0);
        Assert.Equal(0, new VertragsDto { Id = 2 }.CompareTo(new BHDto { Id = 2 }));
        // Any record sorts after null.
        Assert.True(person.CompareTo(null!) > 0);

        // Customers compare by Nummer, ignoring case, and a missing Nummer sorts first. A customer
        // still sorts before a contract.
        Assert.Equal(0, new HaushaltsDto { Nummer = "abc" }.CompareTo(new FirmenDto { Nummer = "ABC" }));
        Assert.True(new HaushaltsDto { Nummer = "a" }.CompareTo(new HaushaltsDto { Nummer = "B" }) < 0);
        Assert.True(new HaushaltsDto().CompareTo(new HaushaltsDto { Nummer = "1" }) < 0);
        Assert.True(new HaushaltsDto { Nummer = "1" }.CompareTo(new VertragsDto()) < 0);

        // IsSame requires both the same concrete type and the same Id.
        Assert.True(new BHDto { Id = 3 }.IsSame(new BHDto { Id = 3 }));
        Assert.False(new BHDto { Id = 3 }.IsSame(new KFZDto { Id = 3 }));
        Assert.False(new BHDto { Id = 3 }.IsSame(new BHDto { Id = 4 }));
    }

    [Fact]
    public void DatenbanktexteDesVertragsstatus()
    {
        // Every enum value must survive the round trip to text and back, also in upper case with
        // surrounding spaces, so parsing trims the text and ignores case.
        foreach (var status in Enum.GetValues<Status>())
        {
            Assert.Equal(status, VertragsstatusDto.ToVertragsstatus(VertragsstatusDto.ToDbString(status)));
            Assert.Equal(status, VertragsstatusDto.ToVertragsstatus($" {VertragsstatusDto.ToDbString(status).ToUpperInvariant()} "));
        }
        // Unknown text and an undefined value such as 99 throw InvalidCastException instead of
        // returning a default.
        Assert.Throws<InvalidCastException>(() => VertragsstatusDto.ToVertragsstatus("gekündigt"));
        Assert.Throws<InvalidCastException>(() => VertragsstatusDto.ToDbString((Status)99));
        Assert.Equal(VertragsstatusDto.Gruppen.Vorantrag, VertragsstatusDto.ToGruppe(" VorAntrag "));
        Assert.Throws<InvalidCastException>(() => VertragsstatusDto.ToGruppe("offen"));
    }

    /// <summary>
    /// The member name is accepted with spaces, hyphens or underscores and in any case. A number
    /// such as 3 maps to Master, and blank or unknown text gives null without throwing.
    /// </summary>
    [Theory]
    [InlineData("Nur AV", FormelDto.Verteilungsarten.Nur_AV)]
    [InlineData("nur-av", FormelDto.Verteilungsarten.Nur_AV)]
    [InlineData(" HK_FO ", FormelDto.Verteilungsarten.HK_FO)]
    [InlineData("3", FormelDto.Verteilungsarten.Master)]
    [InlineData(" ", null)]
    [InlineData("irgendwas", null)]
    public void Verteilungsarten(string text, FormelDto.Verteilungsarten? art)
    {
        Assert.Equal(art, FormelDto.ToVerteilungsart(text));
    }

    [Fact]
    public void PersonenEinesVertrags()
    {
        // V fills the same five person ids on any contract type, then lets each case set its
        // type-specific people.
        T V<T>(Action<T> setzen) where T : VertragsDto, new()
        {
            var v = new T { VNID = 1, VertraegeKID = 2, VN_KID = 3, AV1ID = 4, KBID = 1 };
            setzen(v);
            return v;
        }
        // The base contract yields six ids in field order, including a 0 in fifth place and a
        // second 1 at the end.
        Assert.Equal([1, 2, 3, 4, 0, 1], V<VertragsDto>(_ => { }).GetRelevantPersonIds());
        // Here BeguenstigtTod 1 repeats an id that is already listed and is expected not to appear
        // again; the same holds for VP 1 and BeguenstigtTod 5 on SGDto below.
        Assert.Equal([1, 2, 3, 4, 0, 9], V<FrvRvDto>(v => { v.VP = 9; v.BeguenstigtTod = 1; }).GetRelevantPersonIds());
        Assert.Equal([1, 2, 3, 4, 0], V<EUVDto>(_ => { }).GetRelevantPersonIds());
        Assert.Equal([1, 2, 3, 4, 0, 8], V<EUVDto>(v => v.Versperson = 8).GetRelevantPersonIds());
        Assert.Equal([1, 2, 3, 4, 0, 5], V<RLVDto>(v => v.VP = 5).GetRelevantPersonIds());
        // The linked-life VP comes before its VN, and a null BeguenstigtTod adds nothing.
        Assert.Equal([1, 2, 3, 4, 0, 5, 7, 6], V<RLVDto>(v => { v.VP = 5; v.VerbundeneLeben = new() { VN = 6, VP = 7, BeguenstigtTod = null }; }).GetRelevantPersonIds());
        Assert.Equal([1, 2, 3, 4, 0, 5, 6], V<SGDto>(v => { v.VP1 = 5; v.VerbundeneLeben = new() { VN = 6, VP = 1, BeguenstigtTod = 5 }; }).GetRelevantPersonIds());
        // URDto's VP is a decimal and is expected to be left out; only BeguenstigtID is added.
        Assert.Equal([1, 2, 3, 4, 0, 7], V<URDto>(v => { v.VP = 12.5m; v.BeguenstigtID = 7; }).GetRelevantPersonIds());
        Assert.Equal([1, 2, 3, 4, 0, 6], V<BVDto>(v => v.VPID = 6).GetRelevantPersonIds());
    }

    [Fact]
    public void KurztexteDerDetails()
    {
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        var heute = DateTime.Today;
        // ShortFormat joins Art and Nummer with ": ". A missing Art leaves only the separator,
        // while an Art such as "unbekannt" gives "unvollständiger Eintrag".
        Assert.Equal("Telefon: 0431 1", new Kommunikation { Art = "Telefon", Nummer = "0431 1" }.ShortFormat.ToString());
        Assert.Equal(": 0431 1", new Kommunikation { Nummer = "0431 1" }.ShortFormat.ToString());
        Assert.Equal("unvollständiger Eintrag", new Kommunikation { Art = "unbekannt", Nummer = "1" }.ShortFormat.ToString());
        // A blank Nummer counts as incomplete.
        Assert.False(new Kommunikation { Art = "Telefon", Nummer = " " }.IsVollstaendig);

        var bank = new BankDto { IBAN = "DE89370400440532013000", Bank = "Sparkasse" };
        // The BIC is appended in brackets only once it is set. An empty Bank name makes the whole
        // entry incomplete.
        Assert.Equal("DE89370400440532013000 bei der Sparkasse", bank.ShortFormat.ToString());
        bank.BIC = "NOLADE21KIE";
        Assert.Equal("DE89370400440532013000 bei der Sparkasse (NOLADE21KIE)", bank.ShortFormat.ToString());
        bank.Bank = "";
        Assert.Equal("unvollständiger Eintrag", bank.ShortFormat.ToString());

        // A Bis ten days ahead prints as dd.MM.yy, while one four years back prints only its year.
        // Without a Paragraph the text is the capitalized "Unvollständiger Eintrag".
        Assert.Equal($"§34d bis {heute.AddDays(10):dd.MM.yy}", new RegisterDto { Paragraph = "§34d", Bis = heute.AddDays(10) }.ShortFormat.ToString());
        Assert.Equal($"§34d bis {heute.Year - 4}", new RegisterDto { Paragraph = "§34d", Bis = heute.AddYears(-4) }.ShortFormat.ToString());
        Assert.Equal("Unvollständiger Eintrag", new RegisterDto { Bis = heute }.ShortFormat.ToString());
        Assert.Equal($"Stufe 2 bis {heute.Year - 5}", new StufenDto { Bezeichnung = "Stufe 2", Ende = heute.AddYears(-5) }.ShortFormat.ToString());

        // Zeit prints with a German decimal comma and an h suffix, followed by Art and the period.
        // The Fake is expected to be incomplete.
        Assert.Equal("3,5h 2 von 01.03.24 bis 02.03.24", new FehlzeitenDto { Zeit = 3.5m, Art = 2, Beginn = new(2024, 3, 1), Ende = new(2024, 3, 2) }.ShortFormat.ToString());
        Assert.Equal("Unvollständiger Eintrag", FehlzeitenDto.Fake.ShortFormat.ToString());
        Assert.Equal($"Kleinunternehmer seit {heute:dd.MM.yy}", new KleinunternehmerDto { IstKleinunternehmer = true, Seit = heute }.ShortFormat.ToString());
        // A false IstKleinunternehmer adds the prefix "Kein", and a Seit ten years back is
        // shortened to its year, as with RegisterDto.
        Assert.Equal($"Kein Kleinunternehmer seit {heute.Year - 10}", new KleinunternehmerDto { Seit = heute.AddYears(-10) }.ShortFormat.ToString());
        Assert.Equal("Art = Text", ZusatzDto.Fake.ShortFormat.ToString());
        Assert.Equal("Unvollständiger Eintrag", new ZusatzDto { Art = "Art", Text = " " }.ShortFormat.ToString());
    }

    [Fact]
    public void Adressen()
    {
        // ToString leaves out Landeskennzeichen and skips missing parts without extra spaces. A
        // Hausnummer without a Strasse is dropped, and an empty address gives "".
        Assert.Equal("Weg 1 24103 Kiel", new Adresse { Strasse = "Weg", Hausnummer = "1", Postleitzahl = "24103", Ort = "Kiel", Landeskennzeichen = "D" }.ToString());
        Assert.Equal("Weg Kiel", new Adresse { Strasse = "Weg", Ort = "Kiel" }.ToString());
        Assert.Equal("24103", new Adresse { Hausnummer = "1", Postleitzahl = "24103" }.ToString());
        Assert.Equal("", new Adresse().ToString());

        var tabelle = new DataTable();
        foreach (var spalte in new[] { "Strasse", "Hausnummer", "Landeskennzeichen", "Postleitzahl", "Ort" })
            tabelle.Columns.Add(spalte);
        // DBNull becomes an empty string. Once the Ort column is removed, the same row throws
        // ArgumentException.
        var adresse = Adresse.LoadFromDataRow(tabelle.Rows.Add("Weg", "1", DBNull.Value, "24103", "Kiel"));
        Assert.Equal(("Weg", "1", "", "24103", "Kiel"), (adresse.Strasse, adresse.Hausnummer, adresse.Landeskennzeichen, adresse.Postleitzahl, adresse.Ort));
        tabelle.Columns.Remove("Ort");
        Assert.Throws<ArgumentException>(() => Adresse.LoadFromDataRow(tabelle.Rows[0]));
    }

    [Fact]
    public void AnzeigenamenUndSchluessel()
    {
        // The full name is trimmed, so a blank surname or a missing first name leaves no stray
        // space.
        Assert.Equal(["Max Muster", "Max", "Muster", ""], new[] { ("Max", "Muster"), ("Max", " "), (null, "Muster"), (null, null) }
            .Select(n => new MitarbeiterLookupDto { Vorname = n.Item1, Name = n.Item2 }.VollerName));
        Assert.Equal("Max Muster (123)", new PersonenLookupDto { Vorname = "Max", Name = "Muster", KundenNummer = "123" }.NameUndNummer);
        Assert.Equal("Muster", new PersonenLookupDto { Name = "Muster" }.Vollername);
        // The Fake gives "2-1". With no values set, only the hyphen remains.
        Assert.Equal("2-1", AvDto.Fake.MiManID);
        Assert.Equal("-", new AvDto().MiManID);
        Assert.Equal("Haftpflicht Plus (12)", new ProduktDto { Langbezeichnung = "Haftpflicht", Tarif = "Plus", Nummer = "12" }.Beschriftung);
        // Is100 requires the five shares to add up to 100: 40 + 20 + 10 + 20 + 10.
        Assert.True(new AMRuhestandDto { Weltweit = 40, Europa = 20, Asien = 10, Nordamerika = 20, Deutschland = 10 }.Is100);
        Assert.False(new AMRuhestandDto { Weltweit = 40 }.Is100);

        // Equality uses only some fields: VerwandtDto compares by VertragsID, and AvDto by both
        // ids, where swapped ids differ and Status is ignored. ThemaDto matches by ID even when
        // Bezeichnung differs.
        Assert.Single(new HashSet<VerwandtDto> { new() { VertragsID = 1, Antragsnummer = "a" }, new() { VertragsID = 1, Antragsnummer = "b" } });
        Assert.Equal(2, new HashSet<AvDto> { new() { MitarbeiterID = 1, MandantenID = 2 }, new() { MitarbeiterID = 2, MandantenID = 1 }, new() { MitarbeiterID = 1, MandantenID = 2, Status = "x" } }.Count);
        Assert.Equal(2, new HashSet<VertragsstatusDto> { VertragsstatusDto.Fake, VertragsstatusDto.Fake, new() { Art = Status.Antrag, Gruppe = VertragsstatusDto.Gruppen.Vorantrag } }.Count);
        var themen = new Dictionary<ThemaDto, int> { [new() { ID = 1, Bezeichnung = "A" }] = 1 };
        Assert.Equal(1, themen[new ThemaDto { ID = 1, Bezeichnung = "B" }]);
        Assert.False(new ThemaDto { ID = 1 }.Equals(null));
    }
}
