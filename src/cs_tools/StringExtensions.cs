/*
 * Instance wrappers around string operations that report failures through a shared _lastError
 * field instead of exceptions. Each operation first clears _lastError, then checks its arguments;
 * on bad input it stores a message and returns a sentinel: -1 for counts and positions, null for
 * strings and out arrays, false for Match. Callers read GetLastError right after a call, because
 * the next call on the same instance overwrites or clears it. Positions returned are 1-based, in
 * line with PowerBuilder.
 */
using System;

namespace briletro.cs_tools;

public class StringExtensions
{
    /// <summary>
    /// Message from the most recent failed call, or null; every operation resets it on entry, so it
    /// only ever describes the last call.
    /// </summary>
    private string? _lastError = null;

    public string? GetLastError()
    {
        return _lastError;
    }

    public void ClearError()
    {
        _lastError = null;
    }

    /// <summary>
    /// Returns the 1-based start of the last ordinal match, 0 when not found, and -1 with an error
    /// on null input. Example: "abcabc" with "bc" gives LastIndexOf 4, so 5 is returned.
    /// </summary>
    public long FindLast(string source, string search)
    {
        _lastError = null;
        if (source == null || search == null)
        {
            _lastError = "source and search must not be null.";
            return -1;
        }

        int pos = source.LastIndexOf(search, StringComparison.Ordinal);
        return pos >= 0 ? pos + 1 : 0; // 1-based
    }

    public string? Replace(string source, string pattern, string replace)
    {
        _lastError = null;
        if (source == null || pattern == null || replace == null)
        {
            _lastError = "source, pattern and replace must not be null.";
            return null;
        }

        return source.Replace(pattern, replace);
    }

    /// <summary>
    /// Its own null check sets the message, then the three-argument Replace runs, which is already
    /// an ordinal, case-sensitive replacement.
    /// </summary>
    public string? Replace_CaseSensitive(string source, string pattern, string replace)
    {
        _lastError = null;
        if (source == null || pattern == null || replace == null)
        {
            _lastError = "source, pattern and replace must not be null.";
            return null;
        }

        return Replace(source, pattern, replace);
    }

    /// <summary>
    /// ignoreCase selects OrdinalIgnoreCase; otherwise the replacement is ordinal and
    /// case-sensitive. Example: "Foo foo" with "FOO" to "x" and ignoreCase true gives "x x". An
    /// empty strold makes string.Replace throw, and nothing here catches it.
    /// </summary>
    public string? Replace(string strsource, string strold, string strnew, bool ignoreCase)
    {
        _lastError = null;
        if (strsource == null || strold == null || strnew == null)
        {
            _lastError = "strsource, strold and strnew must not be null.";
            return null;
        }

        if (ignoreCase)
            return strsource.Replace(strold, strnew, StringComparison.OrdinalIgnoreCase);
        else
            return strsource.Replace(strold, strnew);
    }

