/*
 * Base class for a notification record kept in the "Benachrichtigung" table. It holds a recipient
 * address, further recipients, a subject, a message body, a release flag and a sent time, and each
 * is held in a typed value object owned by the instance. Values come in from database rows through
 * UpdateObjectFromPersistentValues, from XML through UpdateFromXml, from another instance through
 * DeepCopyFrom, or from a DataObjects.Benachrichtigung. They go out through the update assignments
 * and parameters, WriteXml and ToDataObject. The message body is not part of the normal column
 * list and is fetched lazily by the Nachricht getter. Static helpers pass through to the generic
 * base queries, typed as Benachrichtigung, and sending itself is left to Versenden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects

{
    public abstract class BenachrichtigungBase : Object
    {
        // static fields defining the DB table
        
        public static readonly string TableName = @"Benachrichtigung";
        /// <summary>
        /// The column list used by GetColumnNamesAsString. Nachricht is left out here, so list
        /// queries do not fetch the message body.
        /// </summary>
        public static readonly string[] ColumnNames = {
            @"Id",
            @"Loid",
            @"CreatedOn",
            @"UpdatedOn",
            @"SortKey",
            @"EmpfängerEMailAdresse",
            @"WeitereEmpfängerEMailAdressen",
            @"Betreff",
            @"ZumVersandFreigegeben",
            @"VersendetAm"
        };
        /// <summary>
        /// The same columns as ColumnNames, plus Nachricht between Betreff and
        /// ZumVersandFreigegeben.
        /// </summary>
        public static readonly string[] AllColumnNames = {
            @"Id",
            @"Loid",
            @"CreatedOn",
            @"UpdatedOn",
            @"SortKey",
            @"EmpfängerEMailAdresse",
            @"WeitereEmpfängerEMailAdressen",
            @"Betreff",
            @"Nachricht",
            @"ZumVersandFreigegeben",
            @"VersendetAm"
        };
        /// <summary>
        /// Empty: this type declares no composition properties.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = {};
        /// <summary>
        /// Empty, so there is no identifying attribute name for this type.
        /// </summary>
        public static readonly string IdentifyingAttributeName = @"";

        // abstract methods
        
        public abstract String Versenden(IObjectAdministration admin);

        public override String DbTableName => TableName;

        /// <summary>
        /// Always returns 1; the added term is 0, in line with the empty CompositionPropertyNames.
        /// </summary>
        public int GetCompositionObjectsCount() {
          return 1 + 0;
        }

        // Deep copy method
        
        public virtual void DeepCopyFrom(Benachrichtigung source, ProgressObserver progressObserver = null)
        {
            // The observer is optional. With a null source the progress message is null too.
            if (progressObserver != null) {
                progressObserver.IncrementCountAndUpdateMessage(source?.ToString());
            }
            
            // Base fields are copied first, then the own values below.
            base.DeepCopyFrom(source);
            
            // The copies run in quiet mode, and StopQuietMode sits in finally so an exception
            // cannot leave the object quiet. A null source sets every own value to null.
            StartQuietMode();
            try {
                EmpfängerEMailAdresse = source?.EmpfängerEMailAdresse;
                WeitereEmpfängerEMailAdressen = source?.WeitereEmpfängerEMailAdressen;
                Betreff = source?.Betreff;
                // Reading source.Nachricht may trigger that object's lazy database read of the
                // body.
                Nachricht = source?.Nachricht;
                ZumVersandFreigegeben = source?.ZumVersandFreigegeben;
                VersendetAm = source?.VersendetAm;
            } finally {
                StopQuietMode();
            }
        }

        public override void DeepLoad()
        {
            // Start time for the duration logged in the finally block.
            DateTime tic = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try {
                // Each getter is read only for its side effect and the results are thrown away.
                // The Nachricht read forces the lazy body load, so the object is fully populated
                // afterwards.
                var _v = Id != null;
                _v = Loid != null;
                _v = CreatedOn != null;
                _v = UpdatedOn != null;
                var _x = SortKey != null;
                _v = EmpfängerEMailAdresse != null;
                _v = WeitereEmpfängerEMailAdressen != null;
                _v = Betreff != null;
                _v = Nachricht != null;
                var _y = ZumVersandFreigegeben != null;
                _v = VersendetAm != null;
            } finally {
                StopQuietMode();
                // Runs in finally, so the duration is logged even when loading throws.
                Log.LogDuration(MethodBase.GetCurrentMethod(), tic, ToString(), null);
            }
        }

        // Properties based on values
        // empty value factory and mappings initialisation

        protected BenachrichtigungBase() {
            // Each value object gets its owner and property name. The v_ properties are get-only,
            // so these assignments are the only place they are set.
            v_EmpfängerEMailAdresse = new EmailAddressValue(this, nameof(EmpfängerEMailAdresse));
            v_WeitereEmpfängerEMailAdressen = new StringValue(this, nameof(WeitereEmpfängerEMailAdressen));
            v_Betreff = new StringValue(this, nameof(Betreff));
            v_Nachricht = new MemoValue(this, nameof(Nachricht));
            v_ZumVersandFreigegeben = new BooleanValue(this, nameof(ZumVersandFreigegeben));
            v_VersendetAm = new InstantValue(this, nameof(VersendetAm));
        }

        // own properties


        public String EmpfängerEMailAdresse { 
          // The plain properties read and write the _Value of their value objects.
          get => v_EmpfängerEMailAdresse._Value;
          set => v_EmpfängerEMailAdresse._Value = value;
        }
        public EmailAddressValue v_EmpfängerEMailAdresse { get; }

        public String WeitereEmpfängerEMailAdressen { 
          get => v_WeitereEmpfängerEMailAdressen._Value;
          set => v_WeitereEmpfängerEMailAdressen._Value = value;
        }
        public StringValue v_WeitereEmpfängerEMailAdressen { get; }

        public String Betreff { 
          get => v_Betreff._Value;
          set => v_Betreff._Value = value;
        }
        public StringValue v_Betreff { get; }

        public String Nachricht {
            get {
                // A non-null body already held is returned without database access.
                if (v_Nachricht._Value != null) {
                    return v_Nachricht._Value;
                }
                // Once all columns have been read, a null body is the stored value and is returned
                // as is, without another read.
                if (ReadAllColumns) {
                    return v_Nachricht._Value;
                }
                // The flag is set before the read. Later calls then take the branch above even if
                // the body is still null, so at most one extra read happens per object.
                ReadAllColumns = true;
                ReadFromDatabase();
                OnAmended();
                return v_Nachricht._Value;
            }
            // Setting the body leaves ReadAllColumns alone; a non-null value set here is returned
            // by the first branch of the getter.
            set => v_Nachricht._Value = value;
        }
        public MemoValue v_Nachricht { get; }

        public Boolean? ZumVersandFreigegeben { 
          get => v_ZumVersandFreigegeben._Value;
          set => v_ZumVersandFreigegeben._Value = value;
        }
        public BooleanValue v_ZumVersandFreigegeben { get; }

        public DateTime? VersendetAm { 
          get => v_VersendetAm._Value;
          set => v_VersendetAm._Value = value;
        }
        public InstantValue v_VersendetAm { get; }

        // methods
        
        public override void OnAmended()
        {
            // No own handling; it only defers to the base.
            base.OnAmended();        }

        public override Boolean IsAmended()
        {
            // Returns true on the first changed value, whether in the base fields or any of the
            // six own values. It returns false only when none changed.
            if (base.IsAmended()) {
                return true;
            }
            if (v_EmpfängerEMailAdresse.IsAmended()) {
                return true;
            }
            if (v_WeitereEmpfängerEMailAdressen.IsAmended()) {
                return true;
            }
            if (v_Betreff.IsAmended()) {
                return true;
            }
            if (v_Nachricht.IsAmended()) {
                return true;
            }
            if (v_ZumVersandFreigegeben.IsAmended()) {
                return true;
            }
            if (v_VersendetAm.IsAmended()) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Base values are reset first, then each own value object.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_EmpfängerEMailAdresse.Reinit();
            v_WeitereEmpfängerEMailAdressen.Reinit();
            v_Betreff.Reinit();
            v_Nachricht.Reinit();
            v_ZumVersandFreigegeben.Reinit();
            v_VersendetAm.Reinit();
        }

        /// <summary>
        /// This type adds no transient values of its own.
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        /// <summary>
        /// No single-value compositions here, in line with the empty CompositionPropertyNames.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// No own compositions to delete.
        /// </summary>
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        /// <summary>
        /// No own dynamic values to refresh.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
        }

        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
            base.UpdateObjectFromPersistentValues(value);
            // Only keys present in the row are assigned. A row read with ColumnNames has no
            // Nachricht key, so it leaves a body already held untouched instead of clearing it.
            if (value.ContainsKey("EmpfängerEMailAdresse")) {
              v_EmpfängerEMailAdresse.AssignValueQuietly(value[@"EmpfängerEMailAdresse"], @"EmpfängerEMailAdresse");;
            }
            if (value.ContainsKey("WeitereEmpfängerEMailAdressen")) {
              v_WeitereEmpfängerEMailAdressen.AssignValueQuietly(value[@"WeitereEmpfängerEMailAdressen"], @"WeitereEmpfängerEMailAdressen");;
            }
            if (value.ContainsKey("Betreff")) {
              v_Betreff.AssignValueQuietly(value[@"Betreff"], @"Betreff");;
            }
            if (value.ContainsKey("Nachricht")) {
              v_Nachricht.AssignValueQuietly(value[@"Nachricht"], @"Nachricht");;
            }
            if (value.ContainsKey("ZumVersandFreigegeben")) {
              v_ZumVersandFreigegeben.AssignValueQuietly(value[@"ZumVersandFreigegeben"], @"ZumVersandFreigegeben");;
            }
            if (value.ContainsKey("VersendetAm")) {
              v_VersendetAm.AssignValueQuietly(value[@"VersendetAm"], @"VersendetAm");;
            }
        
        }

        protected override void AddUpdateAssignments(List<string> assignments) {
            base.AddUpdateAssignments(assignments);
            // These column names match the parameter names added in AddUpdateCommandParameters.
            AddUpdateAssignment(assignments, @"EmpfängerEMailAdresse");
            AddUpdateAssignment(assignments, @"WeitereEmpfängerEMailAdressen");
            AddUpdateAssignment(assignments, @"Betreff");
            AddUpdateAssignment(assignments, @"Nachricht");
            AddUpdateAssignment(assignments, @"ZumVersandFreigegeben");
            AddUpdateAssignment(assignments, @"VersendetAm");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
            base.AddUpdateCommandParameters(parameters);
            // Values are read through the public getters.
            AddDbParameter(parameters, @"EmpfängerEMailAdresse", EmpfängerEMailAdresse);
            AddDbParameter(parameters, @"WeitereEmpfängerEMailAdressen", WeitereEmpfängerEMailAdressen);
            AddDbParameter(parameters, @"Betreff", Betreff);
            // Reading Nachricht here may first load the body from the database. An update from a
            // list-loaded object then writes the stored body rather than null.
            AddDbParameter(parameters, @"Nachricht", Nachricht);
            AddDbParameter(parameters, @"ZumVersandFreigegeben", ZumVersandFreigegeben);
            AddDbParameter(parameters, @"VersendetAm", VersendetAm);
        }

        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();
            try {
                // Each child element is matched by name. Unknown element names are ignored.
                foreach(XmlNode proNode in node.ChildNodes) {
                    string value = proNode.InnerText;
                    string loid = proNode.Attributes?["Loid"]?.Value;
        
                    switch (proNode.Name) {
                    case "Loid":
                      // An empty Loid becomes null, and a malformed one makes the Guid constructor
                      // throw. Unlike the other elements, this one is written to the database at
                      // once, inside the loop.
                      Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
                      UpdateObjectInDatabase();
                      break;
                    case "EmpfängerEMailAdresse":
                      // Text elements are assigned as read, so an empty element gives an empty
                      // string, not null.
                      EmpfängerEMailAdresse = value;
                      break;
                    case "WeitereEmpfängerEMailAdressen":
                      WeitereEmpfängerEMailAdressen = value;
                      break;
                    case "Betreff":
                      Betreff = value;
                      break;
                    case "Nachricht":
                      Nachricht = value;
                      break;
                    case "ZumVersandFreigegeben":
                      // Empty means null. Otherwise bool.Parse accepts "true" or "false" in any
                      // case and throws on anything else.
                      ZumVersandFreigegeben = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
                      break;
                    case "VersendetAm":
                      // Parsed with the invariant culture, so the text must not depend on the
                      // local date format. An empty element gives null.
                      VersendetAm = string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, CultureInfo.InvariantCulture);
                      break;
                    }
                }
            } finally {
                StopQuietMode();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // The element names match those UpdateFromXml reads, so written output can be read
            // back.
            writer.WriteElement("EmpfängerEMailAdresse", EmpfängerEMailAdresse);
            writer.WriteElement("WeitereEmpfängerEMailAdressen", WeitereEmpfängerEMailAdressen);
            writer.WriteElement("Betreff", Betreff);
            // Writing the body may trigger its lazy database read.
            writer.WriteElement("Nachricht", Nachricht);
            writer.WriteElement("ZumVersandFreigegeben", ZumVersandFreigegeben);
            writer.WriteElement("VersendetAm", VersendetAm);
        }

        // DataObject conversion for use with data fidelity

        public DataObjects.Benachrichtigung ToDataObject() {
            // Copies Id and SortKey as well. Reading Nachricht may load the body from the
            // database.
            return new DataObjects.Benachrichtigung {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                EmpfängerEMailAdresse = EmpfängerEMailAdresse,
                WeitereEmpfängerEMailAdressen = WeitereEmpfängerEMailAdressen,
                Betreff = Betreff,
                Nachricht = Nachricht,
                ZumVersandFreigegeben = ZumVersandFreigegeben,
                VersendetAm = VersendetAm
            };
        }

        /// <summary>
        /// Id and SortKey are not taken over, unlike in ToDataObject. The values go through the
        /// normal setters, not inside quiet mode. A null argument throws NullReferenceException.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.Benachrichtigung from) {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            EmpfängerEMailAdresse = from.EmpfängerEMailAdresse;
            WeitereEmpfängerEMailAdressen = from.WeitereEmpfängerEMailAdressen;
            Betreff = from.Betreff;
            Nachricht = from.Nachricht;
            ZumVersandFreigegeben = from.ZumVersandFreigegeben;
            VersendetAm = from.VersendetAm;
        }

        // static helper methods
        
        public override String EntityName => TableName;

        public static String GetColumnNamesAsString(string prefix)
        {
            // With prefix "x" this gives x.[Id], x.[Loid] and so on, up to x.[VersendetAm], joined
            // with commas, without Nachricht.
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        // object methods
        
        public static new Benachrichtigung NewObject() {
            // Hides the base NewObject so callers get the Benachrichtigung type directly.
            return NewObject<Benachrichtigung>();
        }

        public static new IDictionary<string,int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) {
            // If the target is not an Object, or has no Id, the filter value is null.
            var id = (inverseAttributeTarget as Object)?.Id;
            // With no attribute name, all objects are used. Otherwise only those whose attribute
            // equals the target's Id are used. Objects without an Id are skipped. Each key is the
            // object's text followed by its technical Id string.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Benachrichtigung>() : ObjectsByValue<Benachrichtigung>(inverseAttributeName, id))
                .Where(x => x.Id != null)
                .ToDictionary(x => (String) $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        /// <summary>
        /// Passes through to the generic query; settings may be null.
        /// </summary>
        public static new IList<Benachrichtigung> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<Benachrichtigung>(settings);
        }

        public static IList<Benachrichtigung> AllObjects(String additionalJoins, String additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows, ordered by UpdatedOn and then Id, the same pair as the
            // knownUpTo and knownUpToId arguments. Joins and conditions are pasted in verbatim;
            // since they follow "1=1", conditions must start with a connective such as "and". Only
            // ColumnNames are selected, so the body is not fetched.
            return ObjectsUsingSql<Benachrichtigung>(@$"select top 10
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
        /// Typed pass-through; a null id is handed on unchanged.
        /// </summary>
        public static new Benachrichtigung ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<Benachrichtigung>(id, settings);
        }

        /// <summary>
        /// Typed pass-through for a lookup by Loid.
        /// </summary>
        public static new Benachrichtigung ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<Benachrichtigung>(loid, settings);
        }

        /// <summary>
        /// Typed pass-through to the base OwnObject.
        /// </summary>
        public static new Benachrichtigung OwnObject()
        {
            return OwnObject<Benachrichtigung>();
        }

        /// <summary>
        /// The ObjectsByValue overloads differ only in the value type handed to the generic query.
        /// </summary>
        public static IList<Benachrichtigung> ObjectsByValue(string columnName, Boolean? value)
        {
            return ObjectsByValue<Benachrichtigung>(columnName, value);
        }

        public static IList<Benachrichtigung> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<Benachrichtigung>(columnName, value);
        }

        public static IList<Benachrichtigung> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<Benachrichtigung>(columnName, value);
        }

        public static IList<Benachrichtigung> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<Benachrichtigung>(columnName, value);
        }

        public static IList<Benachrichtigung> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<Benachrichtigung>(columnName, value);
        }

        public static IList<Benachrichtigung> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<Benachrichtigung>(columnName, value);
        }

        /// <summary>
        /// The SQL is run as given, and its rows are read as Benachrichtigung objects.
        /// </summary>
        public static IList<Benachrichtigung> ObjectsUsingSql(String sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<Benachrichtigung>(sql, settings);
        }

        // Select builder methods
        
        public static String BuildSelectStatementUsingLike(string columnName, object value)
        {
            // Any value that is not a string becomes null for the LIKE condition.
            return BuildSelectStatement(typeof(Benachrichtigung), new LikeCondition(columnName, value as string), false);
        }

        public static String BuildSelectStatement(string columnName, object value)
        {
            // Builds an equality condition on the named column.
            return BuildSelectStatement(typeof(Benachrichtigung), new EqualCondition(new EqualColumn(columnName), value), false);
        }

        public static String BuildSelectStatement(SqlCondition condition)
        {
            // No order columns are passed.
            return BuildSelectStatement(typeof(Benachrichtigung), condition, null, false);
        }

        public static String BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            // Passes the order column and the condition on with no table name.
            return BuildSelectStatement(typeof(Benachrichtigung), condition, orderByColumns, null, false);
        }

        public static String BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array, and null stays null.
            return BuildSelectStatement(typeof(Benachrichtigung), condition, orderByColumns == null ? null : new[]{orderByColumns}, name, false);
        }

        public static String BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            // Passes the order columns on with no table name.
            return BuildSelectStatement(typeof(Benachrichtigung), condition, orderByColumns, null, false);
        }

        public static String BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            // Passes the order columns and table name on unchanged.
            return BuildSelectStatement(typeof(Benachrichtigung), condition, orderByColumns, tableNameInSql, false);
        }
    }
}
