/*
 * GPx holds one GPxSP row per person, each with name, number, last visit as text, commission, KID
 * and age. Fake formats LetzterBesuch from DateTime.Now in the current culture, so the text varies
 * by locale.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace Alnolin.Agenta.Performance;

public class GPx
{
    public GPxSP[] JePerson { get; set; } = null!;
}
public class GPxSP
{
    public string Name { get; set; } = null!;
    public string Nummer { get; set; } = null!;
    public string LetzterBesuch { get; set; } = null!;

    public float Provision { get; set; }
    public float KID { get; set; }
    public int Alter { get; set; }

    public static GPxSP Fake => new()
    {
        Alter = 12,
        KID = 382256,
        LetzterBesuch = DateTime.Now.ToString(),
        Name = "Erika Beispiel",
        Nummer = "677093",
        Provision = 123.45f,
    };
}
