using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Alnolin.Agenta.Shared;


namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// Accident insurance contract data. It can stand as the successor of an earlier contract, so it
/// also records which party cancelled the previous contract.
/// </summary>
public class PUVDto : VertragsDto, INachfolgevertrag
{
    /// <summary>
    /// ID der PUV.
    /// </summary>
    public long PUVID { get; set; }

    /// <summary>
    /// Rückwärtsgewandte Vers.-Dauer.
    /// </summary>
    public int? RueckGew { get; set; }

    /// <summary>
    /// Basis Invaliditätssumme.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Basis Invaliditätssumme muss größer oder gleich 0 sein.")]
    public int? BasisInv { get; set; }
    
    /// <summary>
    /// Progression.
    /// </summary>
    public int? Progression { get; set; }

    /// <summary>
    /// Todesfall.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Todesfall muss größer oder gleich 0 sein.")]
    public int? Todesfall { get; set; }

    /// <summary>
    /// Übergangsleistung.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage="Übergangsleistung muss größer oder gleich 0 sein.")]
    public int? Uebergang { get; set; }

    /// <summary>
    /// Kosmetische Operationen.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Kosmetische Operationen müssen größer oder gleich 0 sein.")]
    public int? KosmOp { get; set; }

    /// <summary>
    /// Sofortleistungen.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Sofortleistungen müssen größer oder gleich 0 sein.")]
    public int? SofortLst { get; set; }

    /// <summary>
    /// Bergungskosten.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Bergungskosten müssen größer oder gleich 0 sein.")]
    public int? Bergung { get; set; }

    /// <summary>
    /// Kurkosten.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Kurkosten müssen größer oder gleich 0 sein.")]
    public int? Kur { get; set; }

    /// <summary>
    /// Krankenhaustagegeld.
    /// </summary>
    [Range(0, int.MaxValue, ErrorMessage = "Krankenhaustagegeld muss größer oder gleich 0 sein.")]
    public int? KHTG { get; set; }

    /// <summary>
    /// Unfalltagegeld.
    /// </summary>
    [Range(0, short.MaxValue, ErrorMessage = "Unfalltagegeld müssen größer oder gleich 0 sein.")]
    public int? KTG { get; set; }

    /// <summary>
    /// KTG Karenz.
    /// </summary>
    public int? KTGKarenz { get; set; }

    /// <summary>
    /// Genesungskosten.
    /// </summary>
    [Range(0, short.MaxValue, ErrorMessage = "Genesungskosten müssen größer oder gleich 0 sein.")]
    public int? Genesung { get; set; }
    
    /// <summary>
    /// Unfallrente.
    /// </summary>
    [Range(0, short.MaxValue, ErrorMessage = "Unfallrente muss größer oder gleich 0 sein.")]
    public int? Rente { get; set; }

    /// <summary>
    /// Berechnungsvorgabe.
    /// </summary>
    public int? Berechnungsvorgabe { get; set; }

    /// <summary>
    /// Erhebliche Gebrechen.
    /// </summary>
    public int? ErheblicheGebrechen { get; set; }

    /// <summary>
    /// Rooming Leistungen.
    /// </summary>
    public int? RoomingLeistung { get; set; }

    /// <summary>
    /// Haushaltshilfegeld.
    /// </summary>
    public decimal? Haushaltshilfegeld { get; set; }

    /// <summary>
    /// Begünstigtenklausel.
    /// </summary>
    public long? BeguenstigtID { get; set; }

    /// <summary>
    /// Zeitpunkt der letzten Änderung.
    /// </summary>
    public DateTime? LastUpdate { get; set; }

    /// <summary>
    /// Insektenstiche.
    /// </summary>
    public int? Insekt { get; set; }

    /// <summary>
    /// Schutz vor erheblicher Kraftentfaltung.
    /// </summary>
    public int? Kraft { get; set; }

    /// <summary>
    /// Gefahrengruppe.
    /// </summary>
    public string? Gefahrengruppe { get; set; }

    /// <summary>
    /// Verspersonen.
    /// </summary>
    public decimal? VerspersonID { get; set; }

    /// <summary>
    /// Garantierte Progression in %.
    /// </summary>
    public int? Dynamik { get; set; } = 0;

    /// <summary>
    /// Beruf der versicherten Person.
    /// </summary>
    public string? Beruf { get; set; }

    /// <summary>
    /// Vorvertrag gekündigt durch.
    /// </summary>
    public VorKuendigung? VorvertragGekuendigtDurch { get; set; }



    /// <summary>
    /// Sample record for tests. MakeFake supplies the base contract fields, and the lambda fills in
    /// the accident-specific values. Every amount stays inside its Range attribute. For example,
    /// KTG 70, Genesung 200 and Rente 1000 are all below short.MaxValue (32767).
    /// </summary>
    public static PUVDto Fake
        => MakeFake<PUVDto>(static dto =>
        {
            // Fakes.Id() returns a decimal, so it is cast to match the long key. A value above
            // long.MaxValue would make the cast fail.
            dto.PUVID = (long)Fakes.Id();
            dto.RueckGew = 2;
            dto.BasisInv = 100_000;
            dto.Progression = 350;
            dto.Todesfall = 50_000;
            dto.Uebergang = 3_000;
            dto.KosmOp = 2_000;
            dto.SofortLst = 500;
            dto.Bergung = 1_500;
            dto.Kur = 1_000;
            dto.KHTG = 50;
            dto.KTG = 70;
            dto.KTGKarenz = 14;
            dto.Genesung = 200;
            dto.Rente = 1_000;
            dto.Berechnungsvorgabe = 3;
            dto.ErheblicheGebrechen = 5;
            dto.RoomingLeistung = 200;
            dto.Haushaltshilfegeld = 150.50m;
            dto.BeguenstigtID = (long)Fakes.Id();
            // The timestamp is relative to the current clock, so it differs on every run. Tests
            // should not compare it against a fixed date.
            dto.LastUpdate = DateTime.Now.AddDays(-10);
            dto.Insekt = 2;
            dto.Kraft = 3;
            dto.Gefahrengruppe = "A";
            // VerspersonID is a decimal person ID, like the IDs the base class collects. For that
            // reason no cast is needed here, unlike for PUVID and BeguenstigtID.
            dto.VerspersonID = Fakes.Id();
            dto.Dynamik = 3;
            dto.Beruf = "Bauingenieur";
            dto.VorvertragGekuendigtDurch = VorKuendigung.DurchVN;
        });

    /// <summary>
    /// The base contract's person IDs are extended with the beneficiary and the insured person.
    /// Union removes duplicate IDs, so a person holding both roles appears only once.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds()
        => base.GetRelevantPersonIds().Union(grpi(BeguenstigtID, VerspersonID));
}
