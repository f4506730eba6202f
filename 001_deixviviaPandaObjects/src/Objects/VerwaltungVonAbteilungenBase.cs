#nullable enable
#pragma warning disable 1591

namespace de.ixvivia.Panda.Objects.Objects {
    using de.ixvivia.Charis.Conf;
    using de.ixvivia.Charis.Conf.Tracing;
    using de.ixvivia.Charis.Interfaces;
    using de.ixvivia.Charis.Objects;
    using de.ixvivia.Charis.Objects.Abstract;
    using de.ixvivia.Charis.Objects.SqlHelper;
    using de.ixvivia.Charis.Objects.Values;
    using de.ixvivia.Charis.Tools;
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using Object = de.ixvivia.Charis.Objects.Abstract.Object;

    
    public abstract class VerwaltungVonAbteilungenBase: Object {
        protected IList<Abteilung>? abteilungen;
        
		/// <summary>
		/// Returns the name of the database table for VerwaltungVonAbteilungen instances.
		/// </summary>
		public override string DbTableName { get { return "VerwaltungVonAbteilungen"; } }

        public override Object? AddObjectFor(string attributeName) {
            // Only "Abteilungen" yields a new object. Any other name returns null.
            if(attributeName == "Abteilungen") return NewObject<Abteilung>();
            return null;
        }
        public virtual string AbteilungAusAbteilungenÖffnen(IObjectAdministration admin) {
            // These row actions act on the form's "Abteilungen" grid and always return null.
            admin.ActivateSelectedRow("Abteilungen");
            return null;
        }
        public virtual string AbteilungInAbteilungenAnlegen(IObjectAdministration admin) {
            admin.AddRow("Abteilungen", true);
            return null;
        }
        public virtual string AbteilungAusAbteilungenLöschen(IObjectAdministration admin) {
            admin.DeleteSelectedRow("Abteilungen");
            return null;
        }
        public virtual string AbteilungAusAbteilungenNachOben(IObjectAdministration admin) {
            admin.MoveUpSelectedRow("Abteilungen");
            return null;
        }
        public virtual string AbteilungAusAbteilungenNachUnten(IObjectAdministration admin) {
            admin.MoveDownSelectedRow("Abteilungen");
            return null;
        }

        /// <summary>
        /// Returns the number of composled objects for instances of VerwaltungVonAbteilungen. Returns 1. 
        /// </summary>
		public int GetCompositionObjectsCount() {
            // Always 1, no matter what the object holds.
            return 1;
        }
        public virtual void DeepCopyFrom(VerwaltungVonAbteilungen source, ProgressObserver? progressObserver = null) {
            // The observer is advanced before anything is copied, and a null source still counts
            // as one step.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            StartQuietMode();
            try {
                // Only the reference is shared: both objects point at the same User instance
                // afterwards, so changes made through the copy's Owner also show on the source's
                // Owner.
                Owner = source?.Owner; // copy reference; do not deep copy
            } finally { StopQuietMode(); }
        }
        /// <summary>
        /// Loads all object values including compositions for this object.
        /// </summary>
        public override void DeepLoad() {
            DateTime start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try {
                var tmp = Id;
                var tmp2 = Loid;
                var tmp3 = CreatedOn;
                var tmp4 = UpdatedOn;
                var tmp8 = SortKey;
                // Reading each property forces its value to load, so after this call all scalar
                // values and the Owner reference are filled in. The locals are never used;
                // removing the reads would leave those values lazy.
                var tmp17 = Owner;
            } finally {
                StopQuietMode();
                var method = MethodBase.GetCurrentMethod();
                if(method != null) Log.LogDuration(method, start, ToString());
            }
        }
		
        // properties of VerwaltungVonAbteilungen instances
        protected VerwaltungVonAbteilungenBase() {
            // false means an empty Guid is not accepted as a valid Owner reference.
            v_Owner = new ReferenceByIdValue<User>(this, "Owner", false /* allowEmptyGuid */);
        }
		public User? Owner {
            get {
                return v_Owner._Value;
            }
            set {
                // Assigning only when the value differs keeps an unchanged reference from being
                // marked as amended.
                if(!object.Equals(v_Owner._Value, value)) {
                    v_Owner._Value = value;
                }
            }
        }
        public ReferenceByIdValue<User> v_Owner { get; }
        public IList<Abteilung>? Abteilungen {
            get {
                // The list is loaded once from the database using this object's DbSettings and
                // then cached. It holds every Abteilung, not just ones tied to this object.
                // RefreshDynamicValues clears the cache so the next read loads it again.
                return abteilungen ??= AbteilungBase.AllObjects(this.DbSettings);
            }
        }
        public override void OnAmended() {
            base.OnAmended();
        }
        public override bool IsAmended() {
            if(base.IsAmended()) {
                return true;
            }
            // The object counts as amended when either the inherited values or the Owner reference
            // changed. No other value of this class is tracked.
            if(v_Owner.IsAmended()) {
                return true;
            }
            return false;
        }
        public override void ReinitValues() { 
            base.ReinitValues();
            v_Owner.Reinit();
        }
        public override void ResetTransientValues() {
            base.ResetTransientValues();
        }
        protected override  void WriteSingleValueCompositions() {
            base.WriteSingleValueCompositions();
        }
        protected override void DeleteCompositions() {
            base.DeleteCompositions();
        }
        protected override void RefreshDynamicValues() {
            base.RefreshDynamicValues();
            // Dropping the cached list here makes the next Abteilungen read pick up rows that were
            // added or removed since the last load.
            abteilungen = null;
        }
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value) {
            base.UpdateObjectFromPersistentValues(value);
            // Owner is assigned quietly and only when the row has that column, so a partial row
            // keeps the current Owner.
            if(value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
        }
        protected override void AddUpdateAssignments(List<string> assignments) {
            base.AddUpdateAssignments(assignments);
            // The update statement and its parameters must name the same columns; Owner is added
            // in both places.
            AddUpdateAssignment(assignments, "Owner");
        }
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
            base.AddUpdateCommandParameters(parameters);
            // The User is stored by its Id, not its Loid.
            AddDbParameter(parameters, "Owner", v_Owner.Id);
        }

