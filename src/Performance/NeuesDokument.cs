/*
 * A document record with two IDs, title, optional description, author, creation time, optional
 * read time and number. Fake reads DateTime.Now separately for Erstellt and GelesenAm, so both
 * hold local time and may differ slightly.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Alnolin.Agenta.Performance;

public class NeuesDokument
{
    public decimal DocumentID { get; set; }
    public decimal BaseDetailID { get; set; }
    public string Bezeichnung { get; set; } = null!;
    public string? Beschreibung { get; set; }
    public string Autor { get; set; } = null!;
    public DateTime Erstellt { get; set; }
    public DateTime? GelesenAm { get; set; }
    public string Nummer { get; set; } = null!;

    public static NeuesDokument Fake => new()
    {
        Autor = "Erika Beispiel",
        BaseDetailID = 1.ToDecimal(),
        Beschreibung = "Beschreibung",
        Bezeichnung = "Bezeichnung",
        DocumentID = 2.ToDecimal(),
        Erstellt = DateTime.Now,
        GelesenAm = DateTime.Now,
        Nummer = "12345"
    };
}
