/*
 * Range checks that let an unset value through: DateTime.MinValue or year 0 counts as absent, and
 * anything else must fall between 1753 and 9999.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Shared
{
	public sealed class OptionalDateAttribute : RangeAttribute
	{
		public OptionalDateAttribute() : base(typeof(DateTime), "1753-01-01", "9999-12-31")
		{
			ParseLimitsInInvariantCulture = true;
		}

		public override bool IsValid(object value) =>
			value is DateTime d && d == DateTime.MinValue || base.IsValid(value);
	}

	public sealed class OptionalYearAttribute : RangeAttribute
	{
		public OptionalYearAttribute() : base(1753, 9999) { }

		public override bool IsValid(object value) =>
			value is int i && i == 0 || base.IsValid(value);
	}
}
