/*
 * Two answer records, each tied to an int Person. The first holds a priority, an exclusivity flag
 * and two texts capped at 480 characters. The second holds graded answers keyed by a decimal ID.
 * Every Range starts at 0, which marks an unanswered question, so a blank form passes validation
 * and only values outside a range fail.
 */
using Alnolin.Agenta;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Json;
using System.Text.Json.Serialization;

namespace Alnolin.Agenta.Kunde;

#region Altersvorsorge
public class AMEthOekDto
{
    [Range(0, 6, ErrorMessage = "Priorität: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
    public int Prio { get; set; }
    public bool Ausschliesslich { get; set; }
    [MaxLength(480)]
    public string BranchenPro { get; set; } = null!;
    [MaxLength(480)]
    public string BranchenKontra { get; set; } = null!;
    public int Person { get; set; }
}
public class AMImmoDto
{
    [Key]
    public decimal ID {  get; set; }
    public int Person { get; set; }

    /// <summary>
    /// Each answer has its own upper bound. Motive accepts 0 to 5 and Wertentwicklung 0 to 4, so a
    /// Motive of 6 fails with its message.
    /// </summary>
    [Range(0, 5, ErrorMessage = "Motive: 0 bedeutet unbeantwortet, sonst sind 1 bis 5 erlaubt.")]
    public int Motive { get; set; }
    [Range(0, 6, ErrorMessage = "Ziele: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
    public int Ziele { get; set; }
    [Range(0, 5, ErrorMessage = "Typ: 0 bedeutet unbeantwortet, sonst sind 1 bis 5 erlaubt.")]
    public int Typ { get; set; }
    [Range(0, 4, ErrorMessage = "Wertentwicklung: 0 bedeutet unbeantwortet, sonst sind 1 bis 4 erlaubt.")]
    public int Wertentwicklung { get; set; }
    [Range(0, 3, ErrorMessage = "Erwartungen: 0 bedeutet unbeantwortet, sonst sind 1 bis 3 erlaubt.")]
    public int Erwartungen { get; set; }
    public bool Risiko { get; set; }

}
#endregion
