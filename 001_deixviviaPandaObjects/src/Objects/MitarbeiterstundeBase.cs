using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects.SqlHelper;
using System.Collections;
using System.Xml;
using Abstract = de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects;

/// <summary>
/// Represents a row in database table Mitarbeiterstunde.
/// </summary>
public abstract class MitarbeiterstundeBase : Abstract.Object {

    /// <summary>
    /// Tabellenname zu dem korrespondierenden Objekt.
    /// </summary>
    public override string DbTableName {
        get {
            return TableName;
        }
    }

    /// <summary>
    /// Returns the number of compositions for this object.
    /// </summary>
    /// <returns>Number of compositions.</returns>
    public int GetCompositionObjectsCount() {
        // Fixed at 1 even though CompositionPropertyNames is empty.
        return 1;
    }

    /// <summary>
    /// Performs a deep copy of all values from <paramref name="source"/>
    /// </summary>
    /// <param name="source"></param>
    public virtual void DeepCopyFrom(
        Mitarbeiterstunde? source,
        ProgressObserver? progressObserver = null) {
        // The message is taken before copying, so a null source still counts as one step with a
        // null message.
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        base.DeepCopyFrom(source);
        // Quiet mode spans the whole field copy, and the finally block restores normal mode even
        // if an assignment throws.
        StartQuietMode();
        try {
            // Aktivität is not copied here. Whatever the base copy or the caller leaves in it
            // stays, while a null source clears the other three fields.
            Mitarbeiter = source?.Mitarbeiter;
            Stunden = source?.Stunden;
            AnteilInProzent = source?.AnteilInProzent;
        }
        finally {
            StopQuietMode();
        }
    }

    public override void DeepLoad() {
        DateTime startTime = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try {
            // Reading every property in turn forces each value, including both references, to load
            // while quiet mode is on. The locals are never used; the reads themselves are the
            // point.
            var id = Id;
            var loid = Loid;
            var createdOn = CreatedOn;
            var updatedOn = UpdatedOn;
            var sortKey = SortKey;
            var aktivit_t = Aktivität;
            var mitarbeiter = Mitarbeiter;
            var stunden = Stunden;
            var anteilInProzent = AnteilInProzent;
        }
        finally {
            StopQuietMode();
            // Logged in finally, so the duration is recorded even when loading throws.
            Log.LogDuration(System.Reflection.MethodInfo.GetCurrentMethod(), startTime, this.ToString());
        }
    }

    /// <summary>
    /// Every value object is bound to this instance under its column name, and these names must
    /// match ColumnNames.
    /// </summary>
    protected MitarbeiterstundeBase() {
        v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität");
        v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter");
        v_Stunden = new RealValue(this, "Stunden");
        v_AnteilInProzent = new RealValue(this, "AnteilInProzent");
    }

    public Aktivität Aktivität {
        get {
            return v_Aktivität._Value;
        }
        set {
            // Assigning only when the value differs keeps an unchanged reference from being marked
            // as amended.
            if (!Equals(v_Aktivität._Value, value)) {
                v_Aktivität._Value = value;
            }
        }
    }

    public ReferenceByIdValue<Aktivität> v_Aktivität { get; }

    public Mitarbeiter Mitarbeiter {
        get {
            return v_Mitarbeiter._Value;
        }
        set {
            if (!Equals(v_Mitarbeiter._Value, value)) {
                v_Mitarbeiter._Value = value;
            }
        }
    }

    public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

    public decimal? Stunden {
        get {
            return v_Stunden._Value;
        }
        set {
            // Assigned without an equality check, so any assignment, even of the same value, goes
            // to the value object.
            v_Stunden._Value = value;
        }
    }

    public RealValue v_Stunden { get; }

    public decimal? AnteilInProzent {
        get {
            return v_AnteilInProzent._Value;
        }
        set {
            v_AnteilInProzent._Value = value;
        }
    }

    public RealValue v_AnteilInProzent { get; }