		public override void UpdateFromXml(XmlNode node) {
            base.UpdateFromXml(node);
            StartQuietMode();
            try {
                foreach(XmlNode n in node.ChildNodes) {
                    var name = n.InnerText;
                    var loid = n.Attributes?["Loid"]?.Value;
                    switch(n.Name) {
                        // A non-empty Loid element replaces the Loid and writes the object to the
                        // database right away. An empty element leaves the Loid alone but still
                        // triggers the database update, because the break follows it. A text that
                        // is not a valid Guid throws FormatException.
                        case "Loid": if(!string.IsNullOrEmpty(name)) Loid = new Guid(name!); UpdateObjectInDatabase(); break;
                        // Owner is found by the Loid attribute, not by the element text. A missing
                        // or empty attribute clears the reference, and a malformed Guid throws
                        // FormatException.
                        case "Owner": Owner = string.IsNullOrEmpty(loid) ? null : ObjectByValue<User>("Loid", Guid.Parse(loid), null); break;
                        // The list element is skipped on import, even though WriteXml writes it.
                        // Departments are never restored from XML.
                        case "Abteilungen": break;

                    }
                }
            } finally { StopQuietMode(); }
        }
		public override void WriteXml(XmlWriter writer) {
            base.WriteXml(writer);
            writer.WriteElement("Owner", Owner);
            // Every department in the cached list is written, since Abteilungen holds all
            // departments.
            writer.WriteElement("Abteilungen", Abteilungen?.Select<Abteilung, Object>(x => x).ToArray());
        }
        
