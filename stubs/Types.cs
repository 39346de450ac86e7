// Stand-in for BJ5.Types, a helper library that is not available here: only the members the
// library calls.
namespace BJ5.Types;

public interface IPerson
{
    string? Vorname { get; }
    string? Name { get; }
}

public static class IPersonEx
{
    /// <summary>
    /// First name and surname; Trim drops the space when one of them is missing.
    /// </summary>
    public static string Vollername(this IPerson person) => $"{person.Vorname} {person.Name}".Trim();
}
