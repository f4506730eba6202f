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

    
    public abstract class VerwaltungVonSpaltenkonfigurationenBase: Object {
        protected IList<ColumnConfiguration>? columnConfigurations;
        protected IList<string>? allowedUserNames;
        protected IList<string>? allowedEntityNames;
        protected IList<string>? allowedTableViewNames;
        protected string? userMessage;
        
		/// <summary>
		/// Returns the name of the database table for VerwaltungVonSpaltenkonfigurationen instances.
		/// </summary>
		public override string DbTableName { get { return "VerwaltungVonSpaltenkonfigurationen"; } }

        public override Object? AddObjectFor(string attributeName) {
            if(attributeName == "ColumnConfigurations") return NewObject<ColumnConfiguration>();
            return null;
        }
        public virtual string OpenColumnConfigurationFromColumnConfigurations(IObjectAdministration admin) {
            admin.ActivateSelectedRow("ColumnConfigurations");
            return null;
        }
        public virtual string CreateColumnConfigurationInColumnConfigurations(IObjectAdministration admin) {
            admin.AddRow("ColumnConfigurations", true);
            return null;
        }
        public virtual string DeleteColumnConfigurationFromColumnConfigurations(IObjectAdministration admin) {
            admin.DeleteSelectedRow("ColumnConfigurations");
            return null;
        }
        public virtual string MoveUpColumnConfigurationFromColumnConfigurations(IObjectAdministration admin) {
            admin.MoveUpSelectedRow("ColumnConfigurations");
            return null;
        }
        public virtual string MoveDownColumnConfigurationFromColumnConfigurations(IObjectAdministration admin) {
            admin.MoveDownSelectedRow("ColumnConfigurations");
            return null;
        }
        public virtual string DeleteAllColumnConfigurationEntries(IObjectAdministration admin) {
            foreach(var columnConfiguration in ColumnConfigurations?.ToList() ?? new List<ColumnConfiguration>()) {
                columnConfiguration.DeleteInDatabase();
            }
            RefreshDynamicValues();
            Touch();
            return null;
        }

        public virtual IList<ColumnConfiguration> GetColumnConfigurations() {
            return ColumnConfigurationBase.AllObjects(this.DbSettings)
                .Where(x => string.IsNullOrEmpty(UserName) || x.UserName == UserName)
                .Where(x => string.IsNullOrEmpty(EntityNameOfTableView) || x.EntityNameOfTableView == EntityNameOfTableView)
                .Where(x => string.IsNullOrEmpty(TableViewName) || x.TableViewName == TableViewName)
                .OrderBy(x => x.SortKey)
                .ToList();
        }
        public virtual IList<string> GetAllowedUserNames() {
            return ColumnConfigurationBase.AllObjects(this.DbSettings)
                .Select(x => x.UserName)
                .Where(x => !string.IsNullOrEmpty(x))
                .Distinct()
                .OrderBy(x => x)
                .ToList();
        }
        public virtual IList<string> GetAllowedEntityNames() {
            return ColumnConfigurationBase.AllObjects(this.DbSettings)
                .Where(x => string.IsNullOrEmpty(UserName) || x.UserName == UserName)
                .Select(x => x.EntityNameOfTableView)
                .Where(x => !string.IsNullOrEmpty(x))
                .Distinct()
                .OrderBy(x => x)
                .ToList();
        }
        public virtual IList<string> GetAllowedTableViewNames() {
            return ColumnConfigurationBase.AllObjects(this.DbSettings)
                .Where(x => string.IsNullOrEmpty(UserName) || x.UserName == UserName)
                .Where(x => string.IsNullOrEmpty(EntityNameOfTableView) || x.EntityNameOfTableView == EntityNameOfTableView)
                .Select(x => x.TableViewName)
                .Where(x => !string.IsNullOrEmpty(x))
                .Distinct()
                .OrderBy(x => x)
                .ToList();
        }
        public virtual string GetUserMessage() {
            return ColumnConfigurations?.Count.ToDisplayStringDe();
        }

        /// <summary>
        /// Returns the number of composled objects for instances of VerwaltungVonSpaltenkonfigurationen. Returns 1. 
        /// </summary>
		public int GetCompositionObjectsCount() {
            return 1;
        }
        public virtual void DeepCopyFrom(VerwaltungVonSpaltenkonfigurationen source, ProgressObserver? progressObserver = null) {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            StartQuietMode();
            try {
                Owner = source?.Owner; // copy reference; do not deep copy
                UserName = source?.UserName;
                EntityNameOfTableView = source?.EntityNameOfTableView;
                TableViewName = source?.TableViewName;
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
                var tmp17 = Owner;
                var tmp18 = UserName;
                var tmp19 = EntityNameOfTableView;
                var tmp20 = TableViewName;
            } finally {
                StopQuietMode();
                var method = MethodBase.GetCurrentMethod();
                if(method != null) Log.LogDuration(method, start, ToString());
            }
        }
		
        // properties of VerwaltungVonSpaltenkonfigurationen instances
        protected VerwaltungVonSpaltenkonfigurationenBase() {
            v_Owner = new ReferenceByIdValue<User>(this, "Owner", false /* allowEmptyGuid */);
            v_UserName = new StringValue(this, "UserName");
            v_EntityNameOfTableView = new StringValue(this, "EntityNameOfTableView");
            v_TableViewName = new StringValue(this, "TableViewName");
        }
		public User? Owner {
            get {
                return v_Owner._Value;
            }
            set {
                if(!object.Equals(v_Owner._Value, value)) {
                    v_Owner._Value = value;
                }
            }
        }
        public ReferenceByIdValue<User> v_Owner { get; }
        public IList<ColumnConfiguration>? ColumnConfigurations {
            get {
                return columnConfigurations ??= GetColumnConfigurations();
            }
        }
        public IList<string>? AllowedUserNames {
            get {
                return allowedUserNames ??= GetAllowedUserNames();
            }
        }
        public string? UserName {
            get { return v_UserName._Value; }
            set { v_UserName._Value = value; }
        }
        public StringValue v_UserName { get; }
        public IList<string>? AllowedEntityNames {
            get {
                return allowedEntityNames ??= GetAllowedEntityNames();
            }
        }
        public string? EntityNameOfTableView {
            get { return v_EntityNameOfTableView._Value; }
            set { v_EntityNameOfTableView._Value = value; }
        }
        public StringValue v_EntityNameOfTableView { get; }
        public IList<string>? AllowedTableViewNames {
            get {
                return allowedTableViewNames ??= GetAllowedTableViewNames();
            }
        }
        public string? TableViewName {
            get { return v_TableViewName._Value; }
            set { v_TableViewName._Value = value; }
        }
        public StringValue v_TableViewName { get; }
        public string? UserMessage {
            get {
                return userMessage ??= GetUserMessage();
            }
        }
        public override void OnAmended() {
            base.OnAmended();
        }
        public override bool IsAmended() {
            if(base.IsAmended()) {
                return true;
            }
            if(v_Owner.IsAmended()) {
                return true;
            }
            if(v_UserName.IsAmended()) {
                return true;
            }
            if(v_EntityNameOfTableView.IsAmended()) {
                return true;
            }
            if(v_TableViewName.IsAmended()) {
                return true;
            }
            return false;
        }
        public override void ReinitValues() { 
            base.ReinitValues();
            v_Owner.Reinit();
            v_UserName.Reinit();
            v_EntityNameOfTableView.Reinit();
            v_TableViewName.Reinit();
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
            columnConfigurations = null;
            allowedUserNames = null;
            allowedEntityNames = null;
            allowedTableViewNames = null;
            userMessage = null;
        }
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value) {
            base.UpdateObjectFromPersistentValues(value);
            if(value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
            if(value.ContainsKey("UserName")) v_UserName.AssignValueQuietly(value["UserName"], "UserName");
            if(value.ContainsKey("EntityNameOfTableView")) v_EntityNameOfTableView.AssignValueQuietly(value["EntityNameOfTableView"], "EntityNameOfTableView");
            if(value.ContainsKey("TableViewName")) v_TableViewName.AssignValueQuietly(value["TableViewName"], "TableViewName");
        }
        protected override void AddUpdateAssignments(List<string> assignments) {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Owner");
            AddUpdateAssignment(assignments, "UserName");
            AddUpdateAssignment(assignments, "EntityNameOfTableView");
            AddUpdateAssignment(assignments, "TableViewName");
        }
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "Owner", v_Owner.Id);
            AddDbParameter(parameters, "UserName", UserName);
            AddDbParameter(parameters, "EntityNameOfTableView", EntityNameOfTableView);
            AddDbParameter(parameters, "TableViewName", TableViewName);
        }

		public override void UpdateFromXml(XmlNode node) {
            base.UpdateFromXml(node);
            StartQuietMode();
            try {
                foreach(XmlNode n in node.ChildNodes) {
                    var name = n.InnerText;
                    var loid = n.Attributes?["Loid"]?.Value;
                    switch(n.Name) {
                        case "Loid": if(!string.IsNullOrEmpty(name)) Loid = new Guid(name!); UpdateObjectInDatabase(); break;
                        case "Owner": Owner = string.IsNullOrEmpty(loid) ? null : ObjectByValue<User>("Loid", Guid.Parse(loid), null); break;
                        case "UserName": UserName = name; break;
                        case "EntityNameOfTableView": EntityNameOfTableView = name; break;
                        case "TableViewName": TableViewName = name; break;
                        case "ColumnConfigurations": break;

                    }
                }
            } finally { StopQuietMode(); }
        }
		public override void WriteXml(XmlWriter writer) {
            base.WriteXml(writer);
            writer.WriteElement("Owner", Owner);
            writer.WriteElement("ColumnConfigurations", ColumnConfigurations?.Select<ColumnConfiguration, Object>(x => x).ToArray());
            writer.WriteElement("AllowedUserNames", AllowedUserNames?.Where(x => x != null).ToCommaSeparatedString());
            writer.WriteElement("UserName", UserName);
            writer.WriteElement("AllowedEntityNames", AllowedEntityNames?.Where(x => x != null).ToCommaSeparatedString());
            writer.WriteElement("EntityNameOfTableView", EntityNameOfTableView);
            writer.WriteElement("AllowedTableViewNames", AllowedTableViewNames?.Where(x => x != null).ToCommaSeparatedString());
            writer.WriteElement("TableViewName", TableViewName);
            writer.WriteElement("UserMessage", UserMessage);
        }
        
        public de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonSpaltenkonfigurationen ToDataObject() {
            var result = new de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonSpaltenkonfigurationen {Id=Id, Loid=Loid, CreatedOn=CreatedOn, UpdatedOn=UpdatedOn, SortKey=SortKey};
 
            result.Owner = Owner?.Loid;
            result.ColumnConfigurations = ColumnConfigurations?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList();
            result.AllowedUserNames = AllowedUserNames?.ToList();
            result.UserName = UserName;
            result.AllowedEntityNames = AllowedEntityNames?.ToList();
            result.EntityNameOfTableView = EntityNameOfTableView;
            result.AllowedTableViewNames = AllowedTableViewNames?.ToList();
            result.TableViewName = TableViewName;
            result.UserMessage = UserMessage;
            return result; 
        }
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonSpaltenkonfigurationen from) {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Owner = from.Owner == null ? null : ObjectByLoid<User>(from.Owner.Value, null);
            UserName = from.UserName;
            EntityNameOfTableView = from.EntityNameOfTableView;
            TableViewName = from.TableViewName;
        }
        public override string EntityName { get { return "Verwaltung von Spaltenkonfigurationen"; }} 

        public static readonly string TableName = "VerwaltungVonSpaltenkonfigurationen";
        public static readonly string[] ColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "UserName", "EntityNameOfTableView", "TableViewName" };
        public static readonly string[] AllColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "UserName", "EntityNameOfTableView", "TableViewName" };
        public static readonly string[] CompositionPropertyNames = new string[] {  };
        public static readonly string IdentifyingAttributeName = "";

        public static string GetColumnNamesAsString(string prefix) {
            return ColumnNames.Select<string, string>(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }
        /// <summary>
        /// Returns a new instance of VerwaltungVonSpaltenkonfigurationen. 
        /// </summary>
        public static VerwaltungVonSpaltenkonfigurationen NewObject() {
            return NewObject<VerwaltungVonSpaltenkonfigurationen>();
        }
        public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null) {
            int? targetId = (inverseAttributeTarget as Object)?.Id;
            var objects = string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<VerwaltungVonSpaltenkonfigurationen>(null) : ObjectsByValue<VerwaltungVonSpaltenkonfigurationen>(inverseAttributeName!, targetId, null);
            return objects.Where(x => x.Id.HasValue).ToDictionary(x => (string)$"{ x } { x.v_Id.ToTechnicalString() }", x => x.Id!.Value);
        }

        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances as list. Returns the empty list, if no instances exist. 
        /// </summary>
        public static IList<VerwaltungVonSpaltenkonfigurationen> AllObjects(DatabaseSettings? settings = null) {
            return AllObjects<VerwaltungVonSpaltenkonfigurationen>(settings);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances as list that match the specified conditions. 
        /// </summary>
        /// <remarks>
        /// If successive calls to this method with the same argument values (known AppUsers, KnownUpTo) return more results,
        /// this may indicate that insertions took place.
        /// If successive calls return less results, this may mean 
        /// that deletions took place, or that KnownUpTo has not been referenced correctly.
        /// </remarks>
        /// <returns>
        /// The matching VerwaltungVonSpaltenkonfigurationen instances. Might return the empty list.
        /// </returns>
        public static IList<VerwaltungVonSpaltenkonfigurationen> AllObjects(string? additionalJoins, string? additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
            return ObjectsUsingSql<VerwaltungVonSpaltenkonfigurationen>(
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
		/// Returns the VerwaltungVonSpaltenkonfigurationen instance with the passed values as technical attribute values.
        /// Returns null, if no VerwaltungVonSpaltenkonfigurationen instance exists matching the passed values, or if
        /// value equals null.
		/// </summary>
		public static VerwaltungVonSpaltenkonfigurationen? ObjectById(int? id, DatabaseSettings? settings = null) {
            return ObjectById<VerwaltungVonSpaltenkonfigurationen>(id, settings);
        }
        /// <summary>
		/// Returns the VerwaltungVonSpaltenkonfigurationen instance with the passed values as technical attribute values.
        /// Returns null, if no VerwaltungVonSpaltenkonfigurationen instance exists matching the passed values, or if
        /// value equals null.
		/// </summary>
		public static VerwaltungVonSpaltenkonfigurationen? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) {
            return ObjectByLoid<VerwaltungVonSpaltenkonfigurationen>(loid, settings);
        }
        /// <summary>
        /// Returns the instance of VerwaltungVonSpaltenkonfigurationen referenced by the value of the 
        /// OwnLoid property of settings.DataPartitioning.Domain; or null,
        /// if no instance with matching OwnLoid is found.
        /// </summary>
        public static VerwaltungVonSpaltenkonfigurationen? OwnObject() {
            return OwnObject<VerwaltungVonSpaltenkonfigurationen>(null);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonSpaltenkonfigurationen> ObjectsByValue(string columnName, bool? value) {
            return ObjectsByValue<VerwaltungVonSpaltenkonfigurationen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonSpaltenkonfigurationen> ObjectsByValue(string columnName, Guid? value) {
            return ObjectsByValue<VerwaltungVonSpaltenkonfigurationen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonSpaltenkonfigurationen> ObjectsByValue(string columnName, DateTime? value) {
            return ObjectsByValue<VerwaltungVonSpaltenkonfigurationen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonSpaltenkonfigurationen> ObjectsByValue(string columnName, int? value) {
            return ObjectsByValue<VerwaltungVonSpaltenkonfigurationen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonSpaltenkonfigurationen> ObjectsByValue(string columnName, decimal? value) {
            return ObjectsByValue<VerwaltungVonSpaltenkonfigurationen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances from the database with a column value matching the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="columnName">Name of the database column corresponding to attribute name.</param>
        /// <param name="value">Value for the comparison in sql.</param>
        public static IList<VerwaltungVonSpaltenkonfigurationen> ObjectsByValue(string columnName, string value) {
            return ObjectsByValue<VerwaltungVonSpaltenkonfigurationen>(columnName, value, null);
        }
        /// <summary>
        /// Returns all VerwaltungVonSpaltenkonfigurationen instances from the database with the given parameters as list. 
        /// Returns the empty list, if no instances exist matching the value of the designated attribute. 
        /// </summary>
        /// <param name="sql">Sql statement to be executed (expecting table columns corresponding to VerwaltungVonSpaltenkonfigurationen table).</param>
        public static IList<VerwaltungVonSpaltenkonfigurationen> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) {
            return ObjectsUsingSql<VerwaltungVonSpaltenkonfigurationen>(sql, settings);
        }
        public static string BuildSelectStatementUsingLike(string columnName, object? value) {
            return BuildSelectStatement(typeof(VerwaltungVonSpaltenkonfigurationen), new LikeCondition(columnName, value as string));
        }

        public static string BuildSelectStatement(string columnName, object? value) {
            return BuildSelectStatement(typeof(VerwaltungVonSpaltenkonfigurationen), new EqualCondition(new EqualColumn( columnName ), value ));
        }
        public static string BuildSelectStatement(SqlCondition condition) {
            return BuildSelectStatement(typeof(VerwaltungVonSpaltenkonfigurationen), condition);
        }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns) {
            return BuildSelectStatement(typeof(VerwaltungVonSpaltenkonfigurationen), condition, orderByColumns);
        }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string name) {
            return BuildSelectStatement(typeof(VerwaltungVonSpaltenkonfigurationen), condition, orderByColumns == null ? null : new [] {orderByColumns}, name);
        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns) {
            return BuildSelectStatement(typeof(VerwaltungVonSpaltenkonfigurationen), condition, orderByColumns);
        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string tableNameInSql) {
            return BuildSelectStatement(typeof(VerwaltungVonSpaltenkonfigurationen), condition, orderByColumns, tableNameInSql);
        }
    }
}

#pragma warning restore 1591
