/*
 * MeineZiele groups three sets of the same seven counters: Soll, Ist and Ziel. Each is a BasicZiel
 * subclass with no extra members. The generic MakeFake fills a counter set of any of these types,
 * and each subclass hides the base Fake with a typed version of its own.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Performance;

public class MeineZiele
{
    public Soll Soll { get; set; } = null!;
    public Ist Ist { get; set; } = null!;
    public Ziel Ziel { get; set; } = null!;

    public static MeineZiele Fake => new()
    {
        Ist = Ist.Fake,
        Soll = Soll.Fake,
        Ziel = Ziel.Fake
    };
}

public class BasicZiel
{
    public decimal Analysetermine { get; set; }
    public decimal Antraege { get; set; }
    public decimal Beratungstermine { get; set; }
    public decimal Einheiten { get; set; }
    public decimal Empfehlungen { get; set; }
    public decimal Kontakte { get; set; }
    public decimal Terminvereinbarungen { get; set; }

    public static BasicZiel Fake => MakeFake<BasicZiel>();

    /// <summary>
    /// The new() constraint lets one initializer create the requested subclass, so Soll.Fake
    /// returns a Soll. The seven fields get 4 to 10 through ToDecimal, in declaration order.
    /// </summary>
    protected static T MakeFake<T>() where T:BasicZiel, new()
    {
        return new T
        {
            Analysetermine = 4.ToDecimal(),
            Antraege = 5.ToDecimal(),
            Beratungstermine = 6.ToDecimal(),
            Einheiten = 7.ToDecimal(),
            Empfehlungen = 8.ToDecimal(),
            Kontakte = 9.ToDecimal(),
            Terminvereinbarungen = 10.ToDecimal()
        };
    }

}

public class Soll: BasicZiel
{
    new public static Soll Fake => MakeFake<Soll>();
}
public class Ist: BasicZiel
{
    new public static Ist Fake => MakeFake<Ist>();
}
public class Ziel: BasicZiel
{
    new public static Ziel Fake => MakeFake<Ziel>();
}
