/*
 * Defines an abstract persistent base for rows of the ClockodoLeistung table, with an integer
 * ClockodoId, a Name and two references stored by id, Tätigkeit and Aktivität. Each column lives
 * in a value wrapper built in the constructor, and the properties read and write through those
 * wrappers. The change check, reinit, row loading and UPDATE building each call the base first,
 * then visit the same four wrappers in the same order. Data also moves through XML nodes and flat
 * data objects, where references travel as Loids. The static members forward to the generic
 * finders and SQL builders with ClockodoLeistung as the type argument.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Roles;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Being abstract, this type is never created directly; the static factories and finders below
    /// create and load the concrete ClockodoLeistung type.
    /// </summary>
    public abstract class ClockodoLeistungBase : de.ixvivia.Charis.Objects.Abstract.Object
    {
        /// <summary>
        /// DatabaseName of this object's class
        /// </summary>
        public static readonly string TableName = "ClockodoLeistung";

        /// <summary>
        /// Names of the columns
        /// </summary>
        public static readonly string[] ColumnNames = new string[] {
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "ClockodoId", "Name", "Tätigkeit", "Aktivität"
        };

        /// <summary>
        /// Names of all columns
        /// </summary>
        public static readonly string[] AllColumnNames = new string[] {
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "ClockodoId", "Name", "Tätigkeit", "Aktivität"
        };

        /// <summary>
        /// Names of members of this class by composition
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[] {
        };

        /// <summary>
        /// Name of attribute by that an object is identified for usage in a object list value e.g., radio button list, defaults to the attribute "Bezeichnung" or if not existent to another adequate one.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "";

        /// <summary>
        /// Repeats the literal held in TableName; the two must stay equal or generated SQL and
        /// base-class persistence would address different tables.
        /// </summary>
        public override string DbTableName => "ClockodoLeistung";

        /// <summary>
        /// Liefert den Anzahl von den Objekt zusammengesetzten Einzelobjekten.
        /// </summary>
        /// <returns></returns>
        public int GetCompositionObjectsCount()
        {
            // A constant, since no composition members are listed for this class.
            return 1;
        }

        /// <summary>
        /// Inherited columns are copied by the base first, then the four own columns; with a null
        /// source the null-conditional reads set all four to null.
        /// </summary>
        public virtual void DeepCopyFrom(ClockodoLeistung source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);

            // StartQuietMode and StopQuietMode are paired through try/finally, so StopQuietMode
            // runs even if an assignment throws.
            StartQuietMode();
            try
            {
                this.ClockodoId = source?.ClockodoId;
                this.Name = source?.Name;
                this.Tätigkeit = source?.Tätigkeit;
                this.Aktivität = source?.Aktivität;
            }
            finally
            {
                StopQuietMode();
            }
        }

        public override void DeepLoad()
        {
            // Taken before base.DeepLoad so the logged duration covers both the inherited and the
            // own loading.
            var startTime = DateTime.Now;
            base.DeepLoad();

            StartQuietMode();
            try
            {
                // Every property, including the inherited ones, is read once and the result thrown
                // away; the locals exist only so the reads are legal statements, and removing them
                // removes the access.
                var			 t1  = Id;
                var			 t2  = Loid;
                var			 t3  = CreatedOn;
                var			 t4  = UpdatedOn;
                var			 t5  = SortKey;
                var			 t6  = ClockodoId;
                var			 t7  = Name;
                var			 t8  = Tätigkeit;
                var			 t9  = Aktivität;
            }
            finally
            {
                StopQuietMode();
                // Runs in finally, so the duration is logged together with the object's ToString
                // even when loading fails.
                var currentMethod = System.Reflection.MethodBase.GetCurrentMethod();
                if (currentMethod != null)
                {
                    Log.LogDuration(currentMethod, startTime, ToString());
                }
            }
        }

        /// <summary>
        /// Each wrapper gets this object and the property name, and the name is the same key used
        /// in UpdateObjectFromPersistentValues; the wrapper properties are get-only, so this
        /// constructor is the only place they are set.
        /// </summary>
        protected ClockodoLeistungBase()
        {
            v_ClockodoId = new de.ixvivia.Charis.Objects.Values.IntegerValue(this, nameof(ClockodoId));
            v_Name = new de.ixvivia.Charis.Objects.Values.StringValue(this, nameof(Name));
            v_Tätigkeit = new de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<Tätigkeit>(this, nameof(Tätigkeit));
            v_Aktivität = new de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<Aktivität>(this, nameof(Aktivität));
        }

        /// <summary>
        /// Nullable, so a missing value maps to null in the database, in XML and in the data
        /// object.
        /// </summary>
        public int? ClockodoId
        {
            get => v_ClockodoId._Value;
            set => v_ClockodoId._Value = value;
        }

        public de.ixvivia.Charis.Objects.Values.IntegerValue v_ClockodoId { get; }

        public string Name
        {
            get => v_Name._Value;
            set => v_Name._Value = value;
        }

        public de.ixvivia.Charis.Objects.Values.StringValue v_Name { get; }

        /// <summary>
        /// Unlike ClockodoId and Name, the setter compares with Equals first and leaves the wrapper
        /// untouched when the same or an equal object is assigned.
        /// </summary>
        public de.ixvivia.Panda.Objects.Objects.Tätigkeit? Tätigkeit
        {
            get => v_Tätigkeit._Value;
            set
            {
                if (!Equals(v_Tätigkeit._Value, value))
                {
                    v_Tätigkeit._Value = value;
                }
            }
        }

        public de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }

        public de.ixvivia.Panda.Objects.Objects.Aktivität? Aktivität
        {
            get => v_Aktivität._Value;
            set
            {
                if (!Equals(v_Aktivität._Value, value))
                {
                    v_Aktivität._Value = value;
                }
            }
        }

        public de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<Aktivität> v_Aktivität { get; }

        public override void OnAmended()
        {
            base.OnAmended();      
        }

        /// <summary>
        /// Returns at the first amended part, base first; a new column needs its own check here or
        /// its edits will not count as changes.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }
            if (v_ClockodoId.IsAmended())
            {
                return true;
            }
            if (v_Name.IsAmended())
            {
                return true;
            }
            if (v_Tätigkeit.IsAmended())
            {
                return true;
            }
            if (v_Aktivität.IsAmended())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calls Reinit on the same four wrappers that IsAmended checks; a new column belongs in
        /// both lists.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_ClockodoId.Reinit();
            v_Name.Reinit();
            v_Tätigkeit.Reinit();
            v_Aktivität.Reinit();
        }

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();          
        }

        /// <summary>
        /// Führt UPDATE-SQLs für alle von Objekt aus.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        /// <summary>
        /// Aktualisiert alle Eigenschaften, die Daten aus anderen Tabellen berücksichtigen.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
        }

        /// <summary>
        /// Only keys present in the dictionary are assigned; for example a dictionary holding just
        /// "Name" changes Name and leaves the other three values as they were.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            if (value.ContainsKey("ClockodoId"))
            {
                v_ClockodoId.AssignValueQuietly(value["ClockodoId"], nameof(ClockodoId));
            }
            if (value.ContainsKey("Name"))
            {
                v_Name.AssignValueQuietly(value["Name"], nameof(Name));
            }
            if (value.ContainsKey("Tätigkeit"))
            {
                v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], nameof(Tätigkeit));
            }
            if (value.ContainsKey("Aktivität"))
            {
                v_Aktivität.AssignValueQuietly(value["Aktivität"], nameof(Aktivität));
            }
        }

        /// <summary>
        /// Column names here must match the parameters added in AddUpdateCommandParameters, or the
        /// UPDATE will refer to a parameter that is never supplied.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "ClockodoId");
            AddUpdateAssignment(assignments, "Name");
            AddUpdateAssignment(assignments, "Tätigkeit");
            AddUpdateAssignment(assignments, "Aktivität");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "ClockodoId", ClockodoId);
            AddDbParameter(parameters, "Name", Name);
            // References are stored as the referenced object's id taken from the wrapper, not as
            // the object itself.
            AddDbParameter(parameters, "Tätigkeit", v_Tätigkeit.Id);
            AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
        }

        /// <summary>
        /// Handles one child element per column by element name and skips unknown elements; all
        /// assignments run inside quiet mode, which is stopped in finally.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    var childContent = child.InnerText;
                    var childLoidAttribute = child.Attributes?["Loid"]?.Value;
                    switch (child.Name)
                    {
                        case "Loid":
                            Loid = string.IsNullOrEmpty(childContent) ? null : new Guid(childContent);
                            // Writes to the database at once, right after Loid is taken from XML
                            // and before the later child elements are read.
                            UpdateObjectInDatabase();
                            break;
                        case "ClockodoId":
                            // An empty element gives null; otherwise the text is parsed with the
                            // invariant culture, so "42" gives 42 and non-numeric text throws a
                            // FormatException.
                            ClockodoId = string.IsNullOrEmpty(childContent)
? null
: int.Parse(childContent, CultureInfo.InvariantCulture);
                            break;
                        case "Name":
                            Name = childContent;
                            break;
                        case "Tätigkeit":
                            // The ?? binds tighter than ?:, so an empty or missing Loid attribute
                            // gives null; otherwise the lookup is by Loid, and only if that finds
                            // nothing, by Bezeichnung equal to the element text. A malformed Loid
                            // attribute makes Guid.Parse throw.
                            Tätigkeit = string.IsNullOrEmpty(childLoidAttribute) ? null : ObjectByValue<Tätigkeit>("Loid", Guid.Parse(childLoidAttribute)) 
?? ObjectByValue<Tätigkeit>("Bezeichnung", childContent);
                            break;
                        case "Aktivität":
                            Aktivität = string.IsNullOrEmpty(childLoidAttribute) ? null : ObjectByValue<Aktivität>("Loid", Guid.Parse(childLoidAttribute)) 
?? ObjectByValue<Aktivität>("Bezeichnung", childContent);
                            break;
                        default:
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
        /// Element names match the cases in UpdateFromXml, so output written here can be read back
        /// there.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("ClockodoId", ClockodoId);
            writer.WriteElement("Name", Name);
            writer.WriteElement("Tätigkeit", Tätigkeit);
            writer.WriteElement("Aktivität", Aktivität);
        }

        /// <summary>
        /// References are flattened to their Loid, and a null reference gives null.
        /// </summary>
        public de.ixvivia.Panda.Objects.DataObjects.ClockodoLeistung ToDataObject()
        {
            return new de.ixvivia.Panda.Objects.DataObjects.ClockodoLeistung
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                ClockodoId = ClockodoId,
                Name = Name,
                Tätigkeit = Tätigkeit?.Loid,
                Aktivität = Aktivität?.Loid,
            };
        }

        /// <summary>
        /// Id and SortKey are not taken from the data object; references are resolved from their
        /// Loid through ObjectByLoid.
        /// </summary>
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.ClockodoLeistung from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            ClockodoId = from.ClockodoId;
            Name = from.Name;
            Tätigkeit = ObjectByLoid<Tätigkeit>(from.Tätigkeit);
            Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
        }


        public override string EntityName => "Clockodo-Leistung";

        public static string GetColumnNamesAsString(string prefix)
        {
            // Each column becomes prefix.[name], for example "x" gives x.[ClockodoId], and the
            // pieces are joined by ToCommaSeparatedString.
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        public static ClockodoLeistung NewObject()
        {
            return NewObject<ClockodoLeistung>();
        }

        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // A target that is not an Object gives a null id, so the filter then compares the
            // column with null.
            var targetId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
            // With no attribute name every object is loaded; otherwise only objects whose column
            // inverseAttributeName holds the target's id.
            var objects = string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, targetId);
            // Objects without an Id are skipped; the key is the object's ToString plus its
            // technical Id string, and ToDictionary throws if two objects give the same key.
            IDictionary<string, int> map = objects.Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
            return map;
        }

        /// <summary>
        /// Liefert alle Objekte der KLasse aus der Datenbank.
        /// </summary>
        /// <returns></returns>
        public static IList<ClockodoLeistung> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<ClockodoLeistung>(settings);
        }

        public static IList<ClockodoLeistung> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most ten rows, ordered by UpdatedOn and then Id. additionalJoins is
            // inserted as raw SQL after the table alias x, and since the condition starts with
            // 1=1, additionalConditions must begin with "and".
            var sql = $@"select top 10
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
    x.Id asc";
            return ObjectsUsingSql<ClockodoLeistung>(sql);
        }

        public static ClockodoLeistung ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<ClockodoLeistung>(id, settings);
        }

        public static ClockodoLeistung ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<ClockodoLeistung>(loid, settings);
        }

        public static ClockodoLeistung OwnObject()
        {
            return OwnObject<ClockodoLeistung>();
        }

        /// <summary>
        /// Liefert die Objekte, deren Eigenschaft (property) columnName value ist.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IList<ClockodoLeistung> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<ClockodoLeistung>(columnName, value);
        }

        /// <summary>
        ///  Liefert die Objekte, deren Eigenschaft (property) columnName value ist.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IList<ClockodoLeistung> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<ClockodoLeistung>(columnName, value);
        }

        /// <summary>
        ///  Liefert die Objekte, deren Eigenschaft (property) columnName value ist.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IList<ClockodoLeistung> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<ClockodoLeistung>(columnName, value);
        }

        /// <summary>
        ///  Liefert die Objekte, deren Eigenschaft (property) columnName value ist.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IList<ClockodoLeistung> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<ClockodoLeistung>(columnName, value);
        }

        /// <summary>
        ///  Liefert die Objekte, deren Eigenschaft (property) columnName value ist.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IList<ClockodoLeistung> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<ClockodoLeistung>(columnName, value);
        }

        /// <summary>
        ///  Liefert die Objekte, deren Eigenschaft (property) columnName value ist.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IList<ClockodoLeistung> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<ClockodoLeistung>(columnName, value);
        }

        /// <summary>
        /// Liefert die mit der übergebenen SQL-Abfrage ausgewählten Objekte.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static IList<ClockodoLeistung> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<ClockodoLeistung>(sql, settings);
        }

        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // The value is cast with as string, so any non-string value reaches LikeCondition as
            // null.
            return BuildSelectStatement(typeof(ClockodoLeistung), new LikeCondition(columnName, value as string));
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(ClockodoLeistung), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            // The cast makes the null match the overload that takes a single OrderByColumn.
            return BuildSelectStatement(typeof(ClockodoLeistung), condition, (OrderByColumn)null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(ClockodoLeistung), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array, and null stays null rather
            // than becoming an empty list.
            return BuildSelectStatement(typeof(ClockodoLeistung), condition, orderByColumns == null ? null : new [] {orderByColumns}, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(ClockodoLeistung), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(ClockodoLeistung), condition, orderByColumns, tableNameInSql);
        }
    }
}