    public override void OnAmended() {
        base.OnAmended();
        // Amendments are passed on to the activity, so a changed hours entry also marks its
        // activity as amended. Mitarbeiter is not notified.
        Aktivität?.OnAmended();
    }

    /// <summary>
    /// True as soon as the base or any one of the four values reports a change. Any new field has
    /// to be added here, in ReinitValues, in both update lists and in the XML and data object
    /// mappings.
    /// </summary>
    public override bool IsAmended() {
        if (base.IsAmended()) {
            return true;
        }
        if (v_Aktivität.IsAmended()) {
            return true;
        }
        if (v_Mitarbeiter.IsAmended()) {
            return true;
        }
        if (v_Stunden.IsAmended()) {
            return true;
        }
        if (v_AnteilInProzent.IsAmended()) {
            return true;
        }
        return false;
    }

    public override void ReinitValues() {
        base.ReinitValues();
        v_Aktivität.Reinit();
        v_Mitarbeiter.Reinit();
        v_Stunden.Reinit();
        v_AnteilInProzent.Reinit();
    }

    public override void ResetTransientValues() {
        base.ResetTransientValues();
    }

    protected override void WriteSingleValueCompositions() {
        base.WriteSingleValueCompositions();
    }

    protected override void DeleteCompositions() {
        base.DeleteCompositions();
    }

    protected override void RefreshDynamicValues() {
        base.RefreshDynamicValues();
        // Only the activity is refreshed along with this record.
        Aktivität?.Refresh();
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?>? value) {
        base.UpdateObjectFromPersistentValues(value);
        // The key checks allow a partial dictionary, so absent columns keep their current values.
        // The dictionary itself must not be null, because the null-forgiving operator suppresses
        // the check.
        if (value!.ContainsKey("Aktivität")) {
            v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
        }
        if (value!.ContainsKey("Mitarbeiter")) {
            v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
        }
        if (value!.ContainsKey("Stunden")) {
            v_Stunden.AssignValueQuietly(value["Stunden"], "Stunden");
        }
        if (value!.ContainsKey("AnteilInProzent")) {
            v_AnteilInProzent.AssignValueQuietly(value["AnteilInProzent"], "AnteilInProzent");
        }
    }

    protected override void AddUpdateAssignments(List<string> assignments) {
        base.AddUpdateAssignments(assignments);
        // These names must match the parameter names added in AddUpdateCommandParameters one for
        // one.
        AddUpdateAssignment(assignments, "Aktivität");
        AddUpdateAssignment(assignments, "Mitarbeiter");
        AddUpdateAssignment(assignments, "Stunden");
        AddUpdateAssignment(assignments, "AnteilInProzent");
    }

    protected override void AddUpdateCommandParameters(List<System.Data.Common.DbParameter> parameters) {
        base.AddUpdateCommandParameters(parameters);
        // References are stored by Id. An unset reference passes whatever Id the value object
        // holds for no target.
        AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
        AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
        AddDbParameter(parameters, "Stunden", Stunden);
        AddDbParameter(parameters, "AnteilInProzent", AnteilInProzent);
    }

