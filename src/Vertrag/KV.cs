/*
 * Defines KVDto, which adds its id and VPID to VertragsDto and reports VPID as a relevant person.
 * Several subclasses share those fields, and only KVPDto adds fields and a Fake.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alnolin.Agenta.Vertrag;

public class KVDto : VertragsDto
{
    public long KVID { get; set; }
    public decimal? VPID { get; set; }

    /// <summary>
    /// Union with grpi(VPID) keeps the base ids and adds VPID once, even if it is already present.
    /// </summary>
    public override IEnumerable<decimal> GetRelevantPersonIds()
    {
        return base.GetRelevantPersonIds().Union(grpi(VPID));
    }
}

public class KVADto : KVDto { }
public class KVBDto : KVDto { }
public class KVVDto : KVDto { }
public class KVZDto : KVDto { }
public class KPZDto : KVDto { }
public class KVPDto : KVDto
{
    public bool? Ambulant { get; set; }
    public bool? Stationaer { get; set; }
    public bool? Dental { get; set; }
    public bool? Kur { get; set; }
    public bool? KT { get; set; }
    public bool? KHT { get; set; }
    public bool? Zusatz { get; set; }

    public static KVPDto Fake => VertragsDto.MakeFake<KVPDto>(dto =>
    {
        // Only the ids and three flags are set, so Kur, KT, KHT and Zusatz stay null in the
        // sample.
        dto.KVID = (long)Fakes.Id(5);
        dto.VPID = Fakes.Id(5);
        dto.Ambulant = true;
        dto.Stationaer = false;
        dto.Dental = true;
    });

}
