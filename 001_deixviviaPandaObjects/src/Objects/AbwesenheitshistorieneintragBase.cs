/*
 * Maps rows of the Abwesenheitshistorieneintrag table to objects that hold three references,
 * Abwesenheit, Benutzer and Status, each kept in a ReferenceByIdValue created in the constructor.
 * Database reads pass through UpdateObjectFromPersistentValues, and updates are built from
 * AddUpdateAssignments and AddUpdateCommandParameters, both of which read those same three
 * holders. XML and DataObject conversions exchange the references as Loid Guids and resolve them
 * back through ObjectByLoid. The static members wrap the generic Object queries with the concrete
 * type fixed, so callers get typed lists without passing a type argument.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
    using de.ixvivia.Charis.Conf;
    using de.ixvivia.Charis.Objects;
    using de.ixvivia.Charis.Objects.Abstract;
    using de.ixvivia.Charis.Objects.SqlHelper;
    using de.ixvivia.Charis.Objects.Values;
    using de.ixvivia.Charis.Tools;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using DataObject = de.ixvivia.Panda.Objects.DataObjects.Abwesenheitshistorieneintrag;
    using Log = de.ixvivia.Charis.Conf.Tracing.Log;
    using Object = de.ixvivia.Charis.Objects.Abstract.Object;
    using System.Linq;
    using System.Xml;
    using System.Reflection;

    /// <summary>
    /// Class representing objects of type 'Abwesenheitshistorieneintrag'.
    /// </summary>
    public abstract class AbwesenheitshistorieneintragBase : Object
    {
        public static readonly String TableName = "Abwesenheitshistorieneintrag";

        /// <summary>
        /// Lists the same eight columns as AllColumnNames; GetColumnNamesAsString builds its select
        /// list from this array, so its order is the column order of the SQL produced by
        /// AllObjects.
        /// </summary>
        public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Abwesenheit", "Benutzer", "Status" };

        public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Abwesenheit", "Benutzer", "Status" };

        public static readonly string[] CompositionPropertyNames = { };

        public static readonly string IdentifyingAttributeName = "";

        public override String DbTableName
        {
            get { return TableName; }
        }

        // $if Compositions => 0

        public Int32 GetCompositionObjectsCount()
        {
            return 1;
        }

        // $endif

        // $if Copying => 0

        /// <summary>
        /// Creates a deep (recursive) copy of a given object.
        /// </summary>
        /// <param name="source">the source object we copy from</param>
        public virtual void DeepCopyFrom(Abwesenheitshistorieneintrag source, ProgressObserver progressObserver = null)
        {
            // Both null-conditional operators let a missing observer or a null source pass without
            // throwing; the progress count is still raised once per copied object.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            // Quiet mode wraps the two assignments, and the finally block turns it off even if a
            // setter throws. A null source sets both references to null.
            StartQuietMode();
            try
            {
                Benutzer = source?.Benutzer;
                Status = source?.Status;
            }
            finally
            {
                StopQuietMode();
            }
        }

        // $endif

        #region Properties

        // $if Deep-Loading => 0

        /// <summary>
        /// Replaces any lazy-loaded references and collections by the actual objects.
        /// </summary>
        public override void DeepLoad()
        {
            // Captured before the base load so that the logged duration covers the base work as
            // well as the property reads below.
            var began = System.DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                // Each read goes through a property getter; the local variables are never used,
                // and reading the properties is their only purpose.
                var id = Id; // force load
                var loid = Loid; // force load
                var createdOn = CreatedOn; // force load
                var updatedOn = UpdatedOn; // force load
                var sortKey = SortKey; // force load
                var abwesenheit = Abwesenheit; // force load
                var benutzer = Benutzer; // force load
                var status = Status; // force load
            }
            finally
            {
                StopQuietMode();
                // The duration is logged in the finally block, so it is written even when loading
                // throws.
                MethodBase method = MethodBase.GetCurrentMethod();
                if (method is not null)
                {
                    Log.LogDuration(method, began, ToString());
                }
            }
        }

        // $endif

        // $if Constructor => 1

        /// <summary>
        /// Constructor.
        /// </summary>
        protected AbwesenheitshistorieneintragBase()
            : base()
        {
            // The string passed to each holder matches the column name used in
            // UpdateObjectFromPersistentValues, AddUpdateAssignments and
            // AddUpdateCommandParameters.
            v_Abwesenheit = new ReferenceByIdValue<Abwesenheit>(this, "Abwesenheit");
            v_Benutzer = new ReferenceByIdValue<User>(this, "Benutzer");
            v_Status = new ReferenceByIdValue<Abwesenheitsstatus>(this, "Status");
        }

        // $endif

        // $if Property Abwesenheit => 1

        /// <summary>
        /// The referenced Abwesenheit object.
        /// </summary>
        public Abwesenheit Abwesenheit
        {
            get
            {
                return v_Abwesenheit._Value;
            }
            set
            {
                // Assigning a value equal to the current one by object.Equals leaves the holder
                // untouched, so setting the same reference again does not go through the holder's
                // setter.
                if (!object.Equals(v_Abwesenheit._Value, value))
                {
                    v_Abwesenheit._Value = value;
                }
            }
        }

        public ReferenceByIdValue<Abwesenheit> v_Abwesenheit { get; }

        // $endif

        // $if Property Benutzer => 1

        /// <summary>
        /// The referenced User object.
        /// </summary>
        public User Benutzer
        {
            get
            {
                return v_Benutzer._Value;
            }
            set
            {
                // Same equality guard as Abwesenheit: only a different User reaches the holder.
                if (!object.Equals(v_Benutzer._Value, value))
                {
                    v_Benutzer._Value = value;
                }
            }
        }

        public ReferenceByIdValue<User> v_Benutzer { get; }

        // $endif

        // $if Property Status => 1

        /// <summary>
        /// The referenced Abwesenheitsstatus object.
        /// </summary>
        public Abwesenheitsstatus Status
        {
            get
            {
                return v_Status._Value;
            }
            set
            {
                // Same equality guard: an equal Abwesenheitsstatus is not written to the holder.
                if (!object.Equals(v_Status._Value, value))
                {
                    v_Status._Value = value;
                }
            }
        }

        public ReferenceByIdValue<Abwesenheitsstatus> v_Status { get; }

        // $endif

        #endregion Properties

        #region Utilities

        // $if Dynamic-Values => 0

        public override void OnAmended()
        {
            base.OnAmended();
            // Passes the amendment on to the referenced Abwesenheit only; Benutzer and Status are
            // not told. A null reference is skipped.
            Abwesenheit?.OnAmended();
        }

        #endregion Utilities
    #region Dirty-/transient handling

        // $if Defaults => 0

        public override Boolean IsAmended()
        {
            // Returns at the first amended part, checking base state first and then the holders in
            // declaration order; false only if none of the four report a change.
            if (base.IsAmended())
            {
                return true;
            }
            if (v_Abwesenheit.IsAmended())
            {
                return true;
            }
            if (v_Benutzer.IsAmended())
            {
                return true;
            }
            if (v_Status.IsAmended())
            {
                return true;
            }
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            // Each holder is reset after the base values, in the same order as IsAmended checks
            // them.
            v_Abwesenheit.Reinit();
            v_Benutzer.Reinit();
            v_Status.Reinit();
        }

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        // $endif

        #endregion Dirty-/transient handling

        #region Database

        // $if Single-ValueCompositions => 0

        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        // $endif

        // $if Compositions => 0

        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        #endregion

        // $if Dynamic-Values => 0

        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            // Only the Abwesenheit reference is refreshed, after the base refresh; a null
            // reference is skipped.
            Abwesenheit?.Refresh();
        }

        // $endif

        #region Database

        protected override void UpdateObjectFromPersistentValues(IDictionary<String, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            // $if Property Abwesenheit => 1
            if (value.ContainsKey("Abwesenheit"))
            {
                v_Abwesenheit.AssignValueQuietly(value["Abwesenheit"], "Abwesenheit");
            }
            // $endif
            // $if Property Benutzer => 1
            if (value.ContainsKey("Benutzer"))
            {
                v_Benutzer.AssignValueQuietly(value["Benutzer"], "Benutzer");
            }
            // $endif
            // $if Property Status => 1
            if (value.ContainsKey("Status"))
            {
                v_Status.AssignValueQuietly(value["Status"], "Status");
            }
            // $endif
        }

        protected override void AddUpdateAssignments(List<String> assignments)
        {
            // Adds one assignment per reference column after the base columns;
            // AddUpdateCommandParameters supplies parameters with the same three names.
            base.AddUpdateAssignments(assignments);

            // $if Property Abwesenheit => 1
            AddUpdateAssignment(assignments, "Abwesenheit");
            // $endif
            // $if Property Benutzer => 1
            AddUpdateAssignment(assignments, "Benutzer");
            // $endif
            // $if Property Status => 1
            AddUpdateAssignment(assignments, "Status");
            // $endif
        }

        protected override void AddUpdateCommandParameters(List<System.Data.Common.DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);

            // $if Property Abwesenheit => 1
            AddDbParameter(parameters, "Abwesenheit", v_Abwesenheit.Id);
            // $endif
            // $if Property Benutzer => 1
            AddDbParameter(parameters, "Benutzer", v_Benutzer.Id);
            // $endif
            // $if Property Status => 1
            AddDbParameter(parameters, "Status", v_Status.Id);
            // $endif
        }

        #endregion

        // $if XML => 1

        /// <summary>
        /// Update values of this object based on the given node
        /// </summary>
        /// <param name="node">
        /// The node containing the values to updated this object with.
        /// </param>
        public override void UpdateFromXml(XmlNode node)
        {
            // Reads each child element by name; elements with other names are ignored. Quiet mode
            // is on for the whole loop and is turned off in finally even if parsing throws.
            base.UpdateFromXml(node);
            StartQuietMode();
            try
            {
                // $if Property Abwesenheit => 1
                foreach (XmlNode n in node.ChildNodes) 
                {
                    String innerText = n.InnerText;
                    // The Loid attribute is optional; without it, loid is null and the reference
                    // lookups below fall back or yield null.
                    String loid = n.Attributes?["Loid"]?.Value;
                    switch (n.Name)
                    {
                        case "Loid":
                            if (!String.IsNullOrEmpty(innerText))
                            {
                                // new Guid throws FormatException on malformed text. An empty
                                // element keeps the current Loid, and a non-empty one is written
                                // to the database at once, inside the loop.
                                Loid = new Guid(innerText);
                                UpdateObjectInDatabase();
                            }
                            break;
                        case "Abwesenheit":
                            Abwesenheit =
                                !String.IsNullOrEmpty(loid) ? ObjectByLoid<Abwesenheit>(Guid.Parse(loid)) : null;
                            if (Abwesenheit is null)
                            {
                                Abwesenheit = ObjectByValue<Abwesenheit>("Anzeige", innerText);
                            }
                            break;
                        case "Benutzer":
                            Benutzer =
                                !String.IsNullOrEmpty(loid) ? ObjectByLoid<User>(Guid.Parse(loid)) : null;
                            break;
                        case "Status":
                            Status =
                                !String.IsNullOrEmpty(loid) ? ObjectByLoid<Abwesenheitsstatus>(Guid.Parse(loid)) : null;
                            if (Status is null)
                            {
                                // Fallback matches the element text against the Name column of
                                // Abwesenheitsstatus when the Loid lookup fails or is absent.
                                Status = ObjectByValue<Abwesenheitsstatus>("Name", innerText);
                            }
                            break;
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }
        }

        // $endif

        // $if XML => 1

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // Written after the base elements in the same names that UpdateFromXml switches on, so
            // output from here can be read back by it.
            writer.WriteElement("Abwesenheit", Abwesenheit);
            writer.WriteElement("Benutzer", Benutzer);
            writer.WriteElement("Status", Status);
        }

        // $endif

        public DataObject ToDataObject()
        {
            // References become their Loid Guids; a null reference gives a null Guid. Id and
            // SortKey are copied as they are.
            return new DataObject()
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                Abwesenheit = Abwesenheit?.Loid,
                Benutzer = Benutzer?.Loid,
                Status = Status?.Loid
            };
        }

        public void UpdateFromDataObject(DataObject from)
        {
            // Id and SortKey are not taken from the data object, so this object keeps its own. A
            // null argument throws NullReferenceException at this first access.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Abwesenheit = ObjectByLoid<Abwesenheit>(from.Abwesenheit);
            Benutzer = ObjectByLoid<User>(from.Benutzer);
            Status = ObjectByLoid<Abwesenheitsstatus>(from.Status);
            return;
        }

        public override string EntityName => "Abwesenheitshistorieneintrag";
        
        #region Factories

        // $if Set-Factory => 1

        public static String GetColumnNamesAsString(String prefix)
        {
            // Prefixes and brackets each column, e.g. prefix "x" gives x.[Id], x.[Loid],
            // x.[CreatedOn] and so on, in ColumnNames order.
            return ColumnNames
                    .Select(name => prefix + ".[" + name + "]")
                    .ToCommaSeparatedString();
        }

        // $if New-Method => 1

        public new static Abwesenheitshistorieneintrag NewObject()
        {
            return Object.NewObject<Abwesenheitshistorieneintrag>();
        }

        // $endif

        public static IDictionary<String, int> KeyIdMap(String inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // A target that is not an Object, or is null, yields a null id. The typed int? then
            // selects the Int32? overload of ObjectsByValue.
            int? inverseId = (inverseAttributeTarget as Object)?.Id;
            // With no attribute name, every object is listed and the target is ignored. Objects
            // without an Id are dropped, and ToDictionary throws ArgumentException if two objects
            // produce the same key text.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseId))
                .Where(x => x.Id != null)
                .ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => x.Id ?? 0);
        }

        #endregion Factories

        #region Java-like methods

        // $if All-Method => 1

        public static IList<Abwesenheitshistorieneintrag> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<Abwesenheitshistorieneintrag>(settings);
        }
        
        public static IList<Abwesenheitshistorieneintrag> AllObjects(string additionalJoins, string additionalConditions, System.DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most 10 rows. Ordering by UpdatedOn and then Id gives a fixed sequence
			// for equal timestamps. The caller's joins and conditions are inserted verbatim, and
			// conditions must start with a connective such as and, because they follow 1=1.
			return ObjectsUsingSql<Abwesenheitshistorieneintrag>($@"select top 10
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
    x.Id asc"
                );
		}

        // $endif

        // $if By-Id-Method => 1

        public new static Abwesenheitshistorieneintrag ObjectById(int? id, DatabaseSettings settings = null)
        {
            // Fixes the type argument so callers get a typed result without naming the generic
            // form.
            return Object.ObjectById<Abwesenheitshistorieneintrag>(id, settings);
        }

        // $endif

        // $if By-Loid-Method => 1

        public new static Abwesenheitshistorieneintrag ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<Abwesenheitshistorieneintrag>(loid, settings);
        }

        // $endif

        // $if Own-Method => 1

        public static new Abwesenheitshistorieneintrag OwnObject()
        {
            // The cast turns the generic base result into this entity type; an object of another
            // type would throw InvalidCastException.
            return (Abwesenheitshistorieneintrag)Object.OwnObject<Abwesenheitshistorieneintrag>();
        }

        // $endif

        // $if By-Value-Method => 1

        public static IList<Abwesenheitshistorieneintrag> ObjectsByValue(String columnName, Boolean? value)
        {
            // The overloads differ only in the value type. A bare null literal is ambiguous among
            // them at compile time, so a typed null such as (Int32?)null is needed.
            return Object.ObjectsByValue<Abwesenheitshistorieneintrag>(columnName, value);
        }

        public static IList<Abwesenheitshistorieneintrag> ObjectsByValue(String columnName, Guid? value)
        {
            return Object.ObjectsByValue<Abwesenheitshistorieneintrag>(columnName, value);
        }

        public static IList<Abwesenheitshistorieneintrag> ObjectsByValue(String columnName, DateTime? value)
        {
            return Object.ObjectsByValue<Abwesenheitshistorieneintrag>(columnName, value);
        }

        public static IList<Abwesenheitshistorieneintrag> ObjectsByValue(String columnName, Int32? value)
        {
            return Object.ObjectsByValue<Abwesenheitshistorieneintrag>(columnName, value);
        }

        public static IList<Abwesenheitshistorieneintrag> ObjectsByValue(String columnName, decimal? value)
        {
            return Object.ObjectsByValue<Abwesenheitshistorieneintrag>(columnName, value);
        }

        public static IList<Abwesenheitshistorieneintrag> ObjectsByValue(String columnName, String value)
        {
            return Object.ObjectsByValue<Abwesenheitshistorieneintrag>(columnName, value);
        }

        // $endif

        // $if Using-Sql-Method => 1

        public static IList<Abwesenheitshistorieneintrag> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<Abwesenheitshistorieneintrag>(sql, settings);
        }
        // $endif

        #endregion Java-like methods

        #region Select-Statement

        // $if Select-Statement => 1
        public static string BuildSelectStatementUsingLike(String columnName, object value)
        {
            // The value is cast with as String, so a non-string value reaches LikeCondition as
            // null.
            return Object.BuildSelectStatement(typeof(Abwesenheitshistorieneintrag), new LikeCondition(columnName, value as String));
        }

        public static string BuildSelectStatement(String columnName, object value)
        {
            // Builds a single equality test of the named column against the value.
            return Object.BuildSelectStatement(typeof(Abwesenheitshistorieneintrag), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            // The null is cast to OrderByColumn to pick the single-column overload of the base
            // method rather than the list one.
            return Object.BuildSelectStatement(typeof(Abwesenheitshistorieneintrag), condition, (OrderByColumn)null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Abwesenheitshistorieneintrag), condition, orderByColumns, null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array; null stays null rather than
            // becoming an empty array.
            return Object.BuildSelectStatement(typeof(Abwesenheitshistorieneintrag), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Abwesenheitshistorieneintrag), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, String tableNameInSql)
        {
            // tableNameInSql is passed to the base builder unchanged, together with the condition
            // and the order columns.
            return Object.BuildSelectStatement(typeof(Abwesenheitshistorieneintrag), condition, orderByColumns, tableNameInSql);
        }

        // $endif

        #endregion
    }
}
