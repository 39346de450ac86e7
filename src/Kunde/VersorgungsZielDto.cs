/*
 * Models provision goals: Prioritaeten ranks six risk areas, and Versorgungsziel carries a monthly
 * need and rate that the subclass for each area extends with its own fields. The shared MakeFake
 * helper fills the base amounts and then runs an optional callback for subclass fields. Each
 * subclass that adds fields hides Fake with its own version.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Kunde;

public class Prioritaeten
{
	[Range(0, 6, ErrorMessage = "Prio Krankheit: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
	public int Krankheit { get; set; }
	[Range(0, 6, ErrorMessage = "Prio Hinterbliebene: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
	public int Hinterbliebene { get; set; }
	[Range(0, 6, ErrorMessage = "Prio Ruhestand: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
	public int Ruhestand { get; set; }
	[Range(0, 6, ErrorMessage = "Prio Berufsunfähigkeit: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
	public int Berufsunfaehigkeit { get; set; }
	[Range(0, 6, ErrorMessage = "Prio Pflegefall: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
	public int Pflegefall { get; set; }
	[Range(0, 6, ErrorMessage = "Prio Unfall: 0 bedeutet unbeantwortet, sonst sind 1 bis 6 erlaubt.")]
	public int Unfall { get; set; }

	/// <summary>
	/// Gives each area a distinct rank from 1 to 6.
	/// </summary>
	public static Prioritaeten Fake => new() { Berufsunfaehigkeit = 1, Hinterbliebene = 2, Krankheit = 3, Pflegefall = 4, Ruhestand = 5, Unfall = 6 };
}

public class Versorgungsziel
{
	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Monatlicher Bedarf muss größer oder gleich 0 sein.")]
	public decimal BedarfMtl { get; set; }
	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Monatliche Rate muss größer oder gleich 0 sein.")]
	public decimal RateMtl { get; set; }

	public static Versorgungsziel Fake => MakeFake<Versorgungsziel>(new Versorgungsziel(), null);
	/// <summary>
	/// Creates a T when v is null, sets BedarfMtl to 3500 and RateMtl to 400, then runs spec last,
	/// so spec can also override those two values.
	/// </summary>
	protected internal static T MakeFake<T>(T v, System.Action<T>? spec = null) where T : Versorgungsziel
	{
		v ??= System.Activator.CreateInstance<T>();

		v.BedarfMtl = 3500;
		v.RateMtl = 400;

		spec?.Invoke(v);

		return v;
	}
	/// <summary>
	/// default(T) is null for these reference types, so this overload always lets the other
	/// overload create the instance.
	/// </summary>
	protected internal static T MakeFake<T>(System.Action<T>? spec) where T : Versorgungsziel => MakeFake(default(T), spec);
}

/// <summary>
/// Krankheit and Berufsunfaehigkeit add no members, and Fake accessed through them resolves to
/// Versorgungsziel.Fake, which returns a plain Versorgungsziel.
/// </summary>
public class Krankheit : Versorgungsziel { }

public class Berufsunfaehigkeit : Versorgungsziel { }

public class Unfall : Versorgungsziel
{
	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Einmaliger Bedarf muss größer oder gleich 0 sein.")]
	public decimal BedarfEinmalig { get; set; }

	public static new Unfall Fake => MakeFake<Unfall>(r => { r.BedarfEinmalig = 40000; });
}

public class Hinterbliebene : Versorgungsziel
{

	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Einmaliger Bedarf muss größer oder gleich 0 sein.")]
	public decimal BedarfEinmalig { get; set; }

	public static new Hinterbliebene Fake => MakeFake<Hinterbliebene>(r => { r.BedarfEinmalig = 40000; });
}

public class Pflegefall : Versorgungsziel
{
	public bool Durchschnitt { get; set; }

	public static new Pflegefall Fake => MakeFake<Pflegefall>(r => { r.Durchschnitt = true; });
}

public class Ruhestand : Versorgungsziel
{
	[OptionalYear(ErrorMessage = "Jahr: 0 bedeutet noch offen, sonst sind 1753 bis 9999 erlaubt.")]
	public int Jahr { get; set; }
	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Einmalzahlung muss größer oder gleich 0 sein.")]
	public decimal Einmalzahlung { get; set; }
	[Range(typeof(decimal), "0", "9999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Inflation muss größer oder gleich 0 sein.")]
	public decimal Inflation { get; set; }

	/// <summary>
	/// Jahr is the current year plus 22, so it moves with the clock, while Einmalzahlung 12000 and
	/// Inflation 5 are fixed.
	/// </summary>
	public static new Ruhestand Fake => MakeFake<Ruhestand>(r => { r.Einmalzahlung = 12000; r.Inflation = 5; r.Jahr = System.DateTime.Now.Year + 22; });
}
