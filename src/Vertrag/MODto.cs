/*
 * Carries the same vehicle fields as KFZDto on a VertragsDto, plus a Fake sample. Here
 * SFSondereinstufung is nullable and none of the fields has a Range attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace Alnolin.Agenta.Vertrag;

public class MODto : VertragsDto
{
    public long KFZID { get; set; }
    public string HPDeckung { get; set; }
    public string Kaskoart { get; set; }
    public decimal? TKSB { get; set; }
    public bool? SFSondereinstufung { get; set; }
    public string HPSF { get; set; }
    public string KaskoSF { get; set; }
    public decimal? VKSB { get; set; }

    /// <summary>
    /// Serialized under the key Typ by both Newtonsoft.Json and System.Text.Json.
    /// </summary>
    [JsonProperty(PropertyName = "Typ")]
    [JsonPropertyName("Typ")]
    public string Fahrzeugtyp { get; set; }

    /// <summary>
    /// Alias for Fahrzeugtyp, ignored by both serializers so that only one property maps to the Typ
    /// key.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public string Typ { get => Fahrzeugtyp; set => Fahrzeugtyp = value; }
    public string Fahrzeugidentnummer { get; set; }
    public string HSN { get; set; }
    public string Kennzeichenart { get; set; }
    public string TSN { get; set; }
    public string Kennz { get; set; }

    public static MODto Fake => VertragsDto.MakeFake<MODto>(dto =>
    {
        dto.KFZID = (long)Fakes.Id(5);
        dto.HPDeckung = "Volldeckung";
        dto.Kaskoart = "Teilkasko";
        dto.TKSB = 200;
        dto.SFSondereinstufung = true;
        dto.HPSF = "SF4";
        dto.KaskoSF = "SF5";
        dto.VKSB = 500;
        // Sets Typ, which stores into Fahrzeugtyp, so the serialized sample shows Limousine under
        // Typ.
        dto.Typ = "Limousine";
        dto.Fahrzeugidentnummer = "WBA3A5C50FF606XXX";
        dto.HSN = "0005";
        dto.Kennzeichenart = "PKW";
        dto.TSN = "ABA";
        dto.Kennz = "XYZ-1234";
    });

}
