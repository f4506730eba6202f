/*
 * Maps the DataMigrationTaskExecution table onto a typed object layer that sits on top of a
 * generated base class. Reference properties resolve linked DataMigrationTask objects by Id or by
 * Loid through the shared Object cache and lookup helpers. The class also converts to and from XML
 * and a plain data object. Static helpers turn column names into SQL, run filtered and paged
 * queries, and build select statements for this type. Most lifecycle and persistence overrides
 * only delegate to the base class, so the base decides how saving, amending and loading behave.
 */
using System.Collections;
using System.Xml;
using System.Data.Common;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects.PostgreSql;

using de.ixvivia.Charis.Objects.Vendor;

using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;


using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{


    /// <summary>
    /// Abstract layer above the base type; concrete DataMigrationTaskExecution objects are created
    /// through NewObject and the static lookup helpers below.
    /// </summary>
    public abstract class DataMigrationTaskExecutionBase : de.ixvivia.Charis.Objects.Objects.DataMigrationTaskExecution
    {
        /** @pdOid 1a08abad-2150-42c0-a5bd-1e1660955812 */
        public override string DbTableName
        {
            get
            {
                // Returns the same text as the static TableName field, so instance and static SQL
                // target one table.
                return "DataMigrationTaskExecution";
            }
        }

        static public readonly string TableName = "DataMigrationTaskExecution";
        /// <summary>
        /// Column order here sets the select-list order produced by GetColumnNamesAsString for the
        /// paged AllObjects query.
        /// </summary>
        static public readonly string[] ColumnNames = new String[]{"Id","Loid","CreatedOn","UpdatedOn","SortKey","DataMigrationTask","DataMigrationTaskRef","ExecutionStartedOn","ExecutionFinishedOn"};
        /// <summary>
        /// Same columns as ColumnNames; the inline marker flags SortKey as the list anchor.
        /// </summary>
        static public readonly string[] AllColumnNames = new String[]{"Id","Loid","CreatedOn","UpdatedOn","SortKey" /* List-Anchor */, "DataMigrationTask","DataMigrationTaskRef","ExecutionStartedOn","ExecutionFinishedOn"};
        /// <summary>
        /// Empty, so no property of this type is treated as an owned composition.
        /// </summary>
        static public readonly string[] CompositionPropertyNames = new string[]{};

        static public readonly string IdentifyingAttributeName = "";

        
        /// <summary>
        /// Returns a fixed 1 and does not look at the object's state or at
        /// CompositionPropertyNames.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            return 1;
        }


        /// <summary>
        /// Counts one progress step labelled with the source's text, then copies through the base
        /// with a null observer, so the copy is counted only once at this level.
        /// </summary>
        public virtual void DeepCopyFrom(DataMigrationTaskExecution source, ProgressObserver? progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source, null);
            StartQuietMode();
            try {
            }
            finally {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Base loads the single attributes first; the reads below then touch each key property so
        /// it is loaded, and the elapsed time since start is logged.
        /// </summary>
        public override void DeepLoad()
        {
            DateTime start = DateTime.Now;


            // all singe attributes
            base.DeepLoad();

            // Quiet mode wraps the property reads, and the finally block ends it even if a read
            // throws.
            StartQuietMode();
            try {
                _ = Id; // single value attributes get implicitly loaded...
                _ = Loid; // single value attributes get implicitly loaded...
                _ = CreatedOn; // single value attributes get implicitly loaded...
                _ = UpdatedOn; // single value attributes get implicitly loaded...
				_ = SortKey; // single value attributes get implicitly loaded...
            }
            finally {
                StopQuietMode();

                
                // GetCurrentMethod may return null, so the duration is logged only when a method
                // is found; this sits in finally, so failed loads are timed as well.
                var methodBase = System.Reflection.MethodBase.GetCurrentMethod();
                if (methodBase != null)
                    Log.LogDuration(methodBase, start, ToString()); 
            }
        }		

        protected DataMigrationTaskExecutionBase() : base()
        {
        }

        
        /// <summary>
        /// Hides the base reference with a fully typed object that is looked up again by Id on
        /// every get, so a stale base instance is never returned.
        /// </summary>
        public DataMigrationTask? DataMigrationTask
        {
            get
            {
                return Object.ObjectById<DataMigrationTask>(
                    base.DataMigrationTask?.Id
                    );
            }

            set
            {
                // Writes only when the Ids differ; assigning null clears the stored Id, and
                // assigning an object with the current Id leaves v_DataMigrationTask alone.
                if (!object.Equals(
                    base.DataMigrationTask?.Id,value?.Id))
                {
                    base.v_DataMigrationTask.Id = value?.Id;
                }                
            }
        }

        /// <summary>
        /// Same pattern as DataMigrationTask, but the reference is stored and resolved by Loid
        /// instead of the numeric Id.
        /// </summary>
        public DataMigrationTask? DataMigrationTaskRef
        {
            get
            {
                return Object.ObjectByLoid<DataMigrationTask>(
                    base.DataMigrationTaskRef?.Loid
                    );
            }

            set
            {
                if (!object.Equals(
                    base.DataMigrationTaskRef?.Loid,value?.Loid))
                {
                    base.v_DataMigrationTaskRef.Loid = value?.Loid;
                }                
            }
        }

		public override void OnAmended()
		{
			base.OnAmended();
		}

        /// <summary>
        /// Adds no amended state of its own, so the result always equals base.IsAmended().
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }

            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
        }

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
        }

        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
        {
            base.UpdateObjectFromPersistentValues(value);
        }        

        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
        }  


        /// <summary>
        /// The base applies the node first; this pass then scans the direct child elements and acts
        /// only on one named Loid.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try {
                foreach (XmlNode child in node.ChildNodes)
                {
                    var childValue = child.InnerText;
                    var childLoid = child.Attributes?["Loid"]?.Value;

                    if (child.Name == "Loid") {
                        // Empty text clears the Loid. Otherwise the Guid constructor parses the
                        // text and throws FormatException if it is not a valid Guid.
                        Loid = string.IsNullOrEmpty(childValue) ? default(Guid?) : new Guid(childValue);
                        // Persists straight away for each Loid child, so a node with two Loid
                        // elements writes twice, and the last value wins.
                        UpdateObjectInDatabase();
                    }
                }

            }
            finally {
                StopQuietMode();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
        }		


        /// <summary>
        /// Both references are exported as the Loid of the resolved object; if the lookup finds
        /// nothing, the field becomes null even when an Id is stored.
        /// </summary>
        public de.ixvivia.Panda.Objects.DataObjects.DataMigrationTaskExecution ToDataObject()
        {
            var result = new de.ixvivia.Panda.Objects.DataObjects.DataMigrationTaskExecution
            {
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
                SortKey = SortKey,
				DataMigrationTask = DataMigrationTask?.Loid,
				DataMigrationTaskRef = DataMigrationTaskRef?.Loid,
				ExecutionStartedOn = ExecutionStartedOn,
				ExecutionFinishedOn = ExecutionFinishedOn,
            };

			return result;
        }

        /// <summary>
        /// Runs the base update first, then assigns Loid and the two timestamps from the data
        /// object, overwriting whatever the base set for them.
        /// </summary>
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.DataMigrationTaskExecution from)
        {
            base.UpdateFromDataObject(from);

			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
        }
    
        public override string EntityName => "Datenmigrationsaufgabenausführung";

        /// <summary>
        /// Each column is prefixed and bracketed. For example, prefix "x" gives items such as
        /// x.[Id] and x.[Loid], joined by ToCommaSeparatedString.
        /// </summary>
        static public string GetColumnNamesAsString(string prefix) {
            return ColumnNames.Select(name => $@"{prefix}.[{name}]").ToCommaSeparatedString();
        }

        static public DataMigrationTaskExecution NewObject()
        {
			return Object.NewObject<DataMigrationTaskExecution>();
        }
		
        /// <summary>
        /// With no attribute name, every object is used. Otherwise objects are filtered on that
        /// column, matched to the target's Id; a target that is not an Object gives a null Id.
        /// </summary>
        static public IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
        {
            var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;


            IEnumerable<DataMigrationTaskExecution> items = string.IsNullOrEmpty(inverseAttributeName) 
                ? Object.AllObjects<DataMigrationTaskExecution>()
                : Object.ObjectsByValue<DataMigrationTaskExecution>(inverseAttributeName, inverseAttributeTargetId);

            // Objects without an Id are skipped. The key is ToString plus the technical Id text,
            // and two equal keys make ToDictionary throw ArgumentException.
            return items
                .Where(x => x.Id.HasValue)
                .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        static public IList<DataMigrationTaskExecution> AllObjects(DatabaseSettings? settings = null)
        {
            return Object.AllObjects<DataMigrationTaskExecution>(settings);
        }

        /// <summary>
        /// Returns at most 10 rows ordered by UpdatedOn, then Id, so a caller can page by passing
        /// the last seen UpdatedOn and Id as knownUpTo and knownUpToId.
        /// </summary>
        static public IList<DataMigrationTaskExecution> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo,  int? knownUpToId)
        {
            // The joins and conditions are inserted as raw SQL; after "1=1", each extra condition
            // must begin with "and" to form valid SQL.
            return Object.ObjectsUsingSql<DataMigrationTaskExecution>($@"select top 10
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, @"x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
        }

        /// <summary>
        /// Thin typed wrapper; the optional settings pick the database and are passed through
        /// unchanged.
        /// </summary>
        static public DataMigrationTaskExecution? ObjectById(int? id, DatabaseSettings? settings = null)
        {
            return Object.ObjectById<DataMigrationTaskExecution>(id, settings);
        }

        static public DataMigrationTaskExecution? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
        {
            return Object.ObjectByLoid<DataMigrationTaskExecution>(loid, settings);
        }

        static public DataMigrationTaskExecution? OwnObject()
        {
            return Object.OwnObject<DataMigrationTaskExecution>();
        }

        /// <summary>
        /// This overload and the ones below differ only in value type, so the right typed lookup is
        /// chosen when the code compiles.
        /// </summary>
        static public IList<DataMigrationTaskExecution> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<DataMigrationTaskExecution>(columnName, value);
        }

        static public IList<DataMigrationTaskExecution> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<DataMigrationTaskExecution>(columnName, value);
        }

        static public IList<DataMigrationTaskExecution> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<DataMigrationTaskExecution>(columnName, value);
        }

        static public IList<DataMigrationTaskExecution> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<DataMigrationTaskExecution>(columnName, value);
        }

        static public IList<DataMigrationTaskExecution> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<DataMigrationTaskExecution>(columnName, value);
        }

        static public IList<DataMigrationTaskExecution> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<DataMigrationTaskExecution>(columnName, value);
        }

        static public IList<DataMigrationTaskExecution> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
        {
            return Object.ObjectsUsingSql<DataMigrationTaskExecution>(sql, settings);
        }

        /// <summary>
        /// The value is cast with "as string", so any value that is not a string turns into a null
        /// pattern.
        /// </summary>
        static public string BuildSelectStatementUsingLike(string columnName, object value) {
            return Object.BuildSelectStatement(typeof(DataMigrationTaskExecution), new LikeCondition(columnName, value as string)); 
        }

        static public string BuildSelectStatement(string columnName, object value) {
            return Object.BuildSelectStatement(typeof(DataMigrationTaskExecution), new EqualCondition(new EqualColumn(columnName), value)); 
        }

        static public string BuildSelectStatement(SqlCondition condition) {
            return Object.BuildSelectStatement(typeof(DataMigrationTaskExecution), condition); 
        }
        
        static public string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
            return Object.BuildSelectStatement(typeof(DataMigrationTaskExecution), condition, orderByColumns); 
        }
        /// <summary>
        /// A null single order column is passed as null, not as an array holding null.
        /// </summary>
        static public string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
            return Object.BuildSelectStatement(typeof(DataMigrationTaskExecution), condition, orderByColumns == null ? null : new[] { orderByColumns }, name); 
        }

        static public string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
            return Object.BuildSelectStatement(typeof(DataMigrationTaskExecution), condition, orderByColumns); 
        }
        /// <summary>
        /// tableNameInSql is handed to the shared builder, which uses it to name the table in the
        /// generated statement.
        /// </summary>
        static public string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
            return Object.BuildSelectStatement(typeof(DataMigrationTaskExecution), condition, orderByColumns, tableNameInSql); 
        }

    }
}
