// Stand-in for the Charis framework: its own entities (users, privileges, data-migration tasks,
// files), which the model's generated classes derive from. Each keeps its own columns.
using System.Data.Common;
using System.Globalization;
using System.Xml;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Charis.Objects.Objects;

/// <summary>An object of the framework whose own columns are the given values.</summary>
public abstract class FrameworkObject : Object
{
    protected abstract Value[] OwnValues { get; }

    public override bool IsAmended() => base.IsAmended() || OwnValues.Any(v => v.IsAmended());

    public override void ReinitValues()
    {
        base.ReinitValues();
        foreach (var v in OwnValues) v.Reinit();
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        foreach (var v in OwnValues)
            if (value.ContainsKey(v.Name)) v.AssignValueQuietly(value[v.Name], v.Name);
    }

    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        foreach (var v in OwnValues) AddUpdateAssignment(assignments, v.Name);
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        foreach (var v in OwnValues) AddDbParameter(parameters, v.Name, v.DbValue);
    }

    public override void DeepCopyFrom(Object? source, ProgressObserver? progressObserver = null)
    {
        base.DeepCopyFrom(source, progressObserver);
        foreach (var v in OwnValues) v.AssignValueQuietly((source as FrameworkObject)?.OwnValues.First(x => x.Name == v.Name).DbValue);
    }

    /// <summary>Texts, flags and points in time as elements; references by Id and contents stay out.</summary>
    private IEnumerable<Value> XmlValues => OwnValues.Where(v => v is StringValue or BooleanValue or InstantValue);

    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);
        foreach (var v in XmlValues) writer.WriteElement(v.Name, Convert.ToString(v.DbValue, CultureInfo.InvariantCulture));
    }

    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        foreach (var v in XmlValues)
            if (node[v.Name] is { } child) v.AssignValueQuietly(child.InnerText == "" ? null : child.InnerText);
    }

    /// <summary>Takes the values of the data object's properties of the same names.</summary>
    protected void UpdateFromDataObject(object from)
    {
        foreach (var v in OwnValues)
            if (from.GetType().GetProperty(v.Name) is { } p && p.PropertyType != typeof(Guid?)) GetType().GetProperty(v.Name)?.SetValue(this, p.GetValue(from));
    }
}

public abstract class User : FrameworkObject
{
    protected User()
    {
        v_FirstName = new StringValue(this, "FirstName");
        v_LastName = new StringValue(this, "LastName");
        v_Fullname = new StringValue(this, "Fullname");
        v_UserName = new StringValue(this, "UserName");
        v_Comment = new StringValue(this, "Comment");
        v_PasswordHash = new StringValue(this, "PasswordHash");
        v_PasswordSalt = new StringValue(this, "PasswordSalt");
        v_Hidden = new BooleanValue(this, "Hidden");
        v_Language = new ReferenceByIdValue<Object>(this, "Language");
    }

    protected override Value[] OwnValues => [v_FirstName, v_LastName, v_Fullname, v_UserName, v_Comment, v_PasswordHash, v_PasswordSalt, v_Hidden, v_Language];

    public StringValue v_FirstName { get; }
    public StringValue v_LastName { get; }
    public StringValue v_Fullname { get; }
    public StringValue v_UserName { get; }
    public StringValue v_Comment { get; }
    public StringValue v_PasswordHash { get; }
    public StringValue v_PasswordSalt { get; }
    public BooleanValue v_Hidden { get; }
    public ReferenceByIdValue<Object> v_Language { get; }

    public string? FirstName { get => v_FirstName._Value; set => v_FirstName._Value = value; }
    public string? LastName { get => v_LastName._Value; set => v_LastName._Value = value; }
    public string? Fullname { get => v_Fullname._Value; set => v_Fullname._Value = value; }
    public string? UserName { get => v_UserName._Value; set => v_UserName._Value = value; }
    public string? Comment { get => v_Comment._Value; set => v_Comment._Value = value; }
    public string? Password { get; set; }
    public string? PasswordHash { get => v_PasswordHash._Value; set => v_PasswordHash._Value = value; }
    public string? PasswordSalt { get => v_PasswordSalt._Value; set => v_PasswordSalt._Value = value; }
    public bool? Hidden { get => v_Hidden._Value; set => v_Hidden._Value = value; }
    /// <summary>The user's language; only its Id is kept here, the model loads its own Language by it.</summary>
    public Object? Language => v_Language.Id == null ? null : new LanguageId(v_Language.Id);

    private sealed class LanguageId : Object
    {
        public LanguageId(int? id) { StartQuietMode(); Id = id; StopQuietMode(); }
        public override string DbTableName => "Language";
    }

    /// <summary>True when a row of UserPrivilege gives this user the privilege.</summary>
    public bool HasPrivilege(Privilege privilege) => Id != null && privilege?.Id != null &&
        Database.Query("select 1 from [UserPrivilege] where [User]=@u and [Privilege]=@p", [Parameter("@u", Id), Parameter("@p", privilege.Id)]).Count > 0;

