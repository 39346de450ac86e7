/*
 * A customer with IDs, number and full name, plus its events grouped by Ereignis kind in a
 * dictionary of lists. The EreignisDto subclasses add no members and only tell event types apart.
 * ValidateChild on Ereignise validates every listed event and reports each failure by key and
 * index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Performance;

public class KundenDto
{
    public decimal KundenID { get; set; }
    public string Kundennummer { get; set; } = null!;
    public decimal PersonID { get; set; }
    public string Vollername { get; set; } = null!;

    public enum Ereignis
    {
        Wiedervorlage,
        Serviceauftrag,
        AuslaufendeLV
    }

    /// <summary>
    /// A missing key just means there are no events of that kind. A null list or a null entry in a
    /// list fails ValidateChild, while a null dictionary passes.
    /// </summary>
    [ValidateChild]
    public Dictionary<Ereignis, List<EreignisDto>> Ereignise { get; set; } = null!;

    public class EreignisDto
    {
        public decimal ID { get; set; }
        public DateTime Termin { get; set; }
        public string? Beschreibung { get; set; }
        public static EreignisDto Fake => new()
        {
            Beschreibung = "Ein Ereignis",
            ID = Fakes.Id(4),
            Termin = Fakes.Dates.Soon,
        };
    }

    public class WiedervorlageDto: EreignisDto
    {
    }
    public class WvlBeratungDto: WiedervorlageDto
    {
    }
    public class WvlGespraechsprotokollDto: WiedervorlageDto
    {
    }
    public class WvlJahresgespraechDto: WiedervorlageDto
    {
    }
    public class WvlSelbstgelegtDto: WiedervorlageDto
    {
    }
    public class WvlVertraegeDto: WiedervorlageDto
    {
    }

    public class ServiceauftragsDto: EreignisDto
    {
    }

    public class AuslaufendeLVDto: EreignisDto
    {
    }

    /// <summary>
    /// Fake fills only AuslaufendeLV and Serviceauftrag and leaves Wiedervorlage without a key.
    /// Each list holds two distinct objects, because EreignisDto.Fake builds a new one on every
    /// read.
    /// </summary>
    public static KundenDto Fake => new()
    {
        Ereignise = new()
        {
            {
                Ereignis.AuslaufendeLV,
                new List<EreignisDto>
                {
                    EreignisDto.Fake,
                    EreignisDto.Fake
                }
            },
            {
                Ereignis.Serviceauftrag,
                new List<EreignisDto>
                {
                    EreignisDto.Fake,
                    EreignisDto.Fake
                }
            },
        },
        KundenID = Fakes.Id(6),
        Kundennummer = Fakes.Nummer(6),
        PersonID = Fakes.Id(7),
        Vollername = Fakes.Vollername
    };

}
