// Stand-in for the Charis framework: the base of every persistent object. Objects are rows of
// the SQLite model database (see Database); values track their changes, and the generated
// classes' hooks (UpdateObjectFromPersistentValues, AddUpdateAssignments, ...) drive reading
// and writing.
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Microsoft.Data.Sqlite;

namespace de.ixvivia.Charis.Objects.Abstract;

public abstract class Object
{
    private readonly Dictionary<string, Value> values = new();
    private int quiet;
    private int batch;

    protected Object()
    {
        v_Id = new IntegerValue(this, "Id");
        v_Loid = new GuidValue(this, "Loid");
        v_CreatedOn = new InstantValue(this, "CreatedOn");
        v_UpdatedOn = new InstantValue(this, "UpdatedOn");
        v_SortKey = new IntegerValue(this, "SortKey");
    }

    internal void RegisterValue(Value value) => values[value.Name] = value;

    public abstract string DbTableName { get; }
    public virtual string EntityName => DbTableName;

    public IntegerValue v_Id { get; }
    protected GuidValue v_Loid { get; }
    protected InstantValue v_CreatedOn { get; }
    protected InstantValue v_UpdatedOn { get; }
    protected IntegerValue v_SortKey { get; }

    public int? Id { get => v_Id._Value; set => v_Id._Value = value; }
    public Guid? Loid { get => v_Loid._Value; set => v_Loid._Value = value; }
    public DateTime? CreatedOn { get => v_CreatedOn._Value; set => v_CreatedOn._Value = value; }
    public DateTime? UpdatedOn { get => v_UpdatedOn._Value; set => v_UpdatedOn._Value = value; }
    public int? SortKey { get => v_SortKey._Value; set => v_SortKey._Value = value; }

    public DatabaseSettings? DbSettings { get; protected set; }
    public bool ReadAllColumns { get; set; }
    public string? ObjectAdministration { get; set; }

    /// <summary>Raised when the object changed, for views that show it.</summary>
    public event EventHandler? Amended;

    #region change tracking

    public void StartQuietMode() => quiet++;
    public void StopQuietMode() => quiet--;
    /// <summary>Batch mode bundles the changes: the handlers run, the views hear of it once at the end.</summary>
    public void StartBatchMode() => batch++;
    public void StopBatchMode()
    {
        batch--;
        OnAmended();
    }