        public de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonAbteilungen ToDataObject() {
            var result = new de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonAbteilungen {Id=Id, Loid=Loid, CreatedOn=CreatedOn, UpdatedOn=UpdatedOn, SortKey=SortKey};
 
            result.Owner = Owner?.Loid;
            // Departments without a Loid are left out, so the transfer object can list fewer
            // entries than Abteilungen has.
            result.Abteilungen = Abteilungen?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList();
            return result; 
        }
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonAbteilungen from) {
            // Id and SortKey are not taken over, so the object keeps its own database identity and
            // ordering. Abteilungen is ignored as well.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            // The owner is resolved by Loid. If no matching User exists, Owner becomes null.
            Owner = from.Owner == null ? null : ObjectByLoid<User>(from.Owner.Value, null);
        }
        public override string EntityName { get { return "Verwaltung von Abteilungen"; }} 

        public static readonly string TableName = "VerwaltungVonAbteilungen";
        /// <summary>
        /// The order of these names fixes the column order in GetColumnNamesAsString and the select
        /// built from it.
        /// </summary>
        public static readonly string[] ColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
        public static readonly string[] AllColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
        public static readonly string[] CompositionPropertyNames = new string[] {  };
        public static readonly string IdentifyingAttributeName = "";

        public static string GetColumnNamesAsString(string prefix) {
            // Example: prefix "x" gives x.[Id], x.[Loid], x.[CreatedOn], x.[UpdatedOn],
            // x.[SortKey], x.[Owner].
            return ColumnNames.Select<string, string>(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }
        /// <summary>
        /// Returns a new instance of VerwaltungVonAbteilungen. 
        /// </summary>
        public static VerwaltungVonAbteilungen NewObject() {
            return NewObject<VerwaltungVonAbteilungen>();
        }
        public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null) {
            int? targetId = (inverseAttributeTarget as Object)?.Id;
            // When inverseAttributeName is set, objects are filtered by that column equal to the
            // target's Id. A target that is not an Object compares against null.
            var objects = string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<VerwaltungVonAbteilungen>(null) : ObjectsByValue<VerwaltungVonAbteilungen>(inverseAttributeName!, targetId, null);
            // Keys have the form "<ToString()> <technical Id>", which keeps them unique when
            // ToString repeats. Objects without an Id are left out. Keys that still repeat make
            // ToDictionary throw.
            return objects.Where(x => x.Id.HasValue).ToDictionary(x => (string)$"{ x } { x.v_Id.ToTechnicalString() }", x => x.Id!.Value);
        }

        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances as list. Returns the empty list, if no instances exist. 
        /// </summary>
        public static IList<VerwaltungVonAbteilungen> AllObjects(DatabaseSettings? settings = null) {
            return AllObjects<VerwaltungVonAbteilungen>(settings);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances as list that match the specified conditions. 
        /// </summary>
        /// <remarks>
        /// If successive calls to this method with the same argument values (known AppUsers, KnownUpTo) return more results,
        /// this may indicate that insertions took place.
        /// If successive calls return less results, this may mean 
        /// that deletions took place, or that KnownUpTo has not been referenced correctly.
        /// </remarks>
        /// <returns>
        /// The matching VerwaltungVonAbteilungen instances. Might return the empty list.
        /// </returns>
        public static IList<VerwaltungVonAbteilungen> AllObjects(string? additionalJoins, string? additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
            // At most 10 rows come back, oldest UpdatedOn first with Id breaking ties, so callers
            // page forward using knownUpTo and knownUpToId. additionalConditions is inserted right
            // after "1=1", so it must start with "and". Both strings become part of the SQL text
            // as they are.
            return ObjectsUsingSql<VerwaltungVonAbteilungen>(
$@"select top 10
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
        }

        /// <summary>
		/// Returns the VerwaltungVonAbteilungen instance with the passed values as technical attribute values.
        /// Returns null, if no VerwaltungVonAbteilungen instance exists matching the passed values, or if
        /// value equals null.
		/// </summary>
		public static VerwaltungVonAbteilungen? ObjectById(int? id, DatabaseSettings? settings = null) {
            return ObjectById<VerwaltungVonAbteilungen>(id, settings);
        }
        /// <summary>
		/// Returns the VerwaltungVonAbteilungen instance with the passed values as technical attribute values.
        /// Returns null, if no VerwaltungVonAbteilungen instance exists matching the passed values, or if
        /// value equals null.
		/// </summary>
		public static VerwaltungVonAbteilungen? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) {
            return ObjectByLoid<VerwaltungVonAbteilungen>(loid, settings);
        }
        /// <summary>
        /// Returns the instance of VerwaltungVonAbteilungen referenced by the value of the 
        /// OwnLoid property of settings.DataPartitioning.Domain; or null,
        /// if no instance with matching OwnLoid is found.
        /// </summary>
        public static VerwaltungVonAbteilungen? OwnObject() {
            return OwnObject<VerwaltungVonAbteilungen>(null);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonAbteilungen> ObjectsByValue(string columnName, bool? value) {
            return ObjectsByValue<VerwaltungVonAbteilungen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonAbteilungen> ObjectsByValue(string columnName, Guid? value) {
            return ObjectsByValue<VerwaltungVonAbteilungen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonAbteilungen> ObjectsByValue(string columnName, DateTime? value) {
            return ObjectsByValue<VerwaltungVonAbteilungen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonAbteilungen> ObjectsByValue(string columnName, int? value) {
            return ObjectsByValue<VerwaltungVonAbteilungen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonAbteilungen> ObjectsByValue(string columnName, decimal? value) {
            return ObjectsByValue<VerwaltungVonAbteilungen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonAbteilungen> ObjectsByValue(string columnName, string value) {
            return ObjectsByValue<VerwaltungVonAbteilungen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonAbteilungen instances from the database with the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="sql">Sql statement to be executed (expecting table columns corresponding to VerwaltungVonAbteilungen table).</param>
        public static IList<VerwaltungVonAbteilungen> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) {
            return ObjectsUsingSql<VerwaltungVonAbteilungen>(sql, settings);
        }
        public static string BuildSelectStatementUsingLike(string columnName, object? value) {
            // A value that is not a string is passed on as null.
            return BuildSelectStatement(typeof(VerwaltungVonAbteilungen), new LikeCondition(columnName, value as string));
        }

        public static string BuildSelectStatement(string columnName, object? value) {
            return BuildSelectStatement(typeof(VerwaltungVonAbteilungen), new EqualCondition(new EqualColumn( columnName ), value ));
        }
        public static string BuildSelectStatement(SqlCondition condition) {
            return BuildSelectStatement(typeof(VerwaltungVonAbteilungen), condition);
        }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns) {
            return BuildSelectStatement(typeof(VerwaltungVonAbteilungen), condition, orderByColumns);
        }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string name) {
            // A single order column is wrapped in an array. Null means no ordering.
            return BuildSelectStatement(typeof(VerwaltungVonAbteilungen), condition, orderByColumns == null ? null : new [] {orderByColumns}, name);
        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns) {
            return BuildSelectStatement(typeof(VerwaltungVonAbteilungen), condition, orderByColumns);
        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string tableNameInSql) {
            return BuildSelectStatement(typeof(VerwaltungVonAbteilungen), condition, orderByColumns, tableNameInSql);
        }
    }
}

#pragma warning restore 1591
