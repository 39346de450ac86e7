// Stand-in for BJ.Collections, a helper library that is not available here: only the members the
// library calls.
using System.Collections;

namespace BJ.Collections;

public static class IEnumerableEx
{
    /// <summary>
    /// Joins the values with the separator, e.g. ("V", 13, "X") and "_" give "V_13_X".
    /// </summary>
    public static string Concatenate<T>(this IEnumerable<T> values, string separator) => string.Join(separator, values);
}

public static class IDictionaryEx
{
    /// <summary>
    /// Sets the entry for the key, replacing one that is already there.
    /// </summary>
    public static void Overwrite(this IDictionary dictionary, object key, object value) => dictionary[key] = value;
}
