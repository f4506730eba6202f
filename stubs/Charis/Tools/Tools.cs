// Stand-in for the Charis framework: small tools the model uses.
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace de.ixvivia.Charis.Tools;

/// <summary>Counts the objects of a deep copy.</summary>
public class ProgressObserver
{
    public int Count { get; private set; }
    public string? Message { get; private set; }

    public void IncrementCountAndUpdateMessage(string? message)
    {
        Count++;
        Message = message;
    }
}

public static class HtmlToText
{
    /// <summary>Plain text of an HTML text: line breaks for br, p and div, tags dropped, entities decoded.</summary>
    public static string? ConvertHtml(string? html)
    {
        if (html == null) return null;
        var text = Regex.Replace(html, @"<(br|/p|/div|/h\d|/li|/tr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
        text = Regex.Replace(text, @"<(script|style)\b.*?</\1>|<[^>]*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return WebUtility.HtmlDecode(text).Trim();
    }
}

public static class StringListExtension
{
    public static string ToCommaSeparatedString(this IEnumerable<string> values) => string.Join(", ", values);
}

public static class StringExtension
{
    /// <summary>The text for use inside a SQL string literal.</summary>
    public static string ToSqlString(this string? s) => (s ?? "").Replace("'", "''");
}

public static class NumberExtension
{
    public static string ToDisplayStringDe(this int count) => count == 1 ? "1 Eintrag" : $"{count.ToString("#,##0", CultureInfo.GetCultureInfo("de-DE"))} Einträge";

    public static string ToDisplayStringDe(this int count, int max, bool showAll) =>
        !showAll && count >= max ? $"Nur die ersten {max.ToDisplayStringDe()} werden angezeigt" : count.ToDisplayStringDe();

    public static int PercentageFrom(this int n, int total) => total == 0 ? 100 : n * 100 / total;
}

public static class BooleanExtension
{
    public static bool ValueAsBoolean(this bool? b) => b ?? false;

    public static bool IsTrue(this bool? b) => b == true;
}
