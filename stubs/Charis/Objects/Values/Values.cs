// Stand-in for the Charis framework: the value wrappers behind every property of an object.
// A value tracks whether it changed since loading, and a change outside quiet mode calls the
// owner's <Name>Changed(previous, new) handler.
using System.Globalization;
using de.ixvivia.Charis.Objects.Objects;
using File = de.ixvivia.Charis.Objects.Objects.File;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Charis.Objects.Values;

public abstract class Value
{
    protected Value(Object owner, string name)
    {
        Owner = owner;
        Name = name;
        owner.RegisterValue(this);
    }

    public Object Owner { get; }
    public string Name { get; }
    protected bool amended;

    public bool IsAmended() => amended;

    public void Reinit() => amended = false;

    /// <summary>Takes a raw value (a database value or an object) without change tracking.</summary>
    public abstract void AssignValueQuietly(object? value, string name);

    public void AssignValueQuietly(object? value) => AssignValueQuietly(value, Name);

    /// <summary>The value as it is stored in the database.</summary>
    public abstract object? DbValue { get; }
}

public abstract class Value<TV> : Value
{
    protected Value(Object owner, string name) : base(owner, name) { }

    protected TV? value;

    public virtual TV? _Value
    {
        get => value;
        set
        {
            if (EqualityComparer<TV>.Default.Equals(this.value, value!)) return;
            var previous = this.value;
            this.value = value;
            amended = true;
            Owner.ValueChanged(Name, previous, value);
        }
    }

    public override void AssignValueQuietly(object? value, string name) => this.value = value is null or DBNull ? default : Convert(value);

    protected abstract TV Convert(object value);

    public override object? DbValue => value;
}

public class StringValue(Object owner, string name) : Value<string>(owner, name)
{
    protected override string Convert(object value) => System.Convert.ToString(value, CultureInfo.InvariantCulture)!;
}

public class MemoValue(Object owner, string name) : StringValue(owner, name);

public class EmailAddressValue(Object owner, string name) : StringValue(owner, name);

public class BooleanValue(Object owner, string name) : Value<bool?>(owner, name)
{
    protected override bool? Convert(object value) => value is string s ? s == "1" || bool.Parse(s) : System.Convert.ToInt64(value) != 0;

    public override object? DbValue => value == null ? null : value.Value ? 1 : 0;
}

public class IntegerValue(Object owner, string name) : Value<int?>(owner, name)
{
    protected override int? Convert(object value) => System.Convert.ToInt32(value, CultureInfo.InvariantCulture);

    public string ToTechnicalString() => value?.ToString(CultureInfo.InvariantCulture) ?? "";
}

public class RealValue(Object owner, string name) : Value<decimal?>(owner, name)
{
    protected override decimal? Convert(object value) => System.Convert.ToDecimal(value, CultureInfo.InvariantCulture);

    public override object? DbValue => value == null ? null : (double)value.Value;
}

public class InstantValue(Object owner, string name) : Value<DateTime?>(owner, name)
{
    protected override DateTime? Convert(object value) => Database.ToDateTime(value);

    public override object? DbValue => value == null ? null : ToDb(value.Value);

    internal string ToDb(DateTime value) => value.ToString(Format, CultureInfo.InvariantCulture);

    protected virtual string Format => "yyyy-MM-dd HH:mm:ss";
}

public class DateValue(Object owner, string name) : InstantValue(owner, name)
{
    protected override string Format => "yyyy-MM-dd";
}

public class TimeValue(Object owner, string name) : Value<TimeSpan?>(owner, name)
{
    protected override TimeSpan? Convert(object value) => value is TimeSpan t ? t : TimeSpan.Parse((string)value, CultureInfo.InvariantCulture);

    public override object? DbValue => value?.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture);
}

public class GuidValue(Object owner, string name) : Value<Guid?>(owner, name)
{
    protected override Guid? Convert(object value) => value is Guid g ? g : Guid.Parse((string)value);

    public override object? DbValue => value?.ToString();
}

/// <summary>A file held in the table File; the column keeps its Id.</summary>
public class FileValue(Object owner, string name) : Value<File>(owner, name)
{
    protected override File Convert(object value) => value as File ?? Object.ObjectById<File>(System.Convert.ToInt32(value))!;

    public override object? DbValue => value?.Id;

    /// <summary>Loads the file at that path into the value.</summary>
    public string ValueAsFilePath
    {
        set
        {
            var file = _Value ?? Object.NewObject<File>();
            file.Name = Path.GetFileName(value);
            file.Content = System.IO.File.ReadAllBytes(value);
            file.WriteToDatabase();
            _Value = file;
        }
    }
}

/// <summary>A reference to another object, stored as its Id and loaded on first read.</summary>
public class ReferenceByIdValue<T>(Object owner, string name, bool allowsInverseAssignment = false, bool isMandatory = false, bool userResolvable = false, bool isGivenByCallee = false)
    : Value<T>(owner, name) where T : Object
{
    private int? id;

    public int? Id
    {
        get => value?.Id ?? id;
        set
        {
            if (Id == value) return;
            id = value;
            this.value = null;
            amended = true;
        }
    }

    public override T? _Value
    {
        get => value ??= id == null ? null : Object.ObjectById<T>(id);
        set
        {
            var previous = _Value;
            if (ReferenceEquals(previous, value) || (value?.Id != null && previous?.Id == value.Id)) return;
            this.value = value;
            id = value?.Id;
            amended = true;
            Owner.ValueChanged(Name, previous, value);
        }
    }

    public override void AssignValueQuietly(object? value, string name)
    {
        this.value = value as T;
        id = value is Object o ? o.Id : value is null or DBNull ? null : System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
    }

    protected override T Convert(object value) => (T)value;

    public override object? DbValue => Id;
}

/// <summary>A reference to another object, stored as its Loid.</summary>
public class ReferenceByLoidValue<T>(Object owner, string name) : Value<T>(owner, name) where T : Object
{
    private Guid? loid;

    public Guid? Loid
    {
        get => value?.Loid ?? loid;
        set
        {
            if (Loid == value) return;
            loid = value;
            this.value = null;
            amended = true;
        }
    }

    public override T? _Value
    {
        get => value ??= loid == null ? null : Object.ObjectByLoid<T>(loid);
        set
        {
            var previous = _Value;
            if (ReferenceEquals(previous, value)) return;
            this.value = value;
            loid = value?.Loid;
            amended = true;
            Owner.ValueChanged(Name, previous, value);
        }
    }

    public override void AssignValueQuietly(object? value, string name)
    {
        this.value = value as T;
        loid = value is Object o ? o.Loid : value is null or DBNull ? null : Guid.Parse(value.ToString()!);
    }

    protected override T Convert(object value) => (T)value;

    public override object? DbValue => Loid?.ToString();
}
