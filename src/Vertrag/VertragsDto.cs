/*
 * Defines the shared base for the contract DTOs: identity, parties, product, premium and dates,
 * each checked by DataAnnotations, plus helpers that build a key, a default name and a short
 * summary. Subclasses add their own fields and produce samples through MakeFake, which creates the
 * instance, fills every shared field and then runs the subclass's setter lambda. The static
 * constructor runs before the class is first used, so the EntityNames entry for contracts is
 * overwritten before any instance exists.
 */
using System.ComponentModel.DataAnnotations;
using BJ.Collections;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag;

[VertragsValidation]
public class VertragsDto : AgentaDto, IPersonalDto
{
    static VertragsDto()
    {
        EntityNames.Overwrite(EntityTypes.Vertraege, "Vertraege");
    }
    public override EntityTypes Typ => EntityTypes.Vertraege;
    public override decimal EntitaetsId => Id;
    public decimal Id { get; set; }
    public VertragsstatusDto.Vertragsstatus Vertragsstatus { get; set; }
    [MaxLength(20, ErrorMessage = "Die Antragsnummer darf maximal 20 Zeichen lang sein.")]
    public string? Antragsnummer { get; set; }
    [MaxLength(50, ErrorMessage = "Die Policenummer darf maximal 50 Zeichen lang sein.")]
    public string? Policenummer { get; set; }
    public decimal VertraegeKID { get; set; }
    public string? VN { get; set; }
    /// <summary>
    /// A decimal defaults to 0, below the lower limit 1, so a new contract fails validation until a
    /// real id is set; the same holds for AV1ID, ProduktID and GesellschaftsId.
    /// </summary>
    [Range(typeof(decimal), "1", "2147483647", ParseLimitsInInvariantCulture = true, ErrorMessage = "Ein Versicherungsnehmer muss angegeben werden.")]
    public decimal VNID { get; set; }
    public decimal VN_KID { get; set; }
    public string? Kundenbetreuer { get; set; }
    public decimal KBID { get; set; }
    public string? AV1 { get; set; }
    [Range(typeof(decimal), "1", "2147483647", ParseLimitsInInvariantCulture = true, ErrorMessage = "Ein Abschlussvermittler muss angegeben werden.")]
    public decimal AV1ID { get; set; }
    public string? AV2 { get; set; }
    public decimal? AV2ID { get; set; }
    public string? Produkt { get; set; }
    [Range(typeof(decimal), "1", "2147483647", ParseLimitsInInvariantCulture = true, ErrorMessage = "Ein Produkt muss angegeben werden.")]
    public decimal ProduktID { get; set; }
    /// <summary>
    /// RequiredAttribute rejects null, empty and whitespace strings by default, so the null! start
    /// value only satisfies the compiler and validation still demands a Sparte.
    /// </summary>
    [Required]
    public string Sparte { get; set; } = null!;
    public string? Mandant { get; set; }
    public decimal MandantID { get; set; }
    [Range(typeof(decimal), "1", "2147483647", ParseLimitsInInvariantCulture = true, ErrorMessage = "Eine Gesellschaft muss angegeben werden.")]
    public decimal GesellschaftsId { get; set; }
    public string? Gesellschaft { get; set; }
    public string? GesKurz { get; set; }
    [Range(typeof(decimal), "0", "999999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Der Beitrag muss zwischen 0 und 999.999.999.999.999 liegen.")]
    public decimal Beitrag { get; set; }
    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Der Provisionsbeitrag muss größer oder gleich 0 sein.")]
    public decimal Provisionsbeitrag { get; set; }
    public bool GemeinsamVermittelt { get; set; }
    public bool VollmachtKorrespondenz { get; set; }
    [Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Die Einheiten muss größer oder gleich 0 sein.")]
    public decimal Einheiten { get; set; }
    public decimal Wertungssumme { get; set; }

    public DateTime? Wiedervorlage { get; set; }
    public DateTime? Umstellung { get; set; }
    [MaxLength(20, ErrorMessage = "Die Agenturnummer darf maximal 20 Zeichen lang sein.")]
    public string? Agenturnummer { get; set; }
    [MaxLength(30, ErrorMessage = "Die Tarifbezeichnung darf maximal 30 Zeichen lang sein.")]
    public string? Tarif { get; set; }
    public bool Vollmacht { get; set; }
    public decimal Vermittlerprozente { get; set; }
    public DateTime? SPAbDatum { get; set; }

    [Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Der Vertragsbeginn muss am oder nach dem 01.01.1753 liegen.")]
    public DateTime Beginndatum { get; set; } = DateTime.Today;
    public Zahlweisen Zahlweise { get; set; } = Zahlweisen.monatlich;
    public DateTime Antragsdatum { get; set; } = DateTime.Today;
    public DateTime EndeDatum { get; set; } = DateTime.Today.AddYears(5);


    /// <summary>
    /// Passes a ready instance and no lambda, so the Sparte fallback is skipped and this sample
    /// keeps Sparte "KGU".
    /// </summary>
    public static VertragsDto Fake => MakeFake<VertragsDto>(new VertragsDto());
    protected new static T MakeFake<T>(T? dto, Action<T>? spec = null)
        where T : VertragsDto
    {
        // Activator.CreateInstance<T> needs a public parameterless constructor on T and is reached
        // only when no instance was passed in.
        var item = dto ?? Activator.CreateInstance<T>();
        item.Agenturnummer = Fakes.Nummer(5);
        item.Antragsdatum = Fakes.Dates.Old;
        item.Antragsnummer = Fakes.Nummer(7);
        item.AV1 = "Max Mustermann";
        item.AV1ID = Fakes.Id(5);
        item.AV2 = "Tommya Atkins";
        item.AV2ID = Fakes.Id(5);
        item.Beginndatum = Fakes.Dates.Recent;
        item.Beitrag = 100;
        item.Einheiten = 2;
        item.EndeDatum = Fakes.Dates.Later;
        item.Gesellschaft = "Muster GmbH";
        item.GesellschaftsId = Fakes.Id(5);
        item.GesKurz = "Mus";
        item.Id = Fakes.Id(5);
        item.KBID = Fakes.Id(5);
        item.Kundenbetreuer = "Ola Nordmann";
        item.Mandant = "Muster Mandant";
        item.MandantID = Fakes.Id(5);
        item.Policenummer = Fakes.Nummer(11);
        item.Produkt = "Kaugummiversicherung";
        item.ProduktID = Fakes.Id(5);
        item.Provisionsbeitrag = 99;
        item.SPAbDatum = Fakes.Dates.Soon;
        item.Sparte = "KGU";
        item.Tarif = "Klebetarif Spezial";
        item.Umstellung = Fakes.Dates.Never;
        item.Vermittlerprozente = 25;
        item.VertraegeKID = Fakes.Id(5);
        item.Vertragsstatus = VertragsstatusDto.Vertragsstatus.nzg;
        item.VN = "Kari Nordmann";
        item.VNID = Fakes.Id(5);
        item.VN_KID = Fakes.Id(5);
        item.Wertungssumme = 123_456;
        item.Zahlweise = Zahlweisen.unregelmäßig;
        item.VerwandtMit = [];
        item.VerwandtVon = [];

        // The lambda runs after all shared values are set, so whatever it assigns wins.
        if( spec is not null )
        {
            spec.Invoke(item);

            // Only a Sparte still equal to the sample "KGU" is rewritten: every "dto" in the type
            // name is removed case-insensitively, so VHDto gives "VH" and ZinsprodukteDto gives
            // "Zinsprodukte".
            if( item.Sparte == "KGU" )
            {
                item.Sparte = item.GetType().Name
                    .Replace("dto", "", StringComparison.InvariantCultureIgnoreCase);
            }
        }
        return item;
    }

    protected internal new static T MakeFake<T>(Action<T> spec) where T : VertragsDto
        => MakeFake<T>(null, spec);

    /// <summary>
    /// A new contract (Id 0) gets "VER_NEU_" plus Sparte, e.g. "VER_NEU_VGV"; otherwise Id is
    /// formatted with "0" and joined with Antragsnummer, or AV1 when that is null, e.g. Id 12345,
    /// no Antragsnummer and AV1 "Max Mustermann" give "VER_12345_Max Mustermann".
    /// </summary>
    public override string GetKz()
        => Id == 0 ? "VER_NEU_" + Sparte : $"VER_{Id:0}_{Antragsnummer ?? AV1}";

    /// <summary>
    /// A null, empty or whitespace Sparte drops the suffix and yields plain "Neuer Vertrag".
    /// </summary>
    public override string NeuName
        => !string.IsNullOrWhiteSpace(Sparte)
        ? "Neuer Vertrag " + Sparte
        : "Neuer Vertrag";

    protected internal override QuickInfo GetQuickInfo()
    {
        var qi = new QuickInfo($"{GesKurz} {Sparte}");
        qi.AddZeile($"Status: {Vertragsstatus}");
        qi.AddZeile($"{Beginndatum:dd.MM.yy} - {EndeDatum:dd.MM.yy}");
        // The amount uses the current culture's group and decimal separators; the Zahlweise value
        // is cast to char, so its underlying number is shown as that character.
        qi.AddZeile($"Beitrag: {Beitrag:#,##0.00} € {(char)Zahlweise}");
        return qi;
    }
    /// <summary>
    /// Drops null entries and unwraps the rest, e.g. (1, null, 3) yields 1 and 3.
    /// </summary>
    protected IEnumerable<decimal> grpi(params decimal?[] Ids) => Ids
        .Where(x => x is not null)
        .Select(x => x!.Value);


    [ValidateChild]
    public List<VerwandtDto> VerwandtMit { get; set; } = [];
    [ValidateChild]
    public List<VerwandtDto> VerwandtVon { get; set; } = [];

    /// <summary>
    /// Returns all six ids in fixed order, zeros included: a missing AV2ID becomes 0 and, unlike
    /// grpi, nothing is filtered or deduplicated; subclasses may override this.
    /// </summary>
    public virtual IEnumerable<decimal> GetRelevantPersonIds() => new[] {VNID, VertraegeKID, VN_KID, AV1ID, AV2ID??0, KBID};
}
