using BJ5.Types;

namespace Alnolin.Agenta.Shared;

public class PersonenLookupDto : IPerson
{
    /// <summary>
    /// Not trimmed, so an empty Vorname leaves a leading space before Name.
    /// </summary>
    public string NameUndNummer => $"{Vorname} {Name} ({KundenNummer})";
    public string Vollername => $"{Vorname} {Name}"
                                .Trim();
    #region FAKE

    public static PersonenLookupDto Fake => new()
    {
        Geburtsdatum = new DateTime(1970, 1, 1),
        Name = Fakes.Nachname,
        Vorname = Fakes.Vorname,
        ID = Fakes.Id(5),
        Geschlecht = Geschlecht.Maennlich,
        KundenId = Fakes.Id(5),
        KundenNummer = Fakes.Nummer(5),
    };

    #endregion FAKE
}