    /// <summary>Called by a value that changed: outside quiet mode what was derived is dropped and the owner's <c>NameChanged(previous, new)</c> runs.</summary>
    public void ValueChanged(string name, object? previous, object? value)
    {
        if (quiet > 0) return;
        RefreshDynamicValues();
        var handler = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .FirstOrDefault(m => (m.Name == name + "Changed" || m.Name.EndsWith("." + name + "Changed")) && m.GetParameters().Length == 2);
        try
        {
            handler?.Invoke(this, [previous, value]);
        }
        catch (TargetInvocationException e) when (e.InnerException != null)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException);
        }
        if (batch == 0) OnAmended();
    }

    public virtual void OnAmended() => Amended?.Invoke(this, EventArgs.Empty);

    /// <summary>The columns every row has besides its Id.</summary>
    private Value[] SystemValues => [v_Loid, v_CreatedOn, v_UpdatedOn, v_SortKey];

    public virtual bool IsAmended() => v_Id.IsAmended() || v_Loid.IsAmended() || v_SortKey.IsAmended();

    public virtual void ReinitValues()
    {
        v_Id.Reinit();
        foreach (var value in SystemValues) value.Reinit();
    }

    public virtual void ResetTransientValues() { }
    public virtual void DeepLoad() { }
    public virtual void InitializeNewObject() { }
    public virtual void ExecuteSubsequentTasks() { }
    public virtual void ExecuteTasksBeforeDeleting() { }
    protected virtual void WriteSingleValueCompositions() { }
    protected virtual void DeleteCompositions() { }
    protected virtual void RefreshDynamicValues() { }
    public virtual Object? AddObjectFor(string attributeName) => null;

    public virtual void DeepCopyFrom(Object? source, ProgressObserver? progressObserver = null)
    {
        SortKey = source?.SortKey;
    }

    /// <summary>Drops what was derived and tells the views to show the object again.</summary>
    public void Touch()
    {
        RefreshDynamicValues();
        OnAmended();
    }

    public void Refresh()
    {
        ReadFromDatabase();
        RefreshDynamicValues();
        OnAmended();
    }

    public void AssureUptoDate()
    {
        if (Id == null) return;
        var row = Database.Query($"select UpdatedOn from [{DbTableName}] where Id=@id", [Parameter("@id", Id)]).FirstOrDefault();
        if (row != null && Database.ToDateTime(row["UpdatedOn"]) != UpdatedOn) Refresh();
    }

    #endregion

    #region reading and writing

    protected virtual void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
    {
        foreach (var v in SystemValues.Prepend(v_Id))
            if (value.ContainsKey(v.Name)) v.AssignValueQuietly(value[v.Name], v.Name);
    }

    protected virtual void AddUpdateAssignments(List<string> assignments)
    {
        foreach (var v in SystemValues) AddUpdateAssignment(assignments, v.Name);
    }

    protected virtual void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        foreach (var v in SystemValues) AddDbParameter(parameters, v.Name, v.DbValue);
    }

    /// <summary>Assignments and parameters pair up by their position.</summary>
    protected void AddUpdateAssignment(List<string> assignments, string columnName) => assignments.Add(columnName);

    protected void AddDbParameter(List<DbParameter> parameters, string name, object? value)
    {
        // A date column keeps the date alone, a point in time date and time.
        var stored = value is DateTime d && values.TryGetValue(name, out var v) && v is InstantValue i ? i.ToDb(d) : ToDb(value);
        parameters.Add(Parameter("@p" + parameters.Count, stored));
    }

    private static object? ToDb(object? value) => value switch
    {
        null => null,
        bool b => b ? 1 : 0,
        decimal m => (double)m,
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
        TimeSpan t => t.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture),
        Guid g => g.ToString(),
        Object o => o.Id,
        _ => value
    };

    internal static DbParameter Parameter(string name, object? value) => new SqliteParameter(name, value ?? DBNull.Value);

    /// <summary>Writes the row: inserted when new, else updated; then the compositions and the subsequent tasks, whose changed values are written too.</summary>
    public void WriteToDatabase(bool forceInsert = false, bool forceCreate = false, bool admin = false)
    {
        UpdateObjectInDatabase();
        WriteSingleValueCompositions();
        ExecuteSubsequentTasks();
        if (IsAmended()) UpdateObjectInDatabase();
    }

    /// <summary>Writes this object's own row now.</summary>
    public void UpdateObjectInDatabase()
    {
        Loid ??= Guid.NewGuid();
        CreatedOn ??= Now();
        UpdatedOn = Now();
        var assignments = new List<string>();
        var parameters = new List<DbParameter>();
        AddUpdateAssignments(assignments);
        AddUpdateCommandParameters(parameters);
        var exists = Id != null && Database.Query($"select Id from [{DbTableName}] where Id=@id", [Parameter("@id", Id)]).Count > 0;
        if (exists)
        {
            parameters.Add(Parameter("@id", Id));
            Database.Execute($"update [{DbTableName}] set {string.Join(", ", assignments.Select((a, i) => $"[{a}]=@p{i}"))} where Id=@id", parameters);
        }
        else
        {
            if (Id != null) { assignments.Add("Id"); parameters.Add(Parameter("@p" + parameters.Count, Id)); }
            var id = Database.Execute($"insert into [{DbTableName}] ({string.Join(", ", assignments.Select(a => $"[{a}]"))}) values ({string.Join(", ", assignments.Select((_, i) => $"@p{i}"))})", parameters);
            StartQuietMode();
            Id ??= (int)id;
            StopQuietMode();
        }
        ReinitValues();
    }

    private static DateTime Now() => DateTime.Now.AddTicks(-(DateTime.Now.Ticks % TimeSpan.TicksPerSecond));

    /// <summary>Reloads the row; values changed and not yet written are kept.</summary>
    public void ReadFromDatabase()
    {
        if (Id == null) return;
        var columns = ReadAllColumns ? Columns(GetType(), "AllColumnNames") : Columns(GetType(), "ColumnNames");
        var row = Database.Query($"select {columns} from [{DbTableName}] where Id=@id", [Parameter("@id", Id)]).FirstOrDefault();
        if (row == null) return;
        foreach (var v in values.Values.Where(v => v.IsAmended())) row.Remove(v.Name);
        Load(row);
    }

    private void Load(IDictionary<string, object?> row)
    {
        StartQuietMode();
        try
        {
            UpdateObjectFromPersistentValues(row);
        }
        finally
        {
            StopQuietMode();
        }
    }

    public void DeleteInDatabase()
    {
        ExecuteTasksBeforeDeleting();
        DeleteCompositions();
        if (Id != null) Database.Execute($"delete from [{DbTableName}] where Id=@id", [Parameter("@id", Id)]);
    }

    #endregion

    #region creating

    public static T NewObject<T>() where T : Object => Created<T>();

    public static T NewObjectWithAdmin<T>(de.ixvivia.Charis.Interfaces.IObjectAdministration admin) where T : Object => NewObject<T>();

    /// <summary>A new object whose reference <paramref name="parentAttributeName"/> points to this one.</summary>
    public T NewComposition<T>(string parentAttributeName) where T : Object => Created<T>(parentAttributeName, this);

    /// <summary>A new object, its reference <paramref name="referenceName"/> (if given) pointing to <paramref name="target"/>, written with its defaults.</summary>
    private static T Created<T>(string? referenceName = null, object? target = null) where T : Object
    {
        var result = Create<T>();
        if (referenceName != null && result.values.TryGetValue(referenceName, out var reference)) reference.AssignValueQuietly(target);
        // The new object has its Id before InitializeNewObject, so compositions made there point to it.
        result.UpdateObjectInDatabase();
        result.InitializeNewObject();
        result.UpdateObjectInDatabase();
        return result;
    }

    private static T Create<T>() where T : Object => (T)Activator.CreateInstance(ConcreteType(typeof(T)))!;

    /// <summary>The class to create for a type: the type itself, or the one class of the model that derives from it.</summary>
    public static Type ConcreteType(Type type) => !type.IsAbstract ? type : concreteTypes.GetOrAdd(type, t =>
        AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.OfType<Type>(); } })
            .Single(x => !x.IsAbstract && t.IsAssignableFrom(x)));

    private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, Type> concreteTypes = new();
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, string> tableNames = new();

    private static string TableOf(Type type) => tableNames.GetOrAdd(type, t => ((Object)Activator.CreateInstance(ConcreteType(t))!).DbTableName);

    private static string Columns(Type type, string field, string alias = "")
    {
        var names = type.GetField(field, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null) as string[];
        if (names == null && field == "ColumnNames") return Columns(type, "AllColumnNames", alias);
        return names == null ? alias + "*" : string.Join(", ", names.Select(n => $"{alias}[{n}]"));
    }

    #endregion

    #region finding

    public static IList<T> ObjectsUsingSql<T>(string sql, DatabaseSettings? settings = null) where T : Object =>
        Rows<T>(sql, []);

    public static T? ObjectUsingSql<T>(string sql, DatabaseSettings? settings = null) where T : Object =>
        ObjectsUsingSql<T>(sql, settings).FirstOrDefault();

    private static IList<T> Rows<T>(string sql, IEnumerable<DbParameter> parameters) where T : Object =>
        Database.Query(sql, parameters).Select(row =>
        {
            var result = Create<T>();
            result.Load(row);
            result.ReinitValues();
            return result;
        }).ToList();

    private static IList<T> Where<T>(string condition, params DbParameter[] parameters) where T : Object =>
        Rows<T>($"select {Columns(typeof(T), "ColumnNames", "x.")} from [{TableOf(typeof(T))}] x {condition}", parameters);

    public static IList<T> AllObjects<T>(DatabaseSettings? settings = null) where T : Object =>
        Where<T>("order by x.SortKey, x.Id");

    public static T? FirstObject<T>() where T : Object => Where<T>("order by x.Id limit 1").FirstOrDefault();

    public static T? ObjectById<T>(int? id, DatabaseSettings? settings = null) where T : Object =>
        id == null ? null : Where<T>("where x.Id=@v", Parameter("@v", id)).FirstOrDefault();

    public static T? ObjectByLoid<T>(Guid? loid, DatabaseSettings? settings = null) where T : Object =>
        loid == null ? null : Where<T>("where x.Loid=@v", Parameter("@v", loid.ToString())).FirstOrDefault();

    public static T? ObjectByValue<T>(string columnName, object? value, DatabaseSettings? settings = null) where T : Object =>
        ObjectsByValue<T>(columnName, value, settings).FirstOrDefault();

    public static IList<T> ObjectsByValue<T>(string columnName, object? value, DatabaseSettings? settings = null) where T : Object =>
        value == null
            ? Where<T>($"where x.[{columnName}] is null order by x.SortKey, x.Id")
            : Where<T>($"where x.[{columnName}]=@v order by x.SortKey, x.Id", Parameter("@v", ToDb(value)));

    /// <summary>The single object of a type, created when there is none.</summary>
    public static T? AssureObject<T>() where T : Object => FirstObject<T>() ?? NewObject<T>();

    /// <summary>The user's own object of a type (by its Owner), created when there is none; for a type without Owner the single object.</summary>
    public static T? OwnObject<T>(string? userName = null) where T : Object
    {
        if (Columns(typeof(T), "AllColumnNames").Contains("[Owner]") != true) return AssureObject<T>();
        var user = userName == null ? CurrentUser() : ObjectByValue<User>("UserName", userName);
        if (user?.Id == null) return null;
        return ObjectByValue<T>("Owner", user.Id) ?? Created<T>("Owner", user.Id);
    }

    /// <summary>The logged-in user: the one named by RuntimeSettings.UserName.</summary>
    public static User? CurrentUser() => ObjectByValue<User>("UserName", RuntimeSettings.UserName);

    protected T? CompositionByValue<T>(string parentAttributeName, string columnName, object? value) where T : Object =>
        Where<T>($"where x.[{parentAttributeName}]=@p and x.[{columnName}]=@v order by x.Id", Parameter("@p", Id), Parameter("@v", ToDb(value))).FirstOrDefault();

    protected T? ObjectByValueDeleteOthers<T>(string columnName, object? value) where T : Object
    {
        var all = ObjectsByValue<T>(columnName, value);
        foreach (var other in all.Skip(1)) other.DeleteInDatabase();
        return all.FirstOrDefault();
    }

    public static string GetKnownUpToSqlCondition(DateTime? knownUpTo, int? knownUpToId, string tableAlias)
    {
        if (knownUpTo == null) return "";
        var t = knownUpTo.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        return $"and ({tableAlias}.UpdatedOn > '{t}' or ({tableAlias}.UpdatedOn = '{t}' and {tableAlias}.Id > {knownUpToId ?? 0}))";
    }

    #endregion

    #region select statements

    public static string BuildSelectStatement(Type type, SqlCondition condition, bool force = false, bool useCommandParameter = false) =>
        Select(type, condition, null, null);

    public static string BuildSelectStatement(Type type, SqlCondition condition, OrderByColumn? orderByColumns) =>
        Select(type, condition, orderByColumns == null ? null : [orderByColumns], null);

    public static string BuildSelectStatement(Type type, SqlCondition condition, OrderByColumn? orderByColumns, bool force) =>
        Select(type, condition, orderByColumns == null ? null : [orderByColumns], null);

    public static string BuildSelectStatement(Type type, SqlCondition condition, OrderByColumn? orderByColumns, bool? useCommandParameter) =>
        Select(type, condition, orderByColumns == null ? null : [orderByColumns], null);

    public static string BuildSelectStatement(Type type, SqlCondition condition, OrderByColumn? orderByColumns, string? name, bool force = false) =>
        Select(type, condition, orderByColumns == null ? null : [orderByColumns], name);

    public static string BuildSelectStatement(Type type, SqlCondition condition, OrderByColumn? orderByColumns, string? tableNameInSql, bool? useCommandParameter) =>
        Select(type, condition, orderByColumns == null ? null : [orderByColumns], tableNameInSql);

    public static string BuildSelectStatement(Type type, SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql = null, bool force = false) =>
        Select(type, condition, orderByColumns, tableNameInSql);

    public static string BuildSelectStatement(Type type, SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql, bool? useCommandParameter) =>
        Select(type, condition, orderByColumns, tableNameInSql);

    public static string BuildSelectStatement(Type type, SqlCondition condition, IEnumerable<OrderByColumn>? orderByColumns, string? name, bool force = false) =>
        Select(type, condition, orderByColumns?.ToList(), name);

    private static string Select(Type type, SqlCondition condition, IList<OrderByColumn>? orderBy, string? alias)
    {
        alias ??= "x";
        var sql = $"select {Columns(type, "ColumnNames", alias + ".")} from [{TableOf(type)}] {alias} where {condition.ToSql(alias)}";
        return orderBy is { Count: > 0 } ? sql + " order by " + string.Join(", ", orderBy.Select(o => o.ToSql(alias))) : sql;
    }

    #endregion

    #region xml and documents

    public virtual void UpdateFromXml(XmlNode node) { }

    public virtual void WriteXml(XmlWriter writer)
    {
        writer.WriteElement("Loid", Loid);
        writer.WriteElement("SortKey", SortKey);
    }

    /// <summary>Fills the named document template (table DocumentTemplate) with this object's values: {Name} stands for the property Name.</summary>
    protected string GenerateHtmlFile(string documentTemplateName)
    {
        var template = Database.Query("select Content from DocumentTemplate where Name=@n", [Parameter("@n", documentTemplateName)]).Single()["Content"] as string;
        var html = System.Text.RegularExpressions.Regex.Replace(template!, @"\{(\w+)\}", m => (GetType().GetProperty(m.Groups[1].Value)?.GetValue(this) switch
        {
            null => "",
            string text => System.Net.WebUtility.HtmlEncode(text),
            var v => System.Net.WebUtility.HtmlEncode(Convert.ToString(v, CultureInfo.CurrentCulture))
        }) ?? "");
        var file = Path.Combine(Path.GetTempPath(), $"{documentTemplateName}_{Id}.html");
        System.IO.File.WriteAllText(file, html);
        return file;
    }

    #endregion

    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || (obj is Object o && Id != null && o.Id == Id && o.DbTableName == DbTableName);

    public override int GetHashCode() => DbTableName.GetHashCode();
}
