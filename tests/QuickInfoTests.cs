/*
 * Checks the title and info lines that each entity builds for its QuickInfo. Zeilen flattens the
 * Title and all info blocks into one array, so each test compares the whole display as a sequence
 * of strings. Records without an Id show only a "new" title, and filled fakes show the lines each
 * type's selection rules choose.
 */
using System.Globalization;
using Alnolin.Agenta;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Vertrag;

public class QuickInfoTests
{
    static string[] Zeilen(AgentaDto dto) => [dto.QuickInfo.Title, .. dto.QuickInfo.InfoBlocks.SelectMany(b => b)];

    [Fact]
    public void NeueDatensaetzeZeigenIhrenNeuName()
    {
        Assert.Equal(["Neuer Vertrag KFZ"], Zeilen(new KFZDto { Sparte = "KFZ" }));
        // A blank Sparte is dropped without leaving a trailing space. A person with a Name but no
        // Id still gets only the new title.
        Assert.Equal(["Neuer Vertrag"], Zeilen(new VertragsDto { Sparte = " " }));
        Assert.Equal(["Neue Person"], Zeilen(new PersonenDto { Name = "Meier" }));
        Assert.Equal(["Neuer Haushalt"], Zeilen(new HaushaltsDto()));
        Assert.Equal(["Neuer Mitarbeiter"], Zeilen(new MitarbeiterDto()));
    }

    [Fact]
    public void VertragZeigtStatusDatenUndBeitrag()
    {
        // German culture gives the expected formats below, such as 1.234,50 € with a dot and a
        // comma.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        var v = VertragsDto.Fake;
        v.Beginndatum = new DateTime(2024, 3, 1);
        v.EndeDatum = new DateTime(2029, 2, 28);
        v.Beitrag = 1234.5m;
        v.Zahlweise = Zahlweisen.monatlich;
        // The first two lines come from the Fake's other fields. The period prints as dd.MM.yy,
        // and the monthly Zahlweise adds M after the amount.
        Assert.Equal(["Mus KGU", "Status: nzg", "01.03.24 - 28.02.29", "Beitrag: 1.234,50 € M"], Zeilen(v));
    }

    [Fact]
    public void PersonZeigtBevorzugtenKontakt()
    {
        Kommunikation K(string art, string nummer) => new() { Art = art, Nummer = nummer };
        var p = PersonenDto.Fake;
        p.Vorname = "Erika";
        p.Name = "Muster";
        // "Telefon privat" is chosen over the earlier "E-Mail geschäftlich" and the later filled
        // "Handy privat", and the blank Handy entry is skipped.
        p.Kommunikation = [K("E-Mail geschäftlich", "e@x.de"), K("Handy privat", " "), K("Telefon privat", "0431 1"), K("Handy privat", "0170 2")];
        Assert.Equal(["Erika Muster", "0431 1"], Zeilen(p));
        // Between two e-mails, the business one is chosen.
        p.Kommunikation = [K("E-Mail privat", "p@x.de"), K("E-Mail geschäftlich", "e@x.de")];
        // A Sterbedatum adds "Verstorben" as the last line. A list with only a Fax gives no
        // contact line at all.
        p.Sterbedatum = DateTime.Today;
        Assert.Equal(["Erika Muster", "e@x.de", "Verstorben"], Zeilen(p));
        p.Kommunikation = [K("Fax", "0431 3")];
        Assert.Equal(["Erika Muster", "Verstorben"], Zeilen(p));
    }

    [Fact]
    public void MitarbeiterZeigtAktuellenMandantUndStufe()
    {
        var heute = DateTime.Today;
        // M and S build periods relative to today, so the selection of current entries does not
        // depend on the day the test runs.
        MitarbeiterMandantenDto M(string name, int von, DateTime bis) => new() { MandantName = name, Eintritt = heute.AddDays(von), Austritt = bis };
        StufenDto S(string name, int von, int bis) => new() { Bezeichnung = name, Beginn = heute.AddDays(von), Ende = heute.AddDays(bis) };
        var m = MitarbeiterDto.Fake;
        m.Nummer = "4711";
        m.Kommunikation = [new Kommunikation { Art = "Handy geschäftlich", Nummer = "0170 1" }];
        // "Neu" and "Vorher" are both active today, and "Neu" wins with its later Eintritt even
        // though it ends today. Stufe B wins over Stufe A in the same way, and Stufe C has not
        // started yet.
        m.Mandanten = [M("Alt", -700, heute.AddDays(-300)), M("Neu", -30, heute), M("Vorher", -60, heute.AddYears(5))];
        m.Stufen = [S("Stufe A", -90, 90), S("Stufe B", -10, 0), S("Stufe C", 5, 90)];
        Assert.Equal(["Max Mustermann", "Nr. 4711, 0170 1", "Neu, Stufe B"], Zeilen(m));

        m.Stufen = [S("Stufe C", 5, 90)];
        Assert.Equal("Neu, ohne Stufe", Zeilen(m)[2]);
        // With only a past mandate the line reads "Ausgeschieden". With none, and a null
        // Kommunikation, the number line drops the phone and the third line reads "ohne Mandant".
        m.Mandanten = [M("Alt", -700, heute.AddDays(-300))];
        Assert.Equal("Ausgeschieden", Zeilen(m)[2]);
        m.Mandanten = [];
        m.Kommunikation = null!;
        Assert.Equal(["Max Mustermann", "Nr. 4711", "ohne Mandant"], Zeilen(m));
    }

    [Fact]
    public void ProdukteProzenteUndKunden()
    {
        var produkt = ProduktDto.Fake;
        produkt.Nummer = null;
        // A null Nummer still prints its label, with an empty value.
        Assert.Equal(["Lange Beispielbezeichnung", "Bezeichnung: Lange Beispielbezeichnung", "Tarif: Bsp-Tarif", "Nummer: "], Zeilen(produkt));

        var prozente = ProzenteDto.Fake;
        prozente.Id = 3;
        prozente.Mitarbeiter = 17;
        Assert.Equal(["EAP", "Mitarbeiter: 17", "Stufe: 0"], Zeilen(prozente));

        var firma = FirmenDto.Fake;
        firma.Status = null;
        // A null Status keeps its label, and a null Name gives an empty title instead of throwing.
        Assert.Equal(["Firmenname", "Kundenbetreuer: Betreuer", "Status: "], Zeilen(firma));
        firma.Name = null!;
        Assert.Equal("", firma.QuickInfo.Title);

        var haushalt = HaushaltsDto.Fake();
        var vorstand = haushalt.Bewohner[0];
        // Reversing the residents does not change the title, so the head is found by Art, not by
        // position. Once that resident is a Partner, the title falls to the first resident in the
        // list, and an empty list gives "Leerer Haushalt".
        haushalt.Bewohner.Reverse();
        Assert.Equal([vorstand.Vollername], Zeilen(haushalt));
        vorstand.Art = Personenarten.Partner;
        Assert.Equal($"{haushalt.Bewohner[0].Vorname} {haushalt.Bewohner[0].Name}", haushalt.QuickInfo.Title);
        haushalt.Bewohner = [];
        Assert.Equal("Leerer Haushalt", haushalt.QuickInfo.Title);
    }
}
