using BJ;
using BJ.Collections;
using BJ5.Types;

namespace Alnolin.Agenta.Shared;

public class PersonenDto : AgentaDto, IPerson
{
    static PersonenDto()
    {
        IDictionaryEx.Overwrite(EntityNames, EntityTypes.Person, "Person");
    }

    public override EntityTypes Typ => EntityTypes.Person;
    public override decimal EntitaetsId => Id;

    /// <summary>
    /// Trim drops the space left when Vorname or Name is empty.
    /// </summary>
    public string Vollername => $"{Vorname} {Name}"
                                .Trim();
    #region FAKE

    public static PersonenDto Fake => new()
    {
        Geburtsdatum = DateTime.Now,
        Geburtsname = Fakes.Nachname,
        Geburtsort = Fakes.Ort,
        Id = Fakes.Id(7),
        Name = Fakes.Nachname,
        Vorname = Fakes.Vorname,
        Kommunikation = [Kommunikation.Fake, Kommunikation.Fake],
        Konten = [BankDto.Fake, BankDto.Fake],
        Risiken = Risiken.Fake,
        Sozialversicherungsnummer = Fakes.Nummer(10),
        Rabattverein = 1,
    };

    #endregion FAKE
    public override string GetKz()
    {
        // The "#" format prints nothing for an Id of 0, giving "PER__Mustermann"; with a null Name
        // the Art value takes its place.
        return $"PER_{Id:#}_{Name ?? Art.ToString()}";
    }

    public override string NeuName => "Neue Person";
    protected internal override QuickInfo GetQuickInfo()
    {
        QuickInfo info = new(Vollername);
        info.AddZeile($"{GetTelefon()}");
        // The empty line is still added for living persons, so the quick info always has two
        // lines.
        info.AddZeile(Sterbedatum.HasValue ? "Verstorben" : string.Empty);
        return info;
    }

    string? GetTelefon()
    {
        if (this.Kommunikation == null || !this.Kommunikation.Any())
            return null;

        // Same preference order as for employees: business mobile first, private e-mail last.
        foreach (string Art in "Handy geschäftlich,Handy gemeinschaftlich,Telefon geschäftlich,Telefon gemeinschaftlich,Handy privat,Telefon privat,E-Mail geschäftlich,E-Mail gemeinschaftlich,E-Mail privat".Split(','))
        {
            var kommunikation = this.Kommunikation.FirstOrDefault(k => k.Art == Art);
            if (kommunikation != null && !string.IsNullOrWhiteSpace(kommunikation.Nummer))
                return kommunikation.Nummer;
        }

        return null;
    }
}
