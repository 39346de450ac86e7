namespace Alnolin.Agenta.Shared;

/// <summary>
/// Random sample values for the design-time Fake data.
/// </summary>
public static class Fakes
{
  static readonly string[] Vornamen = ["Max", "Erika", "Jonas", "Anna", "Lukas", "Mia", "Paul", "Lena"];
  static readonly string[] Nachnamen = ["Mustermann", "Beispiel", "Schmidt", "Meier", "Schulz", "Becker", "Hoffmann"];
  static readonly string[] Orte = ["Kiel", "Hamburg", "Lübeck", "Flensburg", "Neumünster", "Rendsburg"];

  static string Eins(string[] werte) => werte[Random.Shared.Next(werte.Length)];

  /// <summary>
  /// A number with exactly that many digits, e.g. 5 gives 10000 to 99999.
  /// </summary>
  public static decimal Id(int stellen) => Random.Shared.NextInt64((long)Math.Pow(10, stellen - 1), (long)Math.Pow(10, stellen));
  /// <summary>
  /// Seven digits, so the id always fits an int.
  /// </summary>
  public static decimal Id() => Id(7);

  public static string Nummer(int stellen) => string.Concat(Enumerable.Range(0, stellen).Select(_ => Random.Shared.Next(10)));
  public static string Nummer() => Nummer(8);

  /// <summary>
  /// A German IBAN over a random BBAN, with the check digits that make it pass mod 97.
  /// </summary>
  public static string Iban
  {
    get
    {
      var bban = Nummer(18);
      // "DE00" moved behind the BBAN reads as 131400; the remainder gives the check digits.
      var rest = (bban + "131400").Aggregate(0, (r, c) => (r * 10 + c - '0') % 97);
      return $"DE{98 - rest:00}{bban}";
    }
  }

  public static string Vorname => Eins(Vornamen);
  public static string Nachname => Eins(Nachnamen);
  public static string Vollername => $"{Vorname} {Nachname}";
  public static string Ort => Eins(Orte);
  public static string Mandantenname => $"{Nachname} Finanz GmbH";
  public static string Phone(bool mobil) => mobil ? $"01{Random.Shared.Next(50, 80)} {Nummer(7)}" : $"0{Random.Shared.Next(30, 990)} {Nummer(6)}";

  /// <summary>
  /// Dates around today, in this order: Old, Recent, today, Soon, Later, Someday, Never.
  /// </summary>
  public static class Dates
  {
    static DateTime Tage(int von, int bis) => DateTime.Today.AddDays(Random.Shared.Next(von, bis));

    public static DateTime Old => Tage(-3650, -1000);
    public static DateTime Recent => Tage(-365, 0);
    public static DateTime Soon => Tage(1, 60);
    public static DateTime Later => Tage(60, 1000);
    public static DateTime Someday => Tage(1000, 3650);
    public static DateTime Never => Tage(3650, 36500);
  }
}
