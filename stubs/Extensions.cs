// Stand-in for the string-extension package (not served) that the plug-in calls in the global namespace.
using System;

public static class Extensions
{
    public static bool IsNullOrEmpty(this string s) => string.IsNullOrEmpty(s);

    public static bool IsNotNullOrEmpty(this string s) => !string.IsNullOrEmpty(s);

    /// <summary>Removes every occurrence of each value; empty values are passed over.</summary>
    public static string ReplaceByEmpty(this string s, params string[] values)
    {
        if (s == null) return null;
        foreach (var value in values)
            if (!string.IsNullOrEmpty(value)) s = s.Replace(value, "");
        return s;
    }

    public static string[] Split(this string s, string separator, StringSplitOptions options) =>
        s.Split(new[] { separator }, options);

    /// <summary>The part after the first occurrence of value, or "" when it does not occur.</summary>
    public static string GetAfter(this string s, string value)
    {
        var i = s.IndexOf(value, StringComparison.Ordinal);
        return i < 0 ? "" : s.Substring(i + value.Length);
    }
}
