using BJ;
using BJ.Chronos;
using BJ.Collections;
using BJ5.Types;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta;

public class MitarbeiterDto : AgentaDto, IPerson
{
    static MitarbeiterDto()
    {
        // Runs once per type, before first use, so this entity type gets its display name.
        IDictionaryEx.Overwrite(EntityNames, EntityTypes.Mitarbeiter, "Mitarbeiter");
    }

    public override EntityTypes Typ => EntityTypes.Mitarbeiter;
    public override decimal EntitaetsId => Id;

    #region FAKE

    public static MitarbeiterDto Fake => new()
    {
        Adresse = Adresse.Fake,
        Bemerkung = "Beispielbemerkung",
        Beruf = "Beispielberuf",
        Bueros = [BueroDetDto.Fake, BueroDetDto.Fake],
        DatevNr = Fakes.Nummer(5),
        Direktvertraege = [DirektvertragsDto.Fake, DirektvertragsDto.Fake],
        Fehlzeiten = [FehlzeitenDto.Fake, FehlzeitenDto.Fake],
        Geburtsdatum = DateTime.Now,
        Geburtsort = "Beipielort",
        Geschlecht = 'M',
        Id = Fakes.Id(5),
        Kleinunternehmer = [KleinunternehmerDto.Fake, KleinunternehmerDto.Fake],
        Kommunikation = [Kommunikation.Fake, Kommunikation.Fake],
        Konten = [BankDto.Fake, BankDto.Fake],
        Mandanten = [MitarbeiterMandantenDto.Fake, MitarbeiterMandantenDto.Fake],
        Name = "Mustermann",
        Nummer = Fakes.Nummer(5),
        Register = [RegisterDto.Fake, RegisterDto.Fake, RegisterDto.Fake],
        Stufen = [StufenDto.Fake, StufenDto.Fake, StufenDto.Fake],
        TeatigSeit = DateTime.Now,
        Titel = "King",
        Vorgesetzte = [VorgesetztenDto.Fake, VorgesetztenDto.Fake, VorgesetztenDto.Fake],
        Vorname = "Max",
        VSHBeitrag = 123,
        VSHHoehe = 12345678,
        Zufuehrer = [ZufuehrerDto.Fake, ZufuehrerDto.Fake],
        Zusaetze = [ZusatzDto.Fake, ZusatzDto.Fake],
        Zusatz = "Beispielzusatz",
    };

    #endregion FAKE
    public override string GetKz()
    {
        // Key built from the "MIT" prefix, Id, Name and Nummer.
        return MakeKz("MIT", Id, Name, Nummer);
    }

    public override string NeuName => "Neuer Mitarbeiter";
    protected internal override QuickInfo GetQuickInfo()
    {
        QuickInfo info = new(this.Vollername());
        string? Mandanten = GetTxtMasseur(), Titel = GetTxtTitel(), Telefon = GetTelefon();
        // Without a contact the line is just "Nr. 123"; with one it becomes "Nr. 123, 0171…".
        info.AddZeile($"{(Telefon != null ? $"Nr. {Nummer}, {Telefon}" : $"Nr. {Nummer}")}");
        info.AddZeile($"{Mandanten}{(Titel != null ? $", {Titel}" : "")}");
        return info;
    }

    string GetTxtMasseur()
    {
        if (this.Mandanten == null || !this.Mandanten.Any())
            return "ohne Mandant";

        // Fires when no assignment's Eintritt–Austritt span contains now, including when every
        // assignment is in the past or the future.
        if (!this.Mandanten.Any(x => new Zeitraum(x.Eintritt, x.Austritt).Contains(DateTime.Now)))
            return "Ausgeschieden";

        // Takes the assignment with the latest Eintritt, not necessarily the one whose span
        // contains now.
        var mandant = this.Mandanten
                          .OrderBy(x => x.Eintritt)
                          .Last();

        return mandant.MandantName ?? "No Name Mandant";
    }

    string? GetTxtTitel()
    {
        // A person with no current assignment gets no grade text, so the second quick-info line
        // shows only the assignment status.
        if (this.Mandanten == null || !this.Mandanten.Any(x => new Zeitraum(x.Eintritt, x.Austritt).Contains(DateTime.Now)))
            return null;

        if (this.Stufen == null || !this.Stufen.Any(x => new Zeitraum(x.Beginn, x.Ende).Contains(DateTime.Now)))
            return "ohne Stufe";

        // Picks the grade with the latest Beginn once any grade is current; Bezeichnung may be
        // null, which then leaves out the grade.
        var titel = this.Stufen
                        .OrderBy(x => x.Beginn)
                        .Last();

        return titel.Bezeichnung;
    }

    string? GetTelefon()
    {
        if (this.Kommunikation == null || !this.Kommunikation.Any())
            return null;

        // Order of preference: business mobile before landlines, every phone before any e-mail,
        // private last; the first entry with a non-blank Nummer wins.
        foreach (string Art in "Handy geschäftlich,Handy gemeinschaftlich,Telefon geschäftlich,Telefon gemeinschaftlich,Handy privat,Telefon privat,E-Mail geschäftlich,E-Mail gemeinschaftlich,E-Mail privat".Split(','))
        {
            // Only the first entry of each Art is checked, so a blank first entry hides later ones
            // of the same Art.
            var kommunikation = this.Kommunikation.FirstOrDefault(k => k.Art == Art);
            if (kommunikation != null && !string.IsNullOrWhiteSpace(kommunikation.Nummer))
                return kommunikation.Nummer;
        }

        return null;
    }
}
