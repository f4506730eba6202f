// Stand-in for the Charis framework: conditions and orderings for the select statements that
// Object.BuildSelectStatement builds.
using System.Globalization;

namespace de.ixvivia.Charis.Objects.SqlHelper;

public abstract class SqlCondition
{
    public abstract string ToSql(string alias);

    protected static string Literal(object? value) => value switch
    {
        null => "null",
        bool b => b ? "1" : "0",
        string s => "'" + s.Replace("'", "''") + "'",
        DateTime d => "'" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'",
        Abstract.Object o => o.Id?.ToString(CultureInfo.InvariantCulture) ?? "null",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => "'" + value.ToString()!.Replace("'", "''") + "'"
    };
}

public class LikeCondition(string columnName, string? value) : SqlCondition
{
    public override string ToSql(string alias) => value == null ? "1=1" : $"{alias}.[{columnName}] like {Literal(value)}";
}

public class EqualColumn(string columnName)
{
    public string ColumnName { get; } = columnName;
}

public class EqualCondition(EqualColumn column, object? value) : SqlCondition
{
    public override string ToSql(string alias) => value == null ? $"{alias}.[{column.ColumnName}] is null" : $"{alias}.[{column.ColumnName}]={Literal(value)}";
}

public class OrderByColumn(string columnName, bool descending = false)
{
    public string ToSql(string alias) => $"{alias}.[{columnName}]" + (descending ? " desc" : "");
}
