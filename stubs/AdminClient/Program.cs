// Stand-in for the framework's admin client, the host program that loads the model and presses
// its buttons. It opens the model database from the service's settings, creates or loads one
// object, sets its properties, presses one action and prints the message and the values.
//
//   AdminClient [--user NAME] CLASS (new|own|ID) [PROPERTY=VALUE ...] [--select LIST=ID ...]
//               [--do ACTION [PARAMETER=VALUE ...]]
//   AdminClient [--user NAME] task TECHNICALNAME
//   AdminClient [--user NAME] export CLASS (ID FILE.xml|FILE.csv)   import CLASS FILE   copy CLASS ID
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Xml;
using CsvHelper;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.AdminClient;

public static class Program
{
    public static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        RuntimeSettings.ApplyModelDatabaseSettings(Properties.Resources.modelDatabaseFile);
        var rest = new List<string>(args);
        if (rest.Count > 1 && rest[0] == "--user")
        {
            RuntimeSettings.UserName = rest[1];
            rest.RemoveRange(0, 2);
        }
        if (rest.Count == 2 && rest[0] == "task")
            return RunTask(rest[1]);
        if (rest.Count >= 3 && rest[0] is "export" or "import" or "copy")
        {
            var modelType = ModelType(rest[1]);
            if (rest[0] == "export" && rest.Count == 4) ExportXml(ById(modelType, rest[2])!, rest[3]);
            else if (rest[0] == "export") ExportCsv(modelType, rest[2]);
            else Print(rest[0] == "copy" ? Copy(ById(modelType, rest[2])!) : Import(modelType, rest[2]).Last());
            return 0;
        }
        if (rest.Count < 2)
        {
            Console.Error.WriteLine("AdminClient [--user NAME] CLASS (new|own|ID) [PROPERTY=VALUE ...] [--select LIST=ID ...] [--do ACTION [PARAMETER=VALUE ...]]");
            Console.Error.WriteLine("AdminClient [--user NAME] task TECHNICALNAME");
            Console.Error.WriteLine("AdminClient [--user NAME] export CLASS (ID FILE.xml|FILE.csv) | import CLASS FILE | copy CLASS ID");
            return 2;
        }

        var type = ModelType(rest[0]);
        var form = rest[1] switch
        {
            "new" => Call<Object>(nameof(Object.NewObject), type),
            "own" => Call<Object>(nameof(Object.OwnObject), type, (string?)null),
            var id => ById(type, id)
        } ?? throw new ArgumentException($"{rest[0]} {rest[1]} not found");
        var doAt = rest.IndexOf("--do");
        var selectAt = rest.IndexOf("--select");
        var admin = new Administration(form);
        foreach (var assignment in rest.Skip(2).Take((selectAt >= 0 ? selectAt : doAt >= 0 ? doAt : rest.Count) - 2))
            Set(form, assignment);
        if (selectAt >= 0)
            foreach (var selection in rest.Skip(selectAt + 1).TakeWhile(x => x != "--do"))
                admin.Select(selection);
        form.WriteToDatabase();

