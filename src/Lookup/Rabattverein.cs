/*
 * A discount club record. Name is Required, so null, empty or whitespace-only text fails with the
 * German message. Kuerzel and Webseite are optional, and Fake builds a new instance on each read.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Alnolin.Agenta.Lookup;

public class Rabattverein
{
    [Key]
    public decimal ID { get; set; }
    [Required(ErrorMessage = "Sie haben keinen Rabattverein eingetragen.")]
    public string Name { get; set; } = null!;
    public string? Kuerzel { get; set; }
    public string? Webseite { get; set; }

    public static Rabattverein Fake => new()
    {
        ID = Fakes.Id(5),
        Kuerzel ="RBV",
        Name = "Rarabattverein",
        Webseite = "www.google.com"
    };
}
