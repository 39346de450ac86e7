/*
 * Adds the IPR fields to VertragsDto, together with a Fake sample and a person-id list that also
 * covers Person.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alnolin.Agenta.Vertrag;
public class IPRDto : VertragsDto
{
    public long IPRId { get; set; }
    public decimal? Person { get; set; }
    public decimal? GarRente { get; set; }
    public int? Beitragsschutz { get; set; }
    public decimal? Todesfallleistung { get; set; }
    public int? BeitragsbefreiungAb { get; set; }
    public int? Sofortleistung { get; set; }

    public static IPRDto Fake => VertragsDto.MakeFake<IPRDto>(f =>
    {
        f.IPRId = (long)Fakes.Id(5);
        f.Person = Fakes.Id(5);
        f.GarRente = 500;
        f.Beitragsschutz = 1;
        f.Todesfallleistung = 10000;
        f.BeitragsbefreiungAb = 3;
        f.Sofortleistung = 5000;
    });

    /// <summary>
    /// Union keeps the base ids and adds those grpi yields for Person, dropping duplicates, so a
    /// Person id already in the base list appears once.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds()
    {
        return base.GetRelevantPersonIds().Union(grpi(Person));
    }
}