    public override void UpdateFromXml(XmlNode node) {
        base.UpdateFromXml(node);
        StartQuietMode();
        try {
            foreach (XmlNode childNode in node.ChildNodes) {
                var innerText = childNode.InnerText;
                var loid = childNode.Attributes?["Loid"]?.Value;
                switch (childNode.Name) {
                    case "Loid":
                        if (!String.IsNullOrEmpty(innerText)) {
                            // Setting Loid writes the record to the database right away, while
                            // quiet mode is still on. Fields handled after this element in the
                            // same node are only assigned in memory, so they depend on a later
                            // save.
                            Loid = new Guid(innerText);
                            UpdateObjectInDatabase();
                        }
                        break;
                    case "Aktivität":
                        // A Loid attribute is required. Without one the reference becomes null
                        // even when the inner text names an activity. With one, the lookup tries
                        // Loid first and only falls back to Bezeichnung when the Loid is unknown.
                        // Guid.Parse throws on a malformed Loid and leaves quiet mode through the
                        // finally block.
                        Aktivität = String.IsNullOrEmpty(loid)
                            ? (Aktivität?)null
                            : ObjectByValue<Aktivität>("Loid", Guid.Parse(loid)) ?? ObjectByValue<Aktivität>("Bezeichnung", innerText);
                        break;
                    case "Mitarbeiter":
                        // Same rule as for Aktivität, except the fallback matches the inner text
                        // against Anzeige.
                        Mitarbeiter = String.IsNullOrEmpty(loid)
                            ? (Mitarbeiter?)null
                            : ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(loid)) ?? ObjectByValue<Mitarbeiter>("Anzeige", innerText);
                        break;
                    case "Stunden":
                        // Parsed with the invariant culture, so "7.5" reads as seven and a half
                        // hours whatever the server locale is. An empty element clears the value
                        // instead of failing.
                        Stunden = String.IsNullOrEmpty(innerText) ? (decimal?)null : Decimal.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case "AnteilInProzent":
                        AnteilInProzent = String.IsNullOrEmpty(innerText) ? (decimal?)null : Decimal.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }
        finally {
            StopQuietMode();
        }
    }

    public override void WriteXml(XmlWriter writer) {
        base.WriteXml(writer);
        writer.WriteElement("Aktivität", Aktivität);
        writer.WriteElement("Mitarbeiter", Mitarbeiter);
        writer.WriteElement("Stunden", Stunden);
        writer.WriteElement("AnteilInProzent", AnteilInProzent);
    }

    public DataObjects.Mitarbeiterstunde ToDataObject() {
        return new DataObjects.Mitarbeiterstunde {
            Id = this.Id,
            Loid = this.Loid,
            CreatedOn = this.CreatedOn,
            UpdatedOn = this.UpdatedOn,
            SortKey = this.SortKey,
            Aktivität = this.Aktivität?.Loid,
            Mitarbeiter = this.Mitarbeiter?.Loid,
            Stunden = this.Stunden,
            AnteilInProzent = this.AnteilInProzent,
        };
    }

    /// <summary>
    /// Id and SortKey are not taken over, so the local row identity stays as it is. A Loid with no
    /// matching object sets the reference to whatever ObjectByLoid returns for it.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.Mitarbeiterstunde from) {
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
        Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
        Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
        Stunden = from.Stunden;
        AnteilInProzent = from.AnteilInProzent;
    }

    public override string EntityName {
        get {
            return "Mitarbeiterstunde";
        }
    }

    /// <summary>
    /// Tabellenname zu der ColumnNames-Information.
    /// </summary>
    public static readonly string TableName = "Mitarbeiterstunde";

    /// <summary>
    /// Alle zum Objekt korrespondierenden Datenbankspalten, insbesondere ohne Secondary-Key-Spalten. Damit sind diese Spalten garantiert auch über CharisObject.DataObject verfügbar. 
    /// </summary>
    public static readonly string[] ColumnNames = {
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "Aktivität",
        "Mitarbeiter",
        "Stunden",
        "AnteilInProzent"
    };

    /// <summary>
    /// Alle Datenbankspalten inkl. Secondary-Key-Spalten. Benennung der Spalten ohne Wähung, z.B. [Identifier].
    /// </summary>
    public static readonly string[] AllColumnNames = {
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "Aktivität",
        "Mitarbeiter",
        "Stunden",
        "AnteilInProzent"
    };

    /// <summary>
    /// Namen aller Kompositions-Attribute.
    /// </summary>
    public static readonly string[] CompositionPropertyNames = {
    };

    /// <summary>
    /// Wenn vorhanden, gibt diese Eigenschaft das Attribut an, dessen Wert eindeutig für das Objekt sein soll.
    /// </summary>
    public static readonly string IdentifyingAttributeName = "";

