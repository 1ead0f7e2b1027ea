/*
 * Static forerunners of the StringExtensions helpers, with no error state. The Replace variants
 * return null when an argument is null. Split, Join and LastPos pass their input straight to the
 * framework, so bad arguments surface as exceptions. Match catches the exception and returns its
 * text. The Split overloads without flags always trim entries and drop empty ones.
 */
using System;

namespace briletro.cs_tools;

public class StringExtensions_org
{
    public static string Replace(string source, string pattern, string replace)
    {
        if (source == null || pattern == null || replace == null)
            return null;

        return source.Replace(pattern, replace);
    }

    /// <summary>
    /// Delegates to the three-argument Replace, which is already ordinal and case-sensitive.
    /// </summary>
    public static string Replace_CaseSensitive(string source, string pattern, string replace)
    {
        if (source == null || pattern == null || replace == null)
            return null;

        return Replace(source, pattern, replace);
    }

    /// <summary>
    /// ignoreCase picks OrdinalIgnoreCase; otherwise the replacement is ordinal and case-sensitive.
    /// </summary>
    public static string Replace(string strsource, string strold, string strnew, bool ignoreCase)
    {
        if (strsource == null || strold == null || strnew == null)
            return null;

        if (ignoreCase)
            return strsource.Replace(strold, strnew, StringComparison.OrdinalIgnoreCase);
        else
            return strsource.Replace(strold, strnew);
    }

    public static string Replace_IgnoreCase(string strsource, string strold, string strnew)
    {
        if (strsource == null || strold == null || strnew == null)
            return null;

        return strsource.Replace(strold, strnew, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Trimming and removal of empty entries are fixed here: "a, ,b" on "," gives ["a","b"].
    /// </summary>
    public static void Split(string source, string separator, out string[] result)
    {
        result = source.Split(separator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    public static void Split(string source, string[] separators, out string[] result)
    {
        result = source.Split(separators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    /// <summary>
    /// With maxParts 2, " a ; b ; c " on ";" gives ["a","b ; c"]: the remainder is trimmed only at
    /// its ends.
    /// </summary>
    public static void Split(string source, string separator, int maxParts, out string[] result)
    {
        result = source.Split(separator, maxParts, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    /// <summary>
    /// These flag overloads behave like the StringExtensions versions, except that a null source or
    /// separator throws.
    /// </summary>
    public static void Split(string source, string separator, bool trimEntries, bool removeEmptyEntries, out string[] result)
    {
        StringSplitOptions splitOptions = StringSplitOptions.None;
        if (trimEntries) splitOptions |= StringSplitOptions.TrimEntries;
        if (removeEmptyEntries) splitOptions |= StringSplitOptions.RemoveEmptyEntries;

        result = source.Split(separator, splitOptions);
    }

    public static void Split(string source, string[] separators, bool trimEntries, bool removeEmptyEntries, out string[] result)
    {
        StringSplitOptions splitOptions = StringSplitOptions.None;
        if (trimEntries) splitOptions |= StringSplitOptions.TrimEntries;
        if (removeEmptyEntries) splitOptions |= StringSplitOptions.RemoveEmptyEntries;

        result = source.Split(separators, splitOptions);
    }

    public static void Split(string source, string separator, int maxParts, bool trimEntries, bool removeEmptyEntries, out string[] result)
    {
        StringSplitOptions splitOptions = StringSplitOptions.None;
        if (trimEntries) splitOptions |= StringSplitOptions.TrimEntries;
        if (removeEmptyEntries) splitOptions |= StringSplitOptions.RemoveEmptyEntries;

        result = source.Split(separator, maxParts, splitOptions);
    }

    public static string Join(string separator, string[] values)
    {
        return string.Join(separator, values);
    }

    /// <summary>
    /// A null source or pattern throws inside the try, so it is caught too and returned as error
    /// text with false.
    /// </summary>
    public static bool Match(string source, string pattern, out string error)
    {
        error = null;
        try
        {
            return System.Text.RegularExpressions.Regex.Match(source, pattern).Success;
        }
        catch (Exception ex)
        {
            error = ex.ToString();
            return false;
        }
    }

    /// <summary>
    /// Same 1-based arithmetic as StringExtensions.FindLast: "abcabc" with "bc" gives 5, and not
    /// found gives 0.
    /// </summary>
    public static long LastPos(string source, string search)
    {
        int pos = source.LastIndexOf(search, StringComparison.Ordinal);
        return pos >= 0 ? pos + 1 : 0; // 1-based
    }
}
