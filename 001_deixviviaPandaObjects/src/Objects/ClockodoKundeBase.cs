/*
 * Maps rows of the ClockodoKunde table onto the Charis object framework. The constructor creates
 * three value holders, and the ClockodoId, Name and Organisation properties read and write through
 * them. Each framework override first calls the base and then handles those three holders in the
 * same order: change checks, reinit, loading persistent values, update SQL assignments and
 * parameters, and XML import and export. The static members pass ClockodoKunde as the type
 * argument to generic Object helpers that load by id, Loid, column value or raw SQL, or that build
 * select statements. ToDataObject and UpdateFromDataObject convert to and from a flat data object
 * in which Organisation is carried as its Loid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class ClockodoKundeBase : de.ixvivia.Charis.Objects.Abstract.Object
    { 
        public override string DbTableName =>  "ClockodoKunde";

        /// <summary>
        /// Returns a fixed 1 whatever the instance holds, even though CompositionPropertyNames
        /// below is empty.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            return 1;
        }

        /// <summary>
        /// The progress observer is advanced before any copying, using the source's string form as
        /// its message. The property copies are wrapped in try/finally so that StopQuietMode still
        /// runs if a setter throws. If source is null, the null-conditional reads leave all three
        /// properties null.
        /// </summary>
        public virtual void DeepCopyFrom(ClockodoKunde source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage($"{source}");
            base.DeepCopyFrom(source);
            StartQuietMode();
            try
            {
                // Organisation is copied as a reference to the same Organisation instance, not as
                // a copy of it.
                ClockodoId = source?.ClockodoId;
                Name = source?.Name;
                Organisation = source?.Organisation;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Runs base.DeepLoad first and then reads each base and local property once through its
        /// getter, inside quiet mode. The isValueLoaded results are overwritten each time and never
        /// read. The finally block logs the time since start even when loading throws.
        /// </summary>
        public override void DeepLoad()
        {
            DateTime start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                bool isValueLoaded;
                isValueLoaded = Id.HasValue;
                isValueLoaded = Loid.HasValue;
                isValueLoaded = CreatedOn.HasValue;
                isValueLoaded = UpdatedOn.HasValue;
                isValueLoaded = SortKey.HasValue;
                isValueLoaded = ClockodoId.HasValue;
                isValueLoaded = Name != null;
                isValueLoaded = Organisation != null;
            }
            finally
            {
                StopQuietMode();
                // GetCurrentMethod yields this DeepLoad method, so the logged duration is
                // attributed to it. The null check keeps logging from failing if no method is
                // returned.
                System.Reflection.MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
                if (method != null) Log.LogDuration(method, start, ToString(), null);
            }
        }

        /// <summary>
        /// Each holder receives this object as its owner and the property name via nameof. Other
        /// members, such as UpdateObjectFromPersistentValues and AddUpdateAssignment, use those
        /// same names as keys and column names, so renaming a property changes its column mapping.
        /// </summary>
        protected ClockodoKundeBase() : base()
        {
            v_ClockodoId = new IntegerValue(this, nameof(ClockodoId));
            v_Name = new StringValue(this, nameof(Name));
            v_Organisation = new ReferenceByIdValue<Organisation>(this, nameof(Organisation), false);
        }

        public int? ClockodoId
        {
            get { return v_ClockodoId._Value; }
            set { v_ClockodoId._Value = value; }
        }
        public IntegerValue v_ClockodoId { get; }
        public string Name
        {
            get { return v_Name._Value; }
            set { v_Name._Value = value; }
        }
        public StringValue v_Name { get; }
        public Organisation Organisation
        {
            get { return v_Organisation._Value; }
            set
            {
                // Writes to the holder only when the new value differs by object.Equals. Setting
                // the same instance again, or null over null, leaves the holder untouched.
                if (!object.Equals(v_Organisation._Value, value))
                {
                    v_Organisation._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Organisation> v_Organisation { get; }

        public static readonly string TableName = "ClockodoKunde";
        /// <summary>
        /// GetColumnNamesAsString builds select lists from these names, so the order and spelling
        /// must match the table's columns.
        /// </summary>
        public static readonly string[] ColumnNames = new[]
        {
                    "Id"
                                    ,
                    "Loid"
                                    ,
                    "CreatedOn"
                                    ,
                    "UpdatedOn"
                                    ,
                    "SortKey"
                                    ,
                    "ClockodoId"
                                    ,
                    "Name"
                                    ,
                    "Organisation"
        };

        /// <summary>
        /// Holds the same eight names as ColumnNames.
        /// </summary>
        public static readonly string[] AllColumnNames = new[]
        {
                    "Id"
                                    ,
                    "Loid"
                                    ,
                    "CreatedOn"
                                    ,
                    "UpdatedOn"
                                    ,
                    "SortKey"
                                    ,
                    "ClockodoId"
                                    ,
                    "Name"
                                    ,
                    "Organisation"
        };

        public static readonly string[] CompositionPropertyNames = new string[]
        {
        };
        public static readonly string IdentifyingAttributeName = "";

        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Checks the base first, then each holder in turn, and returns true at the first one
        /// reporting a change. It returns false only when none does.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) { return true; }
            if (v_ClockodoId.IsAmended()) { return true; }
            if (v_Name.IsAmended()) { return true; }
            if (v_Organisation.IsAmended()) { return true; }
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            v_ClockodoId.Reinit();
            v_Name.Reinit();
            v_Organisation.Reinit();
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

        /// <summary>
        /// Assigns only the keys present in the dictionary. A missing key leaves that holder's
        /// current value as it is. The raw object is handed over together with its property name.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            if(value.ContainsKey(nameof(ClockodoId))) v_ClockodoId.AssignValueQuietly(value[nameof(ClockodoId)], nameof(ClockodoId));
            if(value.ContainsKey(nameof(Name))) v_Name.AssignValueQuietly(value[nameof(Name)], nameof(Name));
            if(value.ContainsKey(nameof(Organisation))) v_Organisation.AssignValueQuietly(value[nameof(Organisation)], nameof(Organisation));
        }

        /// <summary>
        /// The names added here match the parameter names added in AddUpdateCommandParameters. Both
        /// lists must be extended together when a column is added.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            base.AddUpdateAssignment(assignments, nameof(ClockodoId));
            base.AddUpdateAssignment(assignments, nameof(Name));
            base.AddUpdateAssignment(assignments, nameof(Organisation));
        }

        protected override void AddUpdateCommandParameters(List<System.Data.Common.DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            base.AddDbParameter(parameters, nameof(ClockodoId), this.ClockodoId);
            base.AddDbParameter(parameters, nameof(Name), this.Name);
            // The Organisation column is given the holder's Id rather than the object itself, so
            // the stored value is the referenced row's id.
            base.AddDbParameter(parameters, nameof(Organisation), v_Organisation.Id);
        }

        /// <summary>
        /// Walks the child elements in document order and ignores any whose names match no case.
        /// Because Loid triggers an immediate database update, where it appears relative to the
        /// other elements matters.
        /// </summary>
        public override void UpdateFromXml(System.Xml.XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try
            {
                foreach (System.Xml.XmlNode subNode in node.ChildNodes)
                {
                    string value = subNode.InnerText;
                    string loidValue = subNode.Attributes?["Loid"]?.Value;
                    switch (subNode.Name)
                    {
                        case "Loid":
                            // An empty Loid element sets Loid to null. Text that is not a valid
                            // Guid makes the Guid constructor throw, which aborts the import after
                            // StopQuietMode runs.
                            Loid = !string.IsNullOrEmpty(value) ? new System.Guid(value) : null;
                            UpdateObjectInDatabase(); // Refresh, so LOID is taken into account when loading referenced objects!
                            break;
                        case nameof(ClockodoId):
                            // The text is parsed with the invariant culture, so "1234" becomes
                            // 1234 and empty text becomes null. Non-numeric text, or a value
                            // outside the int range, throws.
                            ClockodoId = !string.IsNullOrEmpty(value) ? int.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : (int?)null;
                            break;
                        case nameof(Name):
                            Name = value;
                            break;
                        case nameof(Organisation):
                            // When a Loid attribute is present, the Organisation is looked up by
                            // Loid first. If there is no attribute or no match, it falls back to a
                            // lookup on the Anzeige column using the element text. A malformed
                            // Loid attribute makes Guid.Parse throw.
                            Organisation = !string.IsNullOrEmpty(loidValue) ? Object.ObjectByValue<Organisation>("Loid", System.Guid.Parse(loidValue), null) : null;
                            if (Organisation == null) Organisation = Object.ObjectByValue<Organisation>("Anzeige", value, null);
                            break;
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Writes elements named like the case labels in UpdateFromXml, so its output can be read
        /// back by that method.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement(nameof(ClockodoId), this.ClockodoId);
            writer.WriteElement(nameof(Name), this.Name);
            writer.WriteElement(nameof(Organisation), this.Organisation);
        }

        /// <summary>
        /// Organisation is reduced to its Loid, and a null Organisation gives a null Loid.
        /// </summary>
        public DataObjects.ClockodoKunde ToDataObject()
        {
            return new DataObjects.ClockodoKunde()
            {
                Id = this.Id 
                                                    ,               Loid = this.Loid 
                                                    ,               CreatedOn = this.CreatedOn 
                                                    ,               UpdatedOn = this.UpdatedOn 
                                                    ,               SortKey = this.SortKey 
                                                    ,               ClockodoId = this.ClockodoId 
                                                    ,               Name = this.Name 
                                                    ,               Organisation = Organisation?.Loid 
            }; 
        }

        /// <summary>
        /// Id and SortKey are not taken from the data object. Organisation is resolved through
        /// ObjectByLoid from the Loid stored there.
        /// </summary>
        public void UpdateFromDataObject( DataObjects.ClockodoKunde from )
        {
                                                Loid = from.Loid; 
                                                CreatedOn = from.CreatedOn; 
                                                UpdatedOn = from.UpdatedOn; 
                                                ClockodoId = from.ClockodoId; 
                                                Name = from.Name; 
                                                Organisation = Object.ObjectByLoid<Organisation>(from.Organisation);
        }

        public override string EntityName => "Clockodo-Kunde";

        /// <summary>
        /// Qualifies each name with the prefix and square brackets and joins them with
        /// ToCommaSeparatedString. For prefix "x", the list starts x.[Id], x.[Loid].
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return ColumnNames.Select((string name) => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        public static ClockodoKunde NewObject()
        {
            return Object.NewObject<ClockodoKunde>();
        }

        /// <summary>
        /// With no attribute name, all objects are mapped. Otherwise only objects whose column
        /// equals the target's Id are included, and that Id is null if the target is not an Object.
        /// Objects without an Id are skipped. Each key combines the object's string form with its
        /// technical id text, and a repeated key makes ToDictionary throw.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId)).Where(x => x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        public static System.Collections.Generic.IList<ClockodoKunde> AllObjects( DatabaseSettings settings = null )
        {
            return Object.AllObjects<ClockodoKunde>(settings);
        }
        /// <summary>
        /// Returns at most 10 rows ordered by UpdatedOn and then Id. The known-up-to condition lets
        /// a caller fetch the next batch after the last UpdatedOn and Id it has seen. The joins and
        /// conditions are inserted verbatim after where 1=1, so additionalConditions must begin
        /// with a connective such as and.
        /// </summary>
        public static System.Collections.Generic.IList<ClockodoKunde> AllObjects( string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            return Object.ObjectsUsingSql<ClockodoKunde>(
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

        public static ClockodoKunde ObjectById( int? id, DatabaseSettings settings = null )
        {
            return Object.ObjectById<ClockodoKunde>(id, settings);
        }

        public static ClockodoKunde ObjectByLoid( System.Guid? loid, DatabaseSettings settings = null )
        {
            return Object.ObjectByLoid<ClockodoKunde>(loid, settings);
        }
        public static ClockodoKunde OwnObject()
        {
            return Object.OwnObject<ClockodoKunde>(null);
        }

        public static System.Collections.Generic.IList<ClockodoKunde> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<ClockodoKunde>(columnName, value);
        }

        public static System.Collections.Generic.IList<ClockodoKunde> ObjectsByValue(string columnName, System.Guid? value)
        {
            return Object.ObjectsByValue<ClockodoKunde>(columnName, value);
        }

        public static System.Collections.Generic.IList<ClockodoKunde> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<ClockodoKunde>(columnName, value);
        }

        public static System.Collections.Generic.IList<ClockodoKunde> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<ClockodoKunde>(columnName, value);
        }

        public static System.Collections.Generic.IList<ClockodoKunde> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<ClockodoKunde>(columnName, value);
        }

        public static System.Collections.Generic.IList<ClockodoKunde> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<ClockodoKunde>(columnName, value);
        }

        public static System.Collections.Generic.IList<ClockodoKunde> ObjectsUsingSql( string sql, DatabaseSettings settings = null )
        {
            return Object.ObjectsUsingSql<ClockodoKunde>( sql, settings );
        }

        /// <summary>
        /// A value that is not a string reaches the LikeCondition as null because of the as cast.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(ClockodoKunde), new LikeCondition(columnName, value as string));
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(ClockodoKunde), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(ClockodoKunde), condition, (OrderByColumn)null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(ClockodoKunde), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in an array, and null is passed on as null, before
            // calling the list-based overload of the helper.
            return Object.BuildSelectStatement(typeof(ClockodoKunde), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(ClockodoKunde), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof(ClockodoKunde), condition, orderByColumns, tableNameInSql);
        }
    }
}
