// Stand-in for BJ.Chronos, a helper library that is not available here: only the members the
// library calls.
namespace BJ.Chronos;

public static class DateTools
{
    /// <summary>
    /// Open end of a period: the last day that SQL Server's datetime holds.
    /// </summary>
    public static DateTime Doomsday { get; } = new(9999, 12, 31);
}

/// <summary>
/// Period from von to bis, both included; with ganzeTage only the dates count, not the time of day.
/// </summary>
public class Zeitraum(DateTime von, DateTime bis, bool ganzeTage)
{
    public bool Contains(DateTime zeitpunkt) => ganzeTage
        ? von.Date <= zeitpunkt.Date && zeitpunkt.Date <= bis.Date
        : von <= zeitpunkt && zeitpunkt <= bis;
}