        string? message = null;
        if (doAt >= 0)
        {
            message = Press(form, admin, rest[doAt + 1], rest.Skip(doAt + 2).ToList());
            form.WriteToDatabase();
        }
        Console.WriteLine($"Message: {message ?? "(none)"}");
        Print(form);
        return 0;
    }

    /// <summary>Presses the action: its parameter object is made, prepared by ACTION_PrepareParameter and filled from the command line.</summary>
    private static string? Press(Object form, Administration admin, string action, List<string> values)
    {
        // An action with overloads is its button's form, the one with the fewest parameters.
        var method = form.GetType().GetMethods().Where(m => m.Name == action && m.GetParameters().FirstOrDefault()?.ParameterType == typeof(IObjectAdministration))
            .OrderBy(m => m.GetParameters().Length).First();
        var arguments = new List<object?> { admin };
        foreach (var parameter in method.GetParameters().Skip(1))
        {
            if (typeof(Object).IsAssignableFrom(parameter.ParameterType))
            {
                var parameterObject = Call<Object>(nameof(Object.NewObject), parameter.ParameterType)!;
                if (form.GetType().GetMethod(action + "_PrepareParameter") is { } prepare && !(bool)prepare.Invoke(form, [admin, parameterObject])!)
                    return $"{action}_PrepareParameter refused";
                values.ForEach(value => Set(parameterObject, value));
                parameterObject.WriteToDatabase();
                arguments.Add(parameterObject);
            }
            else
            {
                var value = values.FirstOrDefault(x => x.StartsWith(parameter.Name + "=", StringComparison.OrdinalIgnoreCase))?.Split('=', 2)[1];
                arguments.Add(Parse(value, parameter.ParameterType));
            }
        }
        try
        {
            return method.Invoke(form, arguments.ToArray())?.ToString();
        }
        catch (TargetInvocationException e) when (e.InnerException != null)
        {
            return $"{e.InnerException.GetType().Name}: {e.InnerException.Message}";
        }
    }

    /// <summary>Runs a data-migration task from its row and records its execution.</summary>
    internal static int RunTask(string technicalName)
    {
        // The task classes are the model's, which need not be loaded yet.
        var task = Call<IList>(nameof(Object.ObjectsByValue), ModelType(nameof(DataMigrationTask)), "TechnicalName", technicalName, null)!.Cast<DataMigrationTask>().FirstOrDefault()
                   ?? throw new ArgumentException($"No DataMigrationTask {technicalName}");
        var execution = Call<DataMigrationTaskExecution>(nameof(Object.NewObject), ModelType(nameof(DataMigrationTaskExecution)))!;
        execution.DataMigrationTask = task;
        execution.DataMigrationTaskRef = task;
        execution.ExecutionStartedOn = DateTime.Now;
        execution.WriteToDatabase();
        var run = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(task.ClassName!)).First(t => t != null)!;
        ((IMigrationTask)Activator.CreateInstance(run)!).Run();
        execution.ExecutionFinishedOn = DateTime.Now;
        execution.WriteToDatabase();
        Console.WriteLine($"{task.Name}: run from {execution.ExecutionStartedOn} to {execution.ExecutionFinishedOn}");
        return 0;
    }

    /// <summary>The object as an XML element named by its class, its values written by its WriteXml.</summary>
    internal static void ExportXml(Object obj, string file)
    {
        using var writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true });
        writer.WriteStartElement(obj.GetType().Name);
        obj.WriteXml(writer);
        writer.WriteEndElement();
    }

    /// <summary>All objects of the class as their transfer shapes (ToDataObject), one CSV row each.</summary>
    internal static void ExportCsv(Type type, string file)
    {
        using var csv = new CsvWriter(new StreamWriter(file), CultureInfo.InvariantCulture);
        csv.WriteRecords(Call<IList>(nameof(Object.AllObjects), type, (de.ixvivia.Charis.Conf.DatabaseSettings?)null)!.Cast<Object>()
            .Select(x => x.GetType().GetMethod("ToDataObject", Type.EmptyTypes)!.Invoke(x, null)));
    }

    /// <summary>Reads an XML element (UpdateFromXml) or CSV rows (UpdateFromDataObject) into the object with the same Loid, or a new one, and writes it.</summary>
    internal static List<Object> Import(Type type, string file)
    {
        var result = new List<Object>();
        if (file.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
        {
            var update = Object.ConcreteType(type).GetMethods().Single(m => m.Name == "UpdateFromDataObject" && m.DeclaringType!.Assembly == type.Assembly);
            using var csv = new CsvReader(new StreamReader(file), CultureInfo.InvariantCulture);
            foreach (var row in csv.GetRecords(update.GetParameters()[0].ParameterType).ToList())
            {
                var obj = Target(type, (Guid?)row.GetType().GetProperty("Loid")!.GetValue(row));
                update.Invoke(obj, [row]);
                obj.WriteToDatabase();
                result.Add(obj);
            }
            return result;
        }
        var document = new XmlDocument();
        document.Load(file);
        var loid = document.DocumentElement!.GetChildNodeValue("Loid");
        var target = Target(type, string.IsNullOrEmpty(loid) ? null : Guid.Parse(loid));
        target.UpdateFromXml(document.DocumentElement);
        target.WriteToDatabase();
        return [target];
    }

    private static Object Target(Type type, Guid? loid) =>
        Call<Object>(nameof(Object.ObjectByLoid), type, loid, null) ?? Call<Object>(nameof(Object.NewObject), type)!;

    /// <summary>A new object of the same class made a deep copy of the source by its DeepCopyFrom, and written.</summary>
    internal static Object Copy(Object source)
    {
        var copy = Call<Object>(nameof(Object.NewObject), source.GetType())!;
        copy.GetType().GetMethods().Where(m => m.Name == nameof(Object.DeepCopyFrom) && m.GetParameters()[0].ParameterType.IsInstanceOfType(source))
            .OrderByDescending(m => m.GetParameters()[0].ParameterType == source.GetType()).First().Invoke(copy, [source, null]);
        copy.WriteToDatabase();
        return copy;
    }

    internal static Type ModelType(string name) => typeof(Objects.Objects.Mitarbeiter).Assembly.GetTypes()
        .Single(t => t.Name == name && typeof(Object).IsAssignableFrom(t));

    private static Object? ById(Type type, string id) => Call<Object>(nameof(Object.ObjectById), type, (int?)int.Parse(id), null);

    private static T? Call<T>(string name, Type type, params object?[] arguments) => (T?)typeof(Object)
        .GetMethods().Single(m => m.Name == name && m.IsGenericMethod && m.GetParameters().Length == arguments.Length)
        .MakeGenericMethod(Object.ConcreteType(type)).Invoke(null, arguments);

    /// <summary>PROPERTY=VALUE; a reference takes the Id of the object.</summary>
    private static void Set(Object target, string assignment)
    {
        var (name, value) = (assignment.Split('=', 2)[0], assignment.Split('=', 2)[1]);
        var property = target.GetType().GetProperty(name) ?? throw new ArgumentException($"{target.GetType().Name} has no {name}");
        property.SetValue(target, Parse(value, property.PropertyType));
    }

    private static object? Parse(string? value, Type type)
    {
        if (string.IsNullOrEmpty(value)) return null;
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (typeof(Object).IsAssignableFrom(type)) return ById(type, value);
        if (type == typeof(DateTime)) return DateTime.Parse(value, CultureInfo.InvariantCulture);
        if (type == typeof(TimeSpan)) return TimeSpan.Parse(value, CultureInfo.InvariantCulture);
        if (type == typeof(Guid)) return Guid.Parse(value);
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    internal static void Print(Object obj)
    {
        Console.WriteLine($"{obj.GetType().Name} {obj.Id}: {obj}");
        foreach (var property in obj.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && !p.Name.StartsWith("v_") && p.Name is not ("DbTableName" or "EntityName")
                     && p.DeclaringType != typeof(Object)).OrderBy(p => p.Name))
        {
            string text;
            try
            {
                text = property.GetValue(obj) switch
                {
                    null => "",
                    string s => s,
                    Object o => $"{o} (Id {o.Id})",
                    DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    IEnumerable e => $"{e.Cast<object>().Count()} rows: " + string.Join("; ", e.Cast<object>().Take(10).Select(x => x is Object o ? $"{o.Id} {o}" : x)),
                    IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
                    var v => v.ToString() ?? ""
                };
            }
            catch (Exception e)
            {
                text = $"! {(e.InnerException ?? e).Message}";
            }
            Console.WriteLine($"  {property.Name} = {text}");
        }
    }
}

