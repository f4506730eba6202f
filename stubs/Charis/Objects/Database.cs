// Stand-in for the Charis framework: the model database. SQL Server is replaced by SQLite
// (Microsoft.Data.Sqlite); the few T-SQL forms that the model's SQL uses are translated or
// registered as functions, so the given SQL runs as it stands.
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace de.ixvivia.Charis.Objects;

public static class Database
{
    /// <summary>The SQLite database file; set by RuntimeSettings.ApplyModelDatabaseSettings.</summary>
    public static string? File { get; set; }

    public static decimal? ExecuteScalarDecimal(string sql) => Scalar(sql) is { } v ? Convert.ToDecimal(v, CultureInfo.InvariantCulture) : null;

    public static int? ExecuteScalarInt(string sql) => Scalar(sql) is { } v ? Convert.ToInt32(v, CultureInfo.InvariantCulture) : null;

    public static DateTime? ExecuteScalarDateTime(string sql) => Scalar(sql) is { } v ? ToDateTime(v) : null;

    public static void ExecuteNonQuery(string sql)
    {
        using var connection = Open();
        using var command = Command(connection, sql);
        command.ExecuteNonQuery();
    }

    public static IEnumerable<IDictionary<string, object>> FetchAllRows(string sql) => Query(sql, Array.Empty<DbParameter>())
        .Select(row => (IDictionary<string, object>)row.ToDictionary(x => x.Key, x => SqlServerType(x.Value)!))
        .ToList();

