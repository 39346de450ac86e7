/*
 * Adds vehicle fields to VertragsDto, with Range bounds on the two deductibles and a Fake sample.
 * Fahrzeugtyp and Typ are one value under two names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace Alnolin.Agenta.Vertrag;

public class KFZDto : VertragsDto
{
    public long KFZID { get; set; }
    public string Kennz { get; set; }
    public string HSN { get; set; }

    /// <summary>
    /// Both serializer attributes are set so that Newtonsoft.Json and System.Text.Json each write
    /// and read this value under the JSON key Typ.
    /// </summary>
    [JsonProperty(PropertyName = "Typ")]
    [JsonPropertyName("Typ")]
    public string Fahrzeugtyp { get; set; }

    /// <summary>
    /// Typ is a code-side alias that reads and writes Fahrzeugtyp. Ignoring it in both serializers
    /// keeps two properties from claiming the same Typ key.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public string Typ { get => Fahrzeugtyp; set => Fahrzeugtyp = value; }
    public string TSN { get; set; }
    public string HPDeckung { get; set; }
    public string HPSF { get; set; }
    public string KaskoSF { get; set; }

    [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Vollkasko Selbstbeteiligung muss größer oder gleich 0 sein.")]
    public decimal? VKSB { get; set; }

    [Range(typeof(decimal), "0", "999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Teilkasko Selbstbeteiligung muss größer oder gleich 0 sein.")]
    public decimal? TKSB { get; set; }
    public string Kaskoart { get; set; }
    public string Kennzeichenart { get; set; }
    public string Fahrzeugidentnummer { get; set; }
    public bool SFSondereinstufung { get; set; }

    public static KFZDto Fake => VertragsDto.MakeFake<KFZDto>(f =>
    {
        f.KFZID = (long)Fakes.Id(5);
        f.Kennz = "XY-1234";
        f.HSN = "1234";
        // This goes through the Typ alias, so it actually sets Fahrzeugtyp.
        f.Typ = "Limousine";
        f.TSN = "ABCD";
        f.HPDeckung = "Vollkasko";
        f.HPSF = "SF2";
        f.KaskoSF = "SF3";
        f.VKSB = 300;
        f.TKSB = 150;
        f.Kaskoart = "Vollkasko";
        f.Kennzeichenart = "Normalschild";
        f.Fahrzeugidentnummer = "WVWZZZ1JZ3W386752";
        f.SFSondereinstufung = false;
    });

}