    /// <summary>
    /// Returns ColumnNames as string, optionally prefixed with "<paramref name="prefix"/>.".
    /// </summary>
    /// <returns>Column names in a form as they are to be used in CRUD operations.</returns>
    /// <param name="prefix">Used to prefix column names in case of joins using the SQL alias prefix.</param>
    public static string GetColumnNamesAsString(string prefix) {
        // For a prefix "x" this gives "x.[Id], x.[Loid], …"; the brackets quote names such as
        // Aktivität.
        return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
    }

    /// <summary>
    /// Provides a new plain instance.
    /// </summary>
    public new static Mitarbeiterstunde NewObject() {
        return Abstract.Object.NewObject<Mitarbeiterstunde>();
    }

    /// <summary>
    /// Returns the KeyIdMap for the given parameters.
    /// </summary>
    public static new IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null,
        object? inverseAttributeTarget = null) {
        // Anything that is not an Abstract.Object gives a null Id, so the filter then looks for a
        // null column value.
        var inverseAttributeTargetId = (inverseAttributeTarget as Abstract.Object)?.Id;
        // Rows without an Id are dropped. The key is the display text plus the technical Id, so
        // two rows that display the same text still get different keys.
        return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId))
            .Where(x => x.Id is not null)
            .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id!.GetValueOrDefault());
    }

    /// <summary>
    /// Provides all plain Mitarbeiterstunde instances.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> AllObjects(DatabaseSettings? settings = null) {
        return Abstract.Object.AllObjects<Mitarbeiterstunde>(settings);
    }

    /// <summary>
    /// Provides filtered importable entities.
    ///
    /// Tries to import elements which are "older" than objects already known in the system, i.e. include:
    ///
    /// - UpdatedOn is older
    /// - UpdatedOn is the same but Id is less or equal than the latest Id
    ///
    /// Either <paramref name="knownUpTo"/> and/or <paramref name="knownUpToId"/> should be provided. The caller is responsible to provide correct arguments.
    /// </summary>
    public new static IList<Mitarbeiterstunde> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
        // Selects at most ten rows per call, ordered by UpdatedOn then Id, so a caller can page
        // through imports by passing the last UpdatedOn and Id it saw as knownUpTo and
        // knownUpToId. If the order by changed, a repeated call could skip rows or return the same
        // ones again.
        return Abstract.Object.ObjectsUsingSql<Mitarbeiterstunde>($"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
    }

    /// <summary>
    /// Provides an instance for the given identifier.
    ///
    /// Might return an instance which is marked as deleted.
    /// </summary>
    public new static Mitarbeiterstunde? ObjectById(int? id, DatabaseSettings? settings = null) {
        return Abstract.Object.ObjectById<Mitarbeiterstunde>(id, settings);
    }

    /// <summary>
    /// Provides an instance for the given loid.
    ///
    /// Might return an instance which is marked as deleted.
    /// </summary>
    public new static Mitarbeiterstunde? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) {
        return Abstract.Object.ObjectByLoid<Mitarbeiterstunde>(loid, settings);
    }

    /// <summary>
    /// Provides a plain instance representing the current user.
    /// </summary>
    public new static Mitarbeiterstunde OwnObject() {
        return Abstract.Object.OwnObject<Mitarbeiterstunde>();
    }

    #region ObjectsByValue

    /// <summary>
    /// Provides plain instances for the given name and value.
    ///
    /// Might return instances which are marked as deleted.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> ObjectsByValue(string columnName, bool? value) {
        return Abstract.Object.ObjectsByValue<Mitarbeiterstunde>(columnName, value);
    }

    /// <summary>
    /// Provides plain instances for the given name and value.
    ///
    /// Might return instances which are marked as deleted.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> ObjectsByValue(string columnName, Guid? value) {
        return Abstract.Object.ObjectsByValue<Mitarbeiterstunde>(columnName, value);
    }

    /// <summary>
    /// Provides plain instances for the given name and value.
    ///
    /// Might return instances which are marked as deleted.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> ObjectsByValue(string columnName, DateTime? value) {
        return Abstract.Object.ObjectsByValue<Mitarbeiterstunde>(columnName, value);
    }

    /// <summary>
    /// Provides plain instances for the given name and value.
    ///
    /// Might return instances which are marked as deleted.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> ObjectsByValue(string columnName, int? value) {
        return Abstract.Object.ObjectsByValue<Mitarbeiterstunde>(columnName, value);
    }

    /// <summary>
    /// Provides plain instances for the given name and value.
    ///
    /// Might return instances which are marked as deleted.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> ObjectsByValue(string columnName, decimal? value) {
        return Abstract.Object.ObjectsByValue<Mitarbeiterstunde>(columnName, value);
    }

    /// <summary>
    /// Provides plain instances for the given name and value.
    ///
    /// Might return instances which are marked as deleted.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> ObjectsByValue(string columnName, string value) {
        return Abstract.Object.ObjectsByValue<Mitarbeiterstunde>(columnName, value);
    }
    #endregion

    /// <summary>
    /// Provides plain instances for the given SQL statement.
    ///
    /// Might return instances which are marked as deleted.
    ///
    /// Use with care as in large databases this might be a very expensive operation.
    /// </summary>
    public new static IList<Mitarbeiterstunde> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) {
        return Abstract.Object.ObjectsUsingSql<Mitarbeiterstunde>(sql, settings);
    }

    /// <summary>
    /// Builds a select statement, using a LIKE condition. Remember to add wildcard chars as required!
    /// </summary>
    public new static string BuildSelectStatementUsingLike(string columnName, object? value) {
        // A value that is not a string turns into a null pattern, because of the as cast.
        return Abstract.Object.BuildSelectStatement(typeof(Mitarbeiterstunde), new LikeCondition(columnName, value as string), false);
    }

    /// <summary>
    /// Builds a select statement, retrieving all columns for data objects of the given type. Optional column names can be provided to specify the comparison.
    /// </summary>
    public new static string BuildSelectStatement(string columnName, object? value) {
        return Abstract.Object.BuildSelectStatement(typeof(Mitarbeiterstunde), new EqualCondition(new EqualColumn(columnName), value), false);
    }


    /// <summary>
    /// Builds a select statement, retrieving all columns for data objects of the given type. Optional column names can be provided to specify the comparison.
    /// </summary>
    public new static string BuildSelectStatement(SqlCondition condition) {
        return Abstract.Object.BuildSelectStatement(typeof(Mitarbeiterstunde), condition, (OrderByColumn?)null, false);
    }


    /// <summary>
    /// Builds a select statement, retrieving all columns for data objects of the given type. Optional column names can be provided to specify the comparison.
    /// </summary>
    public new static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
        return Abstract.Object.BuildSelectStatement(typeof(Mitarbeiterstunde), condition, orderByColumns, null, false);
    }

    /// <summary>
    /// Builds a select statement, retrieving all columns for data objects of the given type. Optional column names can be provided to specify the comparison.
    /// </summary>
    public new static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
        // A null single order column is passed as no ordering rather than as a one-element array
        // holding null.
        return Abstract.Object.BuildSelectStatement(typeof(Mitarbeiterstunde), condition, orderByColumns == null ? null : new[] { orderByColumns }, name, false);
    }

    /// <summary>
    /// Builds a select statement, retrieving all columns for data objects of the given type. Optional column names can be provided to specify the comparison.
    /// </summary>
    public new static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
        return Abstract.Object.BuildSelectStatement(typeof(Mitarbeiterstunde), condition, orderByColumns, null, false);
    }

    /// <summary>
    /// Builds a select statement, retrieving all columns for data objects of the given type. Optional column names can be provided to specify the comparison.
    /// </summary>
    public new static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
        return Abstract.Object.BuildSelectStatement(typeof(Mitarbeiterstunde), condition, orderByColumns, tableNameInSql, false);
    }

}