    protected void UpdateFromDataObject(DataObjects.User from) => base.UpdateFromDataObject(from);
}

public abstract class Privilege : FrameworkObject
{
    protected Privilege() => v_Name = new StringValue(this, "Name");

    protected override Value[] OwnValues => [v_Name];
    public StringValue v_Name { get; }
    public string? Name { get => v_Name._Value; set => v_Name._Value = value; }

    protected void UpdateFromDataObject(DataObjects.Privilege from) => base.UpdateFromDataObject(from);
}

public abstract class DataMigrationTask : FrameworkObject
{
    protected DataMigrationTask()
    {
        v_Name = new StringValue(this, "Name");
        v_TechnicalName = new StringValue(this, "TechnicalName");
        v_ClassName = new StringValue(this, "ClassName");
        v_Description = new StringValue(this, "Description");
    }

    protected override Value[] OwnValues => [v_Name, v_TechnicalName, v_ClassName, v_Description];
    public StringValue v_Name { get; }
    public StringValue v_TechnicalName { get; }
    public StringValue v_ClassName { get; }
    public StringValue v_Description { get; }
    public string? Name { get => v_Name._Value; set => v_Name._Value = value; }
    public string? TechnicalName { get => v_TechnicalName._Value; set => v_TechnicalName._Value = value; }
    public string? ClassName { get => v_ClassName._Value; set => v_ClassName._Value = value; }
    public string? Description { get => v_Description._Value; set => v_Description._Value = value; }

    protected void UpdateFromDataObject(DataObjects.DataMigrationTask from) => base.UpdateFromDataObject(from);
}

public abstract class DataMigrationTaskExecution : FrameworkObject
{
    protected DataMigrationTaskExecution()
    {
        v_DataMigrationTask = new ReferenceByIdValue<DataMigrationTask>(this, "DataMigrationTask");
        v_DataMigrationTaskRef = new ReferenceByLoidValue<DataMigrationTask>(this, "DataMigrationTaskRef");
        v_ExecutionStartedOn = new InstantValue(this, "ExecutionStartedOn");
        v_ExecutionFinishedOn = new InstantValue(this, "ExecutionFinishedOn");
    }

    protected override Value[] OwnValues => [v_DataMigrationTask, v_DataMigrationTaskRef, v_ExecutionStartedOn, v_ExecutionFinishedOn];
    public ReferenceByIdValue<DataMigrationTask> v_DataMigrationTask { get; }
    public ReferenceByLoidValue<DataMigrationTask> v_DataMigrationTaskRef { get; }
    public InstantValue v_ExecutionStartedOn { get; }
    public InstantValue v_ExecutionFinishedOn { get; }
    public DataMigrationTask? DataMigrationTask { get => v_DataMigrationTask._Value; set => v_DataMigrationTask._Value = value; }
    public DataMigrationTask? DataMigrationTaskRef { get => v_DataMigrationTaskRef._Value; set => v_DataMigrationTaskRef._Value = value; }
    public DateTime? ExecutionStartedOn { get => v_ExecutionStartedOn._Value; set => v_ExecutionStartedOn._Value = value; }
    public DateTime? ExecutionFinishedOn { get => v_ExecutionFinishedOn._Value; set => v_ExecutionFinishedOn._Value = value; }

    protected void UpdateFromDataObject(DataObjects.DataMigrationTaskExecution from) => base.UpdateFromDataObject(from);
}

/// <summary>A file kept in the database (table File).</summary>
public class File : FrameworkObject
{
    public File()
    {
        v_Name = new StringValue(this, "Name");
        v_Content = new BlobValue(this, "Content");
    }

    public override string DbTableName => "File";
    protected override Value[] OwnValues => [v_Name, v_Content];
    private StringValue v_Name { get; }
    private BlobValue v_Content { get; }
    public string? Name { get => v_Name._Value; set => v_Name._Value = value; }
    public byte[]? Content { get => v_Content._Value; set => v_Content._Value = value; }

    public static File? FromBase64String(string? base64) => string.IsNullOrEmpty(base64) ? null : NewObject<File>().UpdateFromBase64(base64);

    public static File? FromXmlNode(XmlNode node) => FromBase64String(node.InnerText);

    public File? UpdateFromBase64(string? base64)
    {
        Content = string.IsNullOrEmpty(base64) ? null : Convert.FromBase64String(base64);
        WriteToDatabase();
        return this;
    }

    public string? ToBase64() => Content == null ? null : Convert.ToBase64String(Content);

    public override string ToString() => Name ?? "";

    private sealed class BlobValue(Object owner, string name) : Value<byte[]>(owner, name)
    {
        protected override byte[] Convert(object value) => (byte[])value;
    }
}
