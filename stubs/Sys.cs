// Stand-in for BJ.Sys, a helper library that is not available here: only the members the library
// calls.
namespace BJ.Sys;

public static class ObjectEx
{
    /// <summary>
    /// True for values of the built-in numeric types.
    /// </summary>
    public static bool IsNumeric(this object? value)
        => value is sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal;

    public static decimal ToDecimal(this int value) => value;
}