    public string? Replace_IgnoreCase(string strsource, string strold, string strnew)
    {
        _lastError = null;
        if (strsource == null || strold == null || strnew == null)
        {
            _lastError = "strsource, strold and strnew must not be null.";
            return null;
        }

        return strsource.Replace(strold, strnew, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Pairs are applied in array order, each to the output of the previous one, so a later pair
    /// can change text produced by an earlier one: "ab" with ["a","b"] to ["b","c"] becomes "bb",
    /// then "cc". A null element returns null with an error naming its index, and the work done so
    /// far is discarded.
    /// </summary>
    public string? Replace(string strsource, string[] strold, string[] strnew, bool ignoreCase)
    {
        _lastError = null;
        if (strsource == null || strold == null || strnew == null)
        {
            _lastError = "strsource, strold and strnew must not be null.";
            return null;
        }

        if (strold.Length != strnew.Length)
        {
            _lastError = "strold and strnew must have the same number of elements.";
            return null;
        }

        string result = strsource;
        for (int i = 0; i < strold.Length; i++)
        {
            if (strold[i] == null || strnew[i] == null)
            {
                _lastError = $"strold[{i}] or strnew[{i}] is null.";
                return null;
            }

            if (ignoreCase)
                result = result.Replace(strold[i], strnew[i], StringComparison.OrdinalIgnoreCase);
            else
                result = result.Replace(strold[i], strnew[i]);
        }

        return result;
    }

    /// <summary>
    /// The two flags map onto StringSplitOptions. Example: "a, ,b" split on "," gives ["a"," ","b"]
    /// with neither flag and ["a","b"] with both, because an entry that is empty after trimming is
    /// then dropped.
    /// </summary>
    public void Split(string source, string separator, bool trimEntries, bool removeEmptyEntries, out string[]? result)
    {
        _lastError = null;
        if (source == null || separator == null)
        {
            _lastError = "source and separator must not be null.";
            result = null;
            return;
        }

        StringSplitOptions splitOptions = StringSplitOptions.None;
        if (trimEntries) splitOptions |= StringSplitOptions.TrimEntries;
        if (removeEmptyEntries) splitOptions |= StringSplitOptions.RemoveEmptyEntries;

        result = source.Split(separator, splitOptions);
    }

    /// <summary>
    /// An entry ends at any one of the separators; the flags behave as in the single-separator
    /// overload.
    /// </summary>
    public void Split(string source, string[] separators, bool trimEntries, bool removeEmptyEntries, out string[]? result)
    {
        _lastError = null;
        if (source == null || separators == null)
        {
            _lastError = "source and separators must not be null.";
            result = null;
            return;
        }

        StringSplitOptions splitOptions = StringSplitOptions.None;
        if (trimEntries) splitOptions |= StringSplitOptions.TrimEntries;
        if (removeEmptyEntries) splitOptions |= StringSplitOptions.RemoveEmptyEntries;

        result = source.Split(separators, splitOptions);
    }

    /// <summary>
    /// maxParts caps the array length, and the last entry keeps the rest of the source with its
    /// separators. Example: "a;b;c" on ";" with 2 gives ["a","b;c"].
    /// </summary>
    public void Split(string source, string separator, int maxParts, bool trimEntries, bool removeEmptyEntries, out string[]? result)
    {
        _lastError = null;
        if (source == null || separator == null)
        {
            _lastError = "source and separator must not be null.";
            result = null;
            return;
        }

        StringSplitOptions splitOptions = StringSplitOptions.None;
        if (trimEntries) splitOptions |= StringSplitOptions.TrimEntries;
        if (removeEmptyEntries) splitOptions |= StringSplitOptions.RemoveEmptyEntries;

        result = source.Split(separator, maxParts, splitOptions);
    }

    /// <summary>
    /// Counts non-overlapping matches by resuming each search just past the previous match, so
    /// "aaaa" with "aa" counts 2, not 3. An empty source or search returns 0 before the loop, which
    /// also keeps an empty search from leaving pos unchanged forever.
    /// </summary>
    public long CountOccurrences(string source, string search, bool caseSensitive)
    {
        _lastError = null;
        if (source == null || search == null)
        {
            _lastError = "source and search must not be null.";
            return -1;
        }

        if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(search))
            return 0;

        StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        int count = 0;
        int pos = 0;
        while ((pos = source.IndexOf(search, pos, comparison)) >= 0)
        {
            count++;
            pos += search.Length;
        }

        return count;
    }

    /// <summary>
    /// string.Join writes null elements as empty text, so ["a",null,"b"] with "," gives "a,,b".
    /// </summary>
    public string? Join(string separator, string[] values)
    {
        _lastError = null;
        if (separator == null || values == null)
        {
            _lastError = "separator and values must not be null.";
            return null;
        }

        return string.Join(separator, values);
    }

    /// <summary>
    /// Unlike Join, a null separator is accepted and simply left out. The separator is appended
    /// only between elements, and null elements add nothing. Example: ["a","b"] with "-" gives
    /// "a-b".
    /// </summary>
    public void BuildString(string[] values, string separator, out string? result)
    {
        _lastError = null;
        if (values == null)
        {
            _lastError = "values must not be null.";
            result = null;
            return;
        }

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < values.Length; i++)
        {
            sb.Append(values[i]);
            if (separator != null && i < values.Length - 1)
                sb.Append(separator);
        }

        result = sb.ToString();
    }

    /// <summary>
    /// Each value is followed by Environment.NewLine, the last one included, so two values end in a
    /// line break; an empty array gives "".
    /// </summary>
    public void BuildStringLines(string[] values, out string? result)
    {
        _lastError = null;
        if (values == null)
        {
            _lastError = "values must not be null.";
            result = null;
            return;
        }

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (string value in values)
            sb.AppendLine(value);

        result = sb.ToString();
    }

    /// <summary>
    /// Returns whether the regex pattern matches anywhere in source. If the pattern is invalid, the
    /// exception is caught, its full text goes to both error and _lastError, and false is returned.
    /// So false with a null error means no match.
    /// </summary>
    public bool Match(string source, string pattern, out string error)
    {
        _lastError = null;
        if (source == null || pattern == null)
        {
            error = "source and pattern must not be null.";
            _lastError = error;
            return false;
        }

        error = null;
        try
        {
            return System.Text.RegularExpressions.Regex.Match(source, pattern).Success;
        }
        catch (Exception ex)
        {
            error = ex.ToString();
            _lastError = error;
            return false;
        }
    }
}