    /// <summary>Runs a select and returns each row as column name to value (null for NULL).</summary>
    public static List<Dictionary<string, object?>> Query(string sql, IEnumerable<DbParameter> parameters)
    {
        using var connection = Open();
        using var command = Command(connection, sql, parameters);
        using var reader = command.ExecuteReader();
        var rows = new List<Dictionary<string, object?>>();
        while (reader.Read())
        {
            var row = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < reader.FieldCount; i++)
                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            rows.Add(row);
        }
        return rows;
    }

    /// <summary>Runs a statement with parameters; returns the last inserted row id.</summary>
    public static long Execute(string sql, IEnumerable<DbParameter> parameters)
    {
        using var connection = Open();
        using var command = Command(connection, sql, parameters);
        command.ExecuteNonQuery();
        using var last = Command(connection, "select last_insert_rowid()");
        return (long)last.ExecuteScalar()!;
    }

    public static DateTime? ToDateTime(object? value) => value switch
    {
        null or DBNull => null,
        DateTime d => d,
        string s when s.Length == 0 => null,
        string s => DateTime.Parse(s.Replace('T', ' '), CultureInfo.InvariantCulture),
        _ => Convert.ToDateTime(value, CultureInfo.InvariantCulture)
    };

    private static object? Scalar(string sql)
    {
        using var connection = Open();
        using var command = Command(connection, sql);
        var value = command.ExecuteScalar();
        return value is DBNull ? null : value;
    }

    // SQL Server hands back int and decimal where SQLite has integer and real.
    private static object? SqlServerType(object? value) => value switch
    {
        long l when l is >= int.MinValue and <= int.MaxValue => (int)l,
        double d => (decimal)d,
        _ => value
    };

    private static SqliteCommand Command(SqliteConnection connection, string sql, IEnumerable<DbParameter>? parameters = null)
    {
        var command = connection.CreateCommand();
        command.CommandText = Translate(sql);
        foreach (var parameter in parameters ?? [])
            command.Parameters.Add(parameter);
        return command;
    }

    private static SqliteConnection Open()
    {
        var file = File ?? throw new InvalidOperationException("No model database set (RuntimeSettings.ApplyModelDatabaseSettings).");
        var isNew = !System.IO.File.Exists(file) || new FileInfo(file).Length == 0;
        var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ToString());
        connection.Open();
        connection.CreateCollation("DATETIME", (a, b) => string.CompareOrdinal(CanonicalDateTime(a), CanonicalDateTime(b)));
        connection.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        connection.CreateFunction("year", (object? x) => ToDateTime(x)?.Year);
        connection.CreateFunction("month", (object? x) => ToDateTime(x)?.Month);
        connection.CreateFunction("day", (object? x) => ToDateTime(x)?.Day);
        connection.CreateFunction("datediff", (string unit, object? a, object? b) => DateDiff(unit, ToDateTime(a), ToDateTime(b)));
        if (isNew)
        {
            // The schema is the .sql file named like the database, beside the program.
            var schema = Path.Combine(AppContext.BaseDirectory, Path.GetFileNameWithoutExtension(file) + ".sql");
            using var command = connection.CreateCommand();
            command.CommandText = System.IO.File.ReadAllText(schema);
            command.ExecuteNonQuery();
        }
        return connection;
    }

    /// <summary>Dates ('2025-03-05') and instants ('2025-03-05 08:00:00' or '2025-03-05T08:00:00') compare as points in time.</summary>
    private static string CanonicalDateTime(string s)
    {
        s = s.Replace('T', ' ');
        return s.Length == 10 ? s + " 00:00:00" : s;
    }

    private static long? DateDiff(string unit, DateTime? a, DateTime? b)
    {
        if (a == null || b == null) return null;
        return unit.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => b.Value.Year - a.Value.Year,
            "month" or "mm" or "m" => (b.Value.Year - a.Value.Year) * 12 + b.Value.Month - a.Value.Month,
            "day" or "dd" or "d" => (long)(b.Value.Date - a.Value.Date).TotalDays,
            "hour" or "hh" => (long)(b.Value - a.Value).TotalHours,
            "minute" or "mi" or "n" => (long)(b.Value - a.Value).TotalMinutes,
            _ => (long)(b.Value - a.Value).TotalSeconds
        };
    }

    /// <summary>T-SQL to SQLite: `select top N` becomes `limit N`, `convert(date, x)` becomes `date(x)`, datediff's unit a string.</summary>
    public static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"convert\s*\(\s*date\s*,", "date(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"datediff\s*\(\s*(\w+)\s*,", "datediff('$1',", RegexOptions.IgnoreCase);
        // T-SQL reads `=1and` and `1order by` as a number and a word; SQLite needs a space between them (quoted text is left alone).
        sql = Regex.Replace(sql, @"'(?:[^']|'')*'|(?<![\w.\[\]@$""])\d+(?:\.\d+)?(?=[A-Za-z_])", m => m.Value[0] == '\'' ? m.Value : m.Value + " ");
        // `update x set x.a=... from T x join ... where ...` and `delete x from T x ...` act on the rows the select finds.
        var update = Regex.Match(sql, @"^\s*update\s+(\w+)\s+set\s+(.*?)\s+from\s+(\[?\w+\]?)\s+\1\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (update.Success)
            sql = $"update {update.Groups[3].Value} set {Regex.Replace(update.Groups[2].Value, $@"\b{update.Groups[1].Value}\.", "")} " +
                  $"where rowid in (select {update.Groups[1].Value}.rowid from {update.Groups[3].Value} {update.Groups[1].Value}{update.Groups[4].Value})";
        var delete = Regex.Match(sql, @"^\s*delete\s+(\w+)\s+from\s+(\[?\w+\]?)\s+\1\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (delete.Success)
            sql = $"delete from {delete.Groups[2].Value} where rowid in (select {delete.Groups[1].Value}.rowid from {delete.Groups[2].Value} {delete.Groups[1].Value}{delete.Groups[3].Value})";
        Match top;
        while ((top = Regex.Match(sql, @"select\s+top\s+\(?(\d+)\)?\s", RegexOptions.IgnoreCase)).Success)
        {
            var end = EndOfSelect(sql, top.Index);
            sql = sql[..end].TrimEnd().TrimEnd(';') + $" limit {top.Groups[1].Value}" + sql[end..];
            sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ");
        }
        return sql;
    }

    // The select ends at the parenthesis that closes the one it stands in, or at the end.
    private static int EndOfSelect(string sql, int start)
    {
        var depth = 0;
        var quoted = false;
        for (var i = start; i < sql.Length; i++)
        {
            var c = sql[i];
            if (c == '\'') quoted = !quoted;
            else if (quoted) continue;
            else if (c == '(') depth++;
            else if (c == ')' && depth-- == 0) return i;
        }
        return sql.Length;
    }
}
