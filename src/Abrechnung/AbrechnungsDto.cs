/*
 * Plain data holder with settable properties and two nested enums whose first member, Keine, is
 * the default value 0; Fake builds a sample instance.
 */
namespace Alnolin.Agenta.Abrechnung;

public class AbrechnungsDto
{
  public decimal MandantenId { get; set; }
  public string Name { get; set; } = default!;
  public int Nummer { get; set; }
  public DateTime Datum { get; set; }
  public enum Funktionen { Keine, Vorschau, Abrechnen, Stornieren }
  public enum Salden { Keine, Ohne, Mit }
  /// <summary>
  /// Expression-bodied, so every read builds a new instance; Nummer narrows Fakes.Id(4) to int.
  /// </summary>
  public static AbrechnungsDto Fake => new()
  {
    MandantenId = Fakes.Id(3),
    Name = Fakes.Mandantenname,
    Datum = Fakes.Dates.Old,
    Nummer = (int)Fakes.Id(4),
  };

  public Funktionen Funktion { get; set; }
  public string Sortierung { get; set; } = default!;
  public Salden Uebernahme { get; set; }
  public string Dokument { get; set; } = default!;
  public bool Archivieren { get; set; }
}