/// <summary>The form of one object: Await runs at once, rows are added to and selected in the object's lists, Close saves.</summary>
internal sealed class Administration(Object form) : IObjectAdministration
{
    private readonly Dictionary<string, Object?> selected = new();

    public void Select(string selection)
    {
        var (list, id) = (selection.Split('=')[0], int.Parse(selection.Split('=')[1]));
        selected[list] = Rows(list).FirstOrDefault(x => x.Id == id) ?? throw new ArgumentException($"{list} has no row {id}");
    }

    private List<Object> Rows(string attributeName) =>
        ((IEnumerable?)form.GetType().GetProperty(attributeName)?.GetValue(form))?.Cast<Object>().ToList() ?? [];

    public void Await(VoidBackgroundWorkerMethod method) => method(Worker());

    public void Await(VoidBackgroundWorkerMethodWithParameter method, object parameter) => method(Worker(), parameter);

    private static BackgroundWorker Worker()
    {
        var worker = new BackgroundWorker { WorkerReportsProgress = true };
        worker.ProgressChanged += (_, e) => Console.WriteLine($"  {e.ProgressPercentage}% {e.UserState}");
        return worker;
    }

    public Object? AddRow(string attributeName, bool putRowIntoEditMode = false)
    {
        var row = form.AddObjectFor(attributeName);
        selected[attributeName] = row;
        Console.WriteLine($"Row added to {attributeName}: {row?.GetType().Name} {row?.Id}");
        return row;
    }

    public Object? SelectedRow(string attributeName) => selected.GetValueOrDefault(attributeName);

    public void ActivateSelectedRow(string attributeName)
    {
        if (SelectedRow(attributeName) is { } row) ShowObject(row, attributeName);
    }

    public void DeleteSelectedRow(string attributeName)
    {
        SelectedRow(attributeName)?.DeleteInDatabase();
        selected.Remove(attributeName);
        form.Touch();
    }

    public void MoveUpSelectedRow(string attributeName) => Move(attributeName, -1);

    public void MoveDownSelectedRow(string attributeName) => Move(attributeName, 1);

    /// <summary>Swaps the sort key of the selected row with its neighbour's.</summary>
    private void Move(string attributeName, int step)
    {
        var rows = Rows(attributeName);
        var index = rows.FindIndex(x => Equals(x, SelectedRow(attributeName)));
        if (index < 0 || index + step < 0 || index + step >= rows.Count) return;
        for (var i = 0; i < rows.Count; i++) rows[i].SortKey = i;
        (rows[index].SortKey, rows[index + step].SortKey) = (index + step, index);
        rows.ForEach(x => x.WriteToDatabase());
        form.Touch();
    }

    public object? GetObjectList(string attributeName) => Rows(attributeName);

    public void ShowObject(Object obj, string formViewName, object? objectList = null, object? x = null)
    {
        Console.WriteLine($"Form {formViewName}:");
        Program.Print(obj);
    }

    public void Close()
    {
        form.WriteToDatabase();
        Console.WriteLine("Form closed.");
    }
}
