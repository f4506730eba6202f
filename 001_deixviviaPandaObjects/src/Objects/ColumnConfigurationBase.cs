/*
 * Defines a persisted record of per-user column settings: user and table Loids, field name, width,
 * user name, entity name and table view name, stored in the "ColumnConfiguration" table. Each
 * property reads and writes a typed value holder that the constructor creates with its column
 * name. Those holders drive change detection, reset, loading from database rows and the update
 * statement, whose assignment and parameter lists must use the same column names. XML and
 * data-object conversion copy the same fields, and bulk assignments run between StartQuietMode and
 * StopQuietMode inside try/finally. The static helpers forward to the generic base-class queries
 * with ColumnConfiguration as the type argument.
 */
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf;
using System.Xml;
using de.ixvivia.Charis.Conf.Tracing;
using System.Reflection;
using System.Data.Common;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Holds the seven column-specific fields on top of the base object's Id, Loid, CreatedOn,
    /// UpdatedOn and SortKey.
    /// </summary>
    public abstract class ColumnConfigurationBase : de.ixvivia.Charis.Objects.Abstract.Object
    {
        /// <summary>
        /// Returns the same text as the static TableName field below, so instance-based and static
        /// queries hit one table.
        /// </summary>
        public override string DbTableName { get { return "ColumnConfiguration"; } }

        //--------------------------

        public int GetCompositionObjectsCount()
        {
            return 1;
        }

        //--------------------------

        public virtual void DeepCopyFrom(ColumnConfiguration source, ProgressObserver progressObserver = null)
        {
            // The observer is optional; its message is the source's ToString, and a null source
            // gives a null message through the null-conditional operator.
            if (progressObserver != null)
            {
                progressObserver.IncrementCountAndUpdateMessage(source?.ToString());
            }

            // The base copies the shared fields first, and this method then copies the seven
            // fields of this class.
            base.DeepCopyFrom(source);

            base.StartQuietMode();
            try
            {
                // Every assignment uses ?., so if these lines run with a null source, each of the
                // seven fields becomes null.
                UserLoid = source?.UserLoid;
                TableLoid = source?.TableLoid;
                Fieldname = source?.Fieldname;
                Width = source?.Width;
                UserName = source?.UserName;
                EntityNameOfTableView = source?.EntityNameOfTableView;
                TableViewName = source?.TableViewName;
            }
            finally
            {
                // Runs in finally, so quiet mode ends even when one of the assignments throws.
                base.StopQuietMode();
            }
        }

        public override void DeepLoad()
        {
            // Captured before any loading so the duration logged in the finally block covers base
            // loading as well.
            var start = DateTime.Now;
            base.DeepLoad();
            base.StartQuietMode();
            try
            {
                // Only the getter calls matter here; the locals are never read afterwards, and
                // each property is touched once so every value holder is read while quiet mode is
                // on.
                var a0 = Id.HasValue; // Save Id in cache
                var a1 = Loid.HasValue; // Save Loid in cache
                var a2 = CreatedOn.HasValue; // Save CreatedOn in cache
                var a3 = UpdatedOn.HasValue; // Save UpdatedOn in cache
                var a4 = SortKey.HasValue; // Save SortKey in cache
                var a5 = UserLoid.HasValue; // Save UserLoid in cache
                var a6 = TableLoid.HasValue; // Save TableLoid in cache
                var a7 = Fieldname; // Save Fieldname in cache
                var a8 = Width.HasValue; // Save Width in cache
                var a9 = UserName; // Save UserName in cache
                var a10 = EntityNameOfTableView; // Save EntityNameOfTableView in cache
                var a11 = TableViewName; // Save TableViewName in cache
            }
            finally
            {
                base.StopQuietMode();
                
                // Logging sits in finally, so a duration is written even if DeepLoad throws; the
                // null check guards GetCurrentMethod returning no method.
                var method = MethodBase.GetCurrentMethod();
                if (method != null)
                {
                    Log.LogDuration(method, start, ToString());
                }
            }
        }

        // Constructor: is called both by constructor of concrete class and by AbstractObject.NewObject
        protected ColumnConfigurationBase() : base()
        {
            // Each holder gets this object as owner and its column name; these strings must match
            // the keys in UpdateObjectFromPersistentValues, the names in AddUpdateAssignments and
            // the ColumnNames array.
            v_UserLoid = new GuidValue(this, "UserLoid");
            v_TableLoid = new GuidValue(this, "TableLoid");
            v_Fieldname = new StringValue(this, "Fieldname");
            v_Width = new IntegerValue(this, "Width");
            v_UserName = new StringValue(this, "UserName");
            v_EntityNameOfTableView = new StringValue(this, "EntityNameOfTableView");
            v_TableViewName = new StringValue(this, "TableViewName");
        }

        /// <summary>
        /// Null stands for a missing value; the getter and setter pass straight through to the
        /// holder's _Value.
        /// </summary>
        public Guid? UserLoid
        {
            get { return v_UserLoid._Value; }
            set { v_UserLoid._Value = value; }
        }

        /// <summary>
        /// Exposes the holder itself so change tracking, reinit and loading can reach it beside the
        /// typed property.
        /// </summary>
        public GuidValue v_UserLoid { get; }
        
        public Guid? TableLoid
        {
            get { return v_TableLoid._Value; }
            set { v_TableLoid._Value = value; }
        }

        public GuidValue v_TableLoid { get; }
        
        public string Fieldname
        {
            get { return v_Fieldname._Value; }
            set { v_Fieldname._Value = value; }
        }

        public StringValue v_Fieldname { get; }
        
        public int? Width
        {
            get { return v_Width._Value; }
            set { v_Width._Value = value; }
        }

        public IntegerValue v_Width { get; }
        
        public string UserName
        {
            get { return v_UserName._Value; }
            set { v_UserName._Value = value; }
        }

        public StringValue v_UserName { get; }
        
        public string EntityNameOfTableView
        {
            get { return v_EntityNameOfTableView._Value; }
            set { v_EntityNameOfTableView._Value = value; }
        }

        public StringValue v_EntityNameOfTableView { get; }
        
        public string TableViewName
        {
            get { return v_TableViewName._Value; }
            set { v_TableViewName._Value = value; }
        }

        public StringValue v_TableViewName { get; }
        
        public override void OnAmended()
        {
            base.OnAmended();
        }

        public override bool IsAmended()
        {
            // Checks the base first, then each holder in declaration order, and returns on the
            // first change found; for example, if only Width changed, the base, UserLoid,
            // TableLoid and Fieldname are checked before Width returns true.
            if (base.IsAmended())
            {
                return true;
            }
            if (v_UserLoid.IsAmended())
            {
                return true;
            }
            if (v_TableLoid.IsAmended())
            {
                return true;
            }
            if (v_Fieldname.IsAmended())
            {
                return true;
            }
            if (v_Width.IsAmended())
            {
                return true;
            }
            if (v_UserName.IsAmended())
            {
                return true;
            }
            if (v_EntityNameOfTableView.IsAmended())
            {
                return true;
            }
            if (v_TableViewName.IsAmended())
            {
                return true;
            }
            // Reached only when neither the base nor any of the seven holders reports a change.
            return false;
        }

        public override void ReinitValues()
        {
            // Base values are reset first, then each of the seven holders, so after this call the
            // object's own fields match what its holders hold as unchanged.
            base.ReinitValues();
            v_UserLoid.Reinit();
            v_TableLoid.Reinit();
            v_Fieldname.Reinit();
            v_Width.Reinit();
            v_UserName.Reinit();
            v_EntityNameOfTableView.Reinit();
            v_TableViewName.Reinit();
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

        // What happens on load event
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            // Only keys present in the dictionary are applied; a row containing just "Width"
            // updates Width and leaves the other six holders untouched.
            base.UpdateObjectFromPersistentValues(value);
            if (value.ContainsKey("UserLoid")) v_UserLoid.AssignValueQuietly(value["UserLoid"], "UserLoid");
            if (value.ContainsKey("TableLoid")) v_TableLoid.AssignValueQuietly(value["TableLoid"], "TableLoid");
            if (value.ContainsKey("Fieldname")) v_Fieldname.AssignValueQuietly(value["Fieldname"], "Fieldname");
            if (value.ContainsKey("Width")) v_Width.AssignValueQuietly(value["Width"], "Width");
            if (value.ContainsKey("UserName")) v_UserName.AssignValueQuietly(value["UserName"], "UserName");
            if (value.ContainsKey("EntityNameOfTableView")) v_EntityNameOfTableView.AssignValueQuietly(value["EntityNameOfTableView"], "EntityNameOfTableView");
            if (value.ContainsKey("TableViewName")) v_TableViewName.AssignValueQuietly(value["TableViewName"], "TableViewName");
        }
        
        // What happens on update event
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            // The assignments listed here and the parameters added in AddUpdateCommandParameters
            // are built separately, so both must name the same seven columns.
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "UserLoid");
            AddUpdateAssignment(assignments, "TableLoid");
            AddUpdateAssignment(assignments, "Fieldname");
            AddUpdateAssignment(assignments, "Width");
            AddUpdateAssignment(assignments, "UserName");
            AddUpdateAssignment(assignments, "EntityNameOfTableView");
            AddUpdateAssignment(assignments, "TableViewName");
        }
        
        // What happens on update event
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            // Passes the current property values, including nulls, under the column names used for
            // the assignments above.
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "UserLoid", UserLoid);
            AddDbParameter(parameters, "TableLoid", TableLoid);
            AddDbParameter(parameters, "Fieldname", Fieldname);
            AddDbParameter(parameters, "Width", Width);
            AddDbParameter(parameters, "UserName", UserName);
            AddDbParameter(parameters, "EntityNameOfTableView", EntityNameOfTableView);
            AddDbParameter(parameters, "TableViewName", TableViewName);
        }
        
        // Replica
        public override void UpdateFromXml(XmlNode node)
        {
            // Base fields are applied first; child elements are then matched by name, and elements
            // with other names are ignored.
            base.UpdateFromXml(node);
            
            base.StartQuietMode();
            try
            {
                #pragma warning disable CS0162 // Unreachable code detected
                foreach (XmlNode childNode in node.ChildNodes) 
                {
                    string innerText = childNode.InnerText;
                    string? innerLoid = childNode.Attributes?["Loid"]?.Value;
                    switch (childNode.Name) 
                    {
                        case "Loid":
                            // An empty element clears the Loid; UpdateObjectInDatabase is called
                            // at once, so the write happens when this element is met, before any
                            // later sibling elements have been applied.
                            Loid = String.IsNullOrEmpty(innerText) ? null : new Guid(innerText);
                            UpdateObjectInDatabase();
                            break;
                        case "UserLoid":
                            // Empty text gives null; text that is not a valid Guid makes the Guid
                            // constructor throw a FormatException, which stops the loop, and quiet
                            // mode still ends in finally.
                            UserLoid = String.IsNullOrEmpty(innerText) ? null : new Guid(innerText);
                            break;
                        case "TableLoid":
                            TableLoid = String.IsNullOrEmpty(innerText) ? null : new Guid(innerText);
                            break;
                        case "Fieldname":
                            // An empty element yields an empty string, not null, unlike the Guid
                            // and integer fields.
                            Fieldname = innerText;
                            break;
                        case "Width":
                            // Parsed with the invariant culture, so "120" gives 120 whatever the
                            // thread culture; empty text gives null and non-numeric text throws a
                            // FormatException.
                            Width = String.IsNullOrEmpty(innerText) ? null : Int32.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case "UserName":
                            UserName = innerText;
                            break;
                        case "EntityNameOfTableView":
                            EntityNameOfTableView = innerText;
                            break;
                        case "TableViewName":
                            TableViewName = innerText;
                            break;
                    }
                }
                #pragma warning restore CS0162 // Unreachable code detected
            }
            finally
            {
                base.StopQuietMode();
            }
        }

        // Replica
        public override void WriteXml(XmlWriter writer)
        {
            // Element names match the case labels in UpdateFromXml, so output written here can be
            // read back by that method.
            base.WriteXml(writer);
            writer.WriteElement("UserLoid", UserLoid);
            writer.WriteElement("TableLoid", TableLoid);
            writer.WriteElement("Fieldname", Fieldname);
            writer.WriteElement("Width", Width);
            writer.WriteElement("UserName", UserName);
            writer.WriteElement("EntityNameOfTableView", EntityNameOfTableView);
            writer.WriteElement("TableViewName", TableViewName);
        }
        
        // Replica
        public DataObjects.ColumnConfiguration ToDataObject()
        {
            // Copies all twelve columns, the five base ones and the seven of this class, into a
            // new data object.
            return new DataObjects.ColumnConfiguration()
            {
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = this.CreatedOn,
                UpdatedOn = this.UpdatedOn,
                SortKey = this.SortKey,
                UserLoid = this.UserLoid,
                TableLoid = this.TableLoid,
                Fieldname = this.Fieldname,
                Width = this.Width,
                UserName = this.UserName,
                EntityNameOfTableView = this.EntityNameOfTableView,
                TableViewName = this.TableViewName
            };
        }

        // Replica
        public void UpdateFromDataObject(DataObjects.ColumnConfiguration from)
        {
            // Id and SortKey are not copied from the data object, so this object keeps its own
            // values for them.
            this.Loid = from.Loid;
            this.CreatedOn = from.CreatedOn;
            this.UpdatedOn = from.UpdatedOn;
            this.UserLoid = from.UserLoid;
            this.TableLoid = from.TableLoid;
            this.Fieldname = from.Fieldname;
            this.Width = from.Width;
            this.UserName = from.UserName;
            this.EntityNameOfTableView = from.EntityNameOfTableView;
            this.TableViewName = from.TableViewName;
        }

        // Replica
        public static readonly string TableName = "ColumnConfiguration";
        /// <summary>
        /// Lists the same names as AllColumnNames, and GetColumnNamesAsString builds select lists
        /// from it.
        /// </summary>
        public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "UserLoid", "TableLoid", "Fieldname", "Width", "UserName", "EntityNameOfTableView", "TableViewName" };
        public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "UserLoid", "TableLoid", "Fieldname", "Width", "UserName", "EntityNameOfTableView", "TableViewName" };
        /// <summary>
        /// Empty because this type has no composition properties.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = {  };
        public static readonly string IdentifyingAttributeName = "";

        public override string EntityName { get { return "Spaltenkonfiguration (Core)"; } }

        public static string GetColumnNamesAsString(string prefix)
        {
            // With prefix "x", each name becomes an entry such as "x.[Id]" or "x.[Width]", and the
            // entries are joined by ToCommaSeparatedString in array order.
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        //--------------------------

        public static ColumnConfiguration NewObject()
        {
            // Creation goes through the generic base factory rather than a constructor call.
            return de.ixvivia.Charis.Objects.Abstract.Object.NewObject<ColumnConfiguration>();
        }

        // Replica
        // returns a map where the keys are the display texts with technical ids and the values are the ids
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // The target's Id is used only when it is a base Object; any other type or null gives
            // a null id.
            var inverseAttributeTargetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
            // Without an attribute name, all objects are taken, otherwise those whose column
            // equals the target id; objects without Id are dropped, and ToDictionary throws
            // ArgumentException if two objects produce the same display key.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects().Where(x => x.Id != null) : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId).Where(x => x.Id != null)).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? default(int));
        }

        // Replica
        // Return type IList to work with LoadObjectsAsTable / ListView!!
        public static IList<ColumnConfiguration> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<ColumnConfiguration>(settings);
        }

        // Replica
        // returns cloned list
        public static IList<ColumnConfiguration> AllObjects(string additionalJoins, String additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows, oldest UpdatedOn first with ties broken by Id; the joins
            // and conditions text is inserted verbatim after "where 1=1", so a condition must
            // begin with its own "and".
            return ObjectsUsingSql($"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
        }

        // Replica
        public static ColumnConfiguration ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<ColumnConfiguration>(id, settings);
        }

        // Replica
        // Only the object with the respective Loid (or null)
        public static ColumnConfiguration ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            // Yields the single object with that Loid or null, as stated above.
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectByLoid<ColumnConfiguration>(loid, settings);
        }

        // Replica
        // first object from cache or newly instantiated parameterized object
        public static ColumnConfiguration OwnObject()
        {
            // Passes null as the argument to the generic base method.
            return OwnObject<ColumnConfiguration>(null);
        }

        // Replica
        // return cloned list
        public static IList<ColumnConfiguration> ObjectsByValue(string columnName, bool? value)
        {
            // Each overload only fixes the value type and forwards the column name and nullable
            // value to the generic query.
            return ObjectsByValue<ColumnConfiguration>(columnName, value);
        }

        // Replica
        // return cloned list
        public static IList<ColumnConfiguration> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<ColumnConfiguration>(columnName, value);
        }

        // Replica
        // return cloned list
        public static IList<ColumnConfiguration> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<ColumnConfiguration>(columnName, value);
        }

        // Replica
        // return cloned list
        public static IList<ColumnConfiguration> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<ColumnConfiguration>(columnName, value);
        }

        // Replica
        // return cloned list
        public static IList<ColumnConfiguration> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<ColumnConfiguration>(columnName, value);
        }

        // Replica
        // return cloned list
        public static IList<ColumnConfiguration> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<ColumnConfiguration>(columnName, value);
        }

        // Replica
        // returns cloned list
        public static IList<ColumnConfiguration> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            // Runs the given SQL as is, and its select list must provide the columns that loading
            // expects.
            return ObjectsUsingSql<ColumnConfiguration>(sql, settings);
        }

        // Replica
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // The value is cast with as, so a value that is not a string reaches the LIKE
            // condition as null.
            return BuildSelectStatement(typeof(ColumnConfiguration), new LikeCondition(columnName, value as string));
        }

        // Replica
        public static string BuildSelectStatement(string columnName, object value)
        {
            // Builds an equality condition on a single column against the given value.
            return BuildSelectStatement(typeof(ColumnConfiguration), new EqualCondition(new EqualColumn(columnName), value));
        }
        
        // Replica
        public static string BuildSelectStatement(SqlCondition condition)
        {
            // Builds the statement with no order-by column.
            return BuildSelectStatement(typeof(ColumnConfiguration), condition, (OrderByColumn)null, false);
        }

        // Replica
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(ColumnConfiguration), condition, orderByColumns);
        }
        
        // Replica
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array; null stays null rather than
            // becoming an array holding null.
            return BuildSelectStatement(typeof(ColumnConfiguration), condition, orderByColumns == null ? null : new []{orderByColumns}, name);
        }
        
        // Replica
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(ColumnConfiguration), condition, orderByColumns);
        }

        // Replica
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            // Passes the table name to use in the SQL through to the base statement builder.
            return BuildSelectStatement(typeof(ColumnConfiguration), condition, orderByColumns, tableNameInSql);
        }


        //-----------



    }
}
