/*
 * Defines the abstract persistence base for Tätigkeit objects, mapped to the table "Tätigkeit",
 * with six attributes on top of the inherited technical columns Id, Loid, CreatedOn, UpdatedOn and
 * SortKey. Each public attribute property reads and writes through its v_ value object. Change
 * checks, reinitialisation, quiet loading from database rows and update statements all go through
 * those objects, in one fixed attribute order. XML, data-object conversion and the static query
 * helpers cover the same fields, and the helpers pass Tätigkeit as the type argument to the
 * generic Object methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.Data;
using System.Data.Common;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using DO = de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// The class is abstract, so instances come from the concrete Tätigkeit type. NewObject,
    /// AllObjects and the other static helpers pass that type to the base class as the type
    /// argument.
    /// </summary>
    public abstract class TätigkeitBase : de.ixvivia.Charis.Objects.Abstract.Object
    {
        /// <summary>
        /// Returns the same string as TableName and EntityName.
        /// </summary>
        public override string DbTableName
        {
            get { return "Tätigkeit"; }
        }
        /// <summary>
        /// Falls back to the base text only when Bezeichnung is null; an empty Bezeichnung is
        /// returned as an empty string. This text also feeds the KeyIdMap keys, the progress
        /// messages and the duration log.
        /// </summary>
        public override string ToString()
        {
            if (Bezeichnung != null) {
                return Bezeichnung.ToString();
            }
            return base.ToString();
        }

        /// <summary>
        /// Returns 1 because the object has no compositions; CompositionPropertyNames is empty.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            int count = 1;
            return count;
        }

        /// <summary>
        /// The progress observer counts this object before any copying happens. With a null source,
        /// the ?. accesses set all six attributes to null.
        /// </summary>
        public virtual void DeepCopyFrom(Tätigkeit source, de.ixvivia.Charis.Tools.ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            // Copy non composition attributes
            base.DeepCopyFrom(source);
            // Quiet mode wraps only the attribute assignments. The finally makes StopQuietMode run
            // even if a setter throws, so the object never stays in quiet mode.
            StartQuietMode();
            try {
                Bezeichnung = source?.Bezeichnung;
                Aktiv = source?.Aktiv;
                Fakturierbar = source?.Fakturierbar;
                Vordergrundfarbe = source?.Vordergrundfarbe;
                Hintergrundfarbe = source?.Hintergrundfarbe;
                StundensatzInEUR = source?.StundensatzInEUR;
            } finally {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Reads every technical and attribute property once inside quiet mode, so whatever the
        /// getters trigger happens while quiet mode is on. The values read into the locals are then
        /// discarded.
        /// </summary>
        public override void DeepLoad()
        {
            var first = System.DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try {
                var id = base.Id;
                var loid = base.Loid;
                var createdOn = base.CreatedOn;
                var updatedOn = base.UpdatedOn;
                var sortKey = base.SortKey;
                var Bezeichnung = this.Bezeichnung;
                var Aktiv = this.Aktiv;
                var Fakturierbar = this.Fakturierbar;
                var Vordergrundfarbe = this.Vordergrundfarbe;
                var Hintergrundfarbe = this.Hintergrundfarbe;
                var StundensatzInEUR = this.StundensatzInEUR;
            }
            finally {
                StopQuietMode();
                // The logged duration starts before base.DeepLoad, so it covers the base load as
                // well. It sits in the finally, so a failed load is logged too.
                de.ixvivia.Charis.Conf.Tracing.Log.LogDuration(System.Reflection.MethodBase.GetCurrentMethod(), first, this.ToString());
            }
        }

        /// <summary>
        /// Each value object is bound to this instance and to a column name. Those names must match
        /// the keys used in UpdateObjectFromPersistentValues, AddUpdateAssignments and
        /// AddUpdateCommandParameters.
        /// </summary>
        protected TätigkeitBase()
        {
            v_Bezeichnung = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Bezeichnung");
            v_Aktiv = new de.ixvivia.Charis.Objects.Values.BooleanValue(this, "Aktiv");
            v_Fakturierbar = new de.ixvivia.Charis.Objects.Values.BooleanValue(this, "Fakturierbar");
            v_Vordergrundfarbe = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Vordergrundfarbe");
            v_Hintergrundfarbe = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Hintergrundfarbe");
            // RealValue backs the decimal? property StundensatzInEUR.
            v_StundensatzInEUR = new de.ixvivia.Charis.Objects.Values.RealValue(this, "StundensatzInEUR");
        }

        public string Bezeichnung
        {
            get { return v_Bezeichnung._Value; }
            set { v_Bezeichnung._Value = value; }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor, so the wrapper instance never changes
        /// while the object lives.
        /// </summary>
        public de.ixvivia.Charis.Objects.Values.StringValue v_Bezeichnung { get; }

        public bool? Aktiv
        {
            get { return v_Aktiv._Value; }
            set { v_Aktiv._Value = value; }
        }

        public de.ixvivia.Charis.Objects.Values.BooleanValue v_Aktiv { get; }

        public bool? Fakturierbar
        {
            get { return v_Fakturierbar._Value; }
            set { v_Fakturierbar._Value = value; }
        }

        public de.ixvivia.Charis.Objects.Values.BooleanValue v_Fakturierbar { get; }

        public string Vordergrundfarbe
        {
            get { return v_Vordergrundfarbe._Value; }
            set { v_Vordergrundfarbe._Value = value; }
        }

        public de.ixvivia.Charis.Objects.Values.StringValue v_Vordergrundfarbe { get; }

        public string Hintergrundfarbe
        {
            get { return v_Hintergrundfarbe._Value; }
            set { v_Hintergrundfarbe._Value = value; }
        }

        public de.ixvivia.Charis.Objects.Values.StringValue v_Hintergrundfarbe { get; }

        public decimal? StundensatzInEUR
        {
            get { return v_StundensatzInEUR._Value; }
            set { v_StundensatzInEUR._Value = value; }
        }

        public de.ixvivia.Charis.Objects.Values.RealValue v_StundensatzInEUR { get; }

        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Checks the base first, then each wrapper in constructor order, and stops at the first
        /// amended one. Example: if only Aktiv changed, the base and v_Bezeichnung report false and
        /// v_Aktiv returns true.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) {
                return true;
            }
            if (v_Bezeichnung.IsAmended()) { return true; }
            if (v_Aktiv.IsAmended()) { return true; }
            if (v_Fakturierbar.IsAmended()) { return true; }
            if (v_Vordergrundfarbe.IsAmended()) { return true; }
            if (v_Hintergrundfarbe.IsAmended()) { return true; }
            if (v_StundensatzInEUR.IsAmended()) { return true; }
            return false;
        }

        /// <summary>
        /// Reinitialises the base values first, then each of the six wrappers in turn.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Bezeichnung.Reinit();
            v_Aktiv.Reinit();
            v_Fakturierbar.Reinit();
            v_Vordergrundfarbe.Reinit();
            v_Hintergrundfarbe.Reinit();
            v_StundensatzInEUR.Reinit();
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
        /// Only keys present in the dictionary are assigned; a missing key leaves that attribute as
        /// it is. Example: a dictionary holding only "Aktiv" updates v_Aktiv and leaves Bezeichnung
        /// untouched. Values are assigned quietly, through AssignValueQuietly.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            if (value.ContainsKey("Bezeichnung")) {
                v_Bezeichnung.AssignValueQuietly(value["Bezeichnung"], "Bezeichnung");
            }
            if (value.ContainsKey("Aktiv")) {
                v_Aktiv.AssignValueQuietly(value["Aktiv"], "Aktiv");
            }
            if (value.ContainsKey("Fakturierbar")) {
                v_Fakturierbar.AssignValueQuietly(value["Fakturierbar"], "Fakturierbar");
            }
            if (value.ContainsKey("Vordergrundfarbe")) {
                v_Vordergrundfarbe.AssignValueQuietly(value["Vordergrundfarbe"], "Vordergrundfarbe");
            }
            if (value.ContainsKey("Hintergrundfarbe")) {
                v_Hintergrundfarbe.AssignValueQuietly(value["Hintergrundfarbe"], "Hintergrundfarbe");
            }
            if (value.ContainsKey("StundensatzInEUR")) {
                v_StundensatzInEUR.AssignValueQuietly(value["StundensatzInEUR"], "StundensatzInEUR");
            }
        }

        /// <summary>
        /// These column names match the parameter names added in AddUpdateCommandParameters, so
        /// each assignment has a parameter.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Bezeichnung");
            AddUpdateAssignment(assignments, "Aktiv");
            AddUpdateAssignment(assignments, "Fakturierbar");
            AddUpdateAssignment(assignments, "Vordergrundfarbe");
            AddUpdateAssignment(assignments, "Hintergrundfarbe");
            AddUpdateAssignment(assignments, "StundensatzInEUR");
        }

        /// <summary>
        /// Parameters take the current property values, and null attributes are passed on as null
        /// to AddDbParameter.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "Bezeichnung", Bezeichnung);
            AddDbParameter(parameters, "Aktiv", Aktiv);
            AddDbParameter(parameters, "Fakturierbar", Fakturierbar);
            AddDbParameter(parameters, "Vordergrundfarbe", Vordergrundfarbe);
            AddDbParameter(parameters, "Hintergrundfarbe", Hintergrundfarbe);
            AddDbParameter(parameters, "StundensatzInEUR", StundensatzInEUR);
        }

        /// <summary>
        /// Child elements with unknown names are ignored. For the nullable bool and decimal fields,
        /// empty text becomes null, while the string fields take the text as is, including an empty
        /// string.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try {
                foreach (XmlNode childNode in node.ChildNodes) {
                    string content = childNode.InnerText;
                    switch (childNode.Name) {
                        // UpdateObjectInDatabase runs as soon as the Loid element is met, whether
                        // Loid was set or cleared. Attribute elements that come later in the node
                        // are therefore applied after that call.
                        case "Loid": Loid = string.IsNullOrEmpty(content) ? null : new Guid(content); UpdateObjectInDatabase(); break;
                        case "Bezeichnung": Bezeichnung = content; break;
                        // bool.Parse accepts "true" or "false" in any letter case, ignoring
                        // surrounding whitespace, and throws FormatException on anything else,
                        // such as "1".
                        case "Aktiv": Aktiv = string.IsNullOrEmpty(content) ? null : bool.Parse(content); break;
                        case "Fakturierbar": Fakturierbar = string.IsNullOrEmpty(content) ? null : bool.Parse(content); break;
                        case "Vordergrundfarbe": Vordergrundfarbe = content; break;
                        case "Hintergrundfarbe": Hintergrundfarbe = content; break;
                        // The invariant culture uses '.' as the decimal point, so "12.50" gives
                        // 12.50. Its ',' is a group separator, so "12,50" parses as 1250.
                        case "StundensatzInEUR": StundensatzInEUR = string.IsNullOrEmpty(content) ? null : decimal.Parse(content, System.Globalization.CultureInfo.InvariantCulture); break;
                    }
                }
            }
            finally {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Writes the same element names that UpdateFromXml reads, after whatever the base writes.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Bezeichnung", Bezeichnung);
            writer.WriteElement("Aktiv", Aktiv);
            writer.WriteElement("Fakturierbar", Fakturierbar);
            writer.WriteElement("Vordergrundfarbe", Vordergrundfarbe);
            writer.WriteElement("Hintergrundfarbe", Hintergrundfarbe);
            writer.WriteElement("StundensatzInEUR", StundensatzInEUR);
        }

        /// <summary>
        /// Copies the five technical columns and all six attributes into a new data object.
        /// </summary>
        public DO.Tätigkeit ToDataObject()
        {
            return new DO.Tätigkeit {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                Bezeichnung = Bezeichnung,
                Aktiv = Aktiv,
                Fakturierbar = Fakturierbar,
                Vordergrundfarbe = Vordergrundfarbe,
                Hintergrundfarbe = Hintergrundfarbe,
                StundensatzInEUR = StundensatzInEUR,
            };
        }

        /// <summary>
        /// Copies Loid, CreatedOn, UpdatedOn and the attributes; Id and SortKey are not taken from
        /// the data object. The assignments run outside quiet mode.
        /// </summary>
        public void UpdateFromDataObject(DO.Tätigkeit from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Bezeichnung = from.Bezeichnung;
            Aktiv = from.Aktiv;
            Fakturierbar = from.Fakturierbar;
            Vordergrundfarbe = from.Vordergrundfarbe;
            Hintergrundfarbe = from.Hintergrundfarbe;
            StundensatzInEUR = from.StundensatzInEUR;
        }

        public override string EntityName { get { return "Tätigkeit"; } }
        public static readonly string TableName = "Tätigkeit";
        /// <summary>
        /// Eleven columns in all: the five technical ones followed by the six attributes, in the
        /// order used throughout the class. AllColumnNames holds the same list.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Bezeichnung",
            "Aktiv",
            "Fakturierbar",
            "Vordergrundfarbe",
            "Hintergrundfarbe",
            "StundensatzInEUR",
        };

        public static readonly string[] AllColumnNames = new string[] {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Bezeichnung",
            "Aktiv",
            "Fakturierbar",
            "Vordergrundfarbe",
            "Hintergrundfarbe",
            "StundensatzInEUR",
        };

        public static readonly string[] CompositionPropertyNames = new string[] {
        };

        /// <summary>
        /// Bezeichnung is also the value ToString returns.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "Bezeichnung";

        /// <summary>
        /// Each name is prefixed and wrapped in brackets, so the prefix "x" gives x.[Id], x.[Loid]
        /// and so on up to x.[StundensatzInEUR], eleven entries joined by ToCommaSeparatedString.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return de.ixvivia.Charis.Tools.StringListExtension.ToCommaSeparatedString(from name in ColumnNames select prefix + ".[" + name + "]");
        }

        public static Tätigkeit NewObject()
        {
            return Object.NewObject<Tätigkeit>();
        }

        /// <summary>
        /// Without an attribute name, all objects are used; otherwise only those whose column
        /// equals the target's Id. A target that is not an Object gives a null id. Objects without
        /// an Id are skipped. Each key is ToString plus a space plus the technical id text, and
        /// ToDictionary throws if two keys are equal.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var id = (inverseAttributeTarget as Object)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName) ?
                AllObjects().Where(x => x.Id.HasValue) :
                ObjectsByValue<Tätigkeit>(inverseAttributeName, id).Where(x => x.Id.HasValue)
            ).ToDictionary(x => x.ToString() + " " + x.v_Id.ToTechnicalString(), x => x.Id.GetValueOrDefault());
        }

        public static IList<Tätigkeit> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<Tätigkeit>(settings);
        }

        /// <summary>
        /// The fragments are inserted into the SQL text as given, and null fragments become empty.
        /// The condition "1=1" lets additionalConditions start with "and". At most ten rows come
        /// back, oldest UpdatedOn first, with Id breaking ties.
        /// </summary>
        public static IList<Tätigkeit> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            return ObjectsUsingSql<Tätigkeit>($@"select top 10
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

        public static Tätigkeit ObjectById(int? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<Tätigkeit>(id, settings);
        }

        public static Tätigkeit ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<Tätigkeit>(loid, settings);
        }

        public static Tätigkeit OwnObject()
        {
            return Object.OwnObject<Tätigkeit>();
        }

        /// <summary>
        /// One overload per value type, so each call resolves at compile time to the matching
        /// generic lookup.
        /// </summary>
        public static IList<Tätigkeit> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<Tätigkeit>(columnName, value);
        }

        public static IList<Tätigkeit> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<Tätigkeit>(columnName, value);
        }

        public static IList<Tätigkeit> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<Tätigkeit>(columnName, value);
        }

        public static IList<Tätigkeit> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<Tätigkeit>(columnName, value);
        }

        public static IList<Tätigkeit> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<Tätigkeit>(columnName, value);
        }

        public static IList<Tätigkeit> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<Tätigkeit>(columnName, value);
        }

        public static IList<Tätigkeit> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<Tätigkeit>(sql, settings);
        }

        /// <summary>
        /// The value is cast with as string, so a value that is not a string reaches LikeCondition
        /// as null.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(Tätigkeit), new LikeCondition(columnName, value as string), false);
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(Tätigkeit), new EqualCondition(new EqualColumn(columnName), value), false);
        }

        /// <summary>
        /// The cast of null to OrderByColumn selects the base overload that takes a single order
        /// column.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(Tätigkeit), condition, (OrderByColumn)null, false);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Tätigkeit), condition, orderByColumns, null, false);
        }

        /// <summary>
        /// A single order column is wrapped in an array, and a null column stays null instead of
        /// becoming an array that holds null.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            return Object.BuildSelectStatement(typeof(Tätigkeit), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name, false);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Tätigkeit), condition, orderByColumns, null, false);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof(Tätigkeit), condition, orderByColumns, tableNameInSql, false);
        }
    }
}
