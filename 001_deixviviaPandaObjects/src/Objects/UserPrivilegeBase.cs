/*
 * Stores a link between a User and a Privilege as one row of the "UserPrivilege" table, with each
 * reference kept in its own ReferenceByIdValue holder. Values come in from database value
 * dictionaries, XML child elements or a DataObjects.UserPrivilege. They go out as update
 * assignments and parameters, XML elements, or a data object that carries only Loids. Bulk changes
 * such as copy, load and XML import run between StartQuietMode and StopQuietMode, and the stop
 * call sits in a finally block so quiet mode ends even when an exception is thrown. The static
 * members pass UserPrivilege as the type argument to the generic lookups and SQL builders of the
 * base class.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using de.ixvivia.Charis.Conf;
    using de.ixvivia.Charis.Objects;
    using de.ixvivia.Charis.Objects.Abstract;
    using de.ixvivia.Charis.Objects.SqlHelper;
    using de.ixvivia.Charis.Objects.Values;
    using System.Xml;
    using de.ixvivia.Charis.Tools;
    
    
    public abstract class UserPrivilegeBase : de.ixvivia.Charis.Objects.Abstract.Object
    {
        public static readonly string TableName = "UserPrivilege";

        public override string DbTableName {
            get { return UserPrivilegeBase.TableName; }
        }
        
        /// <summary>
        /// Column order here sets the select list built by GetColumnNamesAsString. User and
        /// Privilege are the names used again in the update assignments, the parameters and the
        /// persistent-value keys.
        /// </summary>
        public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "User", "Privilege" };
        public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "User", "Privilege" };
        public static readonly string[] CompositionPropertyNames = { };
        public static readonly string IdentifyingAttributeName = "";

        public int GetCompositionObjectsCount()
        {
            var cc =
                1;
            return cc;
        }

        /// <summary>
        /// Takes the base copy first and then sets Privilege from source with quiet mode on. A null
        /// source gives a null Privilege and a null progress message, and a null observer skips
        /// progress reporting.
        /// </summary>
        public virtual void DeepCopyFrom(UserPrivilege source, ProgressObserver progressObserver = null)
        {
                progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());


            base.DeepCopyFrom(source);
            this.StartQuietMode();
            try
            {
                this.Privilege = source?.Privilege;
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>
        /// Reads every column property and both references while quiet mode is on. The finally
        /// block then stops quiet mode and logs the time since before, together with the current
        /// method and this object's ToString.
        /// </summary>
        public override void DeepLoad()
        {
            System.DateTime before = System.DateTime.Now;

            base.DeepLoad();
            this.StartQuietMode();
            try
            {
                    bool tmpIdIsValueTypeAndNullOrNull = this.Id.HasValue;
                    bool tmpLoidIsValueTypeAndNullOrNull = this.Loid.HasValue;
                    bool tmpCreatedOnIsValueTypeAndNullOrNull = this.CreatedOn.HasValue;
                    bool tmpUpdatedOnIsValueTypeAndNullOrNull = this.UpdatedOn.HasValue;
                    bool tmpSortKeyIsValueTypeAndNullOrNull = this.SortKey.HasValue;
                    var tmpUser = this.User;
                    var tmpPrivilege = this.Privilege;
            }
            finally
            {
                this.StopQuietMode();

                    {
                        var method = System.Reflection.MethodInfo.GetCurrentMethod();
                        if (method == null)
                        {}
                        else {
                        de.ixvivia.Charis.Conf.Tracing.Log.LogDuration(method, before, this.ToString());}
                        ;
                    }
            }
        }
        #region associations getter and setter

        /// <summary>
        /// The name passed to each holder matches the column key that
        /// UpdateObjectFromPersistentValues and the update methods use for that reference.
        /// </summary>
        protected UserPrivilegeBase()
        {
            this.v_User = new ReferenceByIdValue<User>(this, "User", false);
            this.v_Privilege = new ReferenceByIdValue<Privilege>(this, "Privilege", false);
        }
        
        public User User
        {
            get {
                return this.v_User._Value;
            }
            
            set {
                // The setter writes to the holder only when object.Equals reports a different
                // value, so setting the same reference, or null over null, leaves the holder
                // untouched.
                if (!object.Equals(this.v_User._Value, value))
                {
                    this.v_User._Value = value;
                }
            }
        }
        public ReferenceByIdValue<User> v_User {
            get;
        }

        public Privilege Privilege
        {
            get {
                return this.v_Privilege._Value;
            }
            
            set {
                // Uses the same equality guard as User, so reassigning an equal Privilege is a
                // no-op.
                if (!object.Equals(this.v_Privilege._Value, value))
                {
                    this.v_Privilege._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Privilege> v_Privilege {
            get;
        }
        #endregion
        #region control methodds
        public override void OnAmended()
        {
            
            base.OnAmended();
            // Passes the amendment on to the referenced User as well. When User is null, only this
            // object is marked.
            this.User?.OnAmended();
            
        }
        
        public override bool IsAmended()
        {
            // Value types does not have to be cheked!!!
            if(base.IsAmended()) { return true; }
            // Returns on the first amended part, so the holders are checked only when the base
            // reports no change.
            if(this.v_User.IsAmended()) { return true; }
            if(this.v_Privilege.IsAmended()) { return true; }
        
            return false;
        }
        
        public override void ReinitValues()
        {
            base.ReinitValues();
            this.v_User.Reinit();
            this.v_Privilege.Reinit();
            
        }

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
            
        }
        #endregion
        #region database handling
        
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
            
        }
        
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
            
        }

        /// <summary>
        /// Updates all dynamic computed values (is to call after a main table write)
        /// </summary>
        protected override void RefreshDynamicValues()
        {   
            base.RefreshDynamicValues();
            // After a main table write, the referenced User is refreshed as well as this object,
            // and a null User is skipped.
            this.User?.Refresh();

        }
        
        /// <summary>
        /// Updates the value properties of this object by a dictionary of values (read from the database)
        /// </summary>
        /// <param name="value">The values to take into account, keyed by column name</param>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            
            // A key that is missing leaves that reference as it was, so a partial dictionary
            // updates only the columns it contains.
            if (value.ContainsKey("User"))
            {
                    this.v_User.AssignValueQuietly(value["User"], "User");
            }
            
            if (value.ContainsKey("Privilege"))
            {
                    this.v_Privilege.AssignValueQuietly(value["Privilege"], "Privilege");
            }
            

        }
        
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            
            // The assignments must stay in the same order and use the same names as the parameters
            // that AddUpdateCommandParameters adds.
            base.AddUpdateAssignment(assignments, "User");
            
            this.AddUpdateAssignment(assignments, "Privilege");
            
        }
        
        protected override void AddUpdateCommandParameters(List<System.Data.Common.DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            
            // The parameter value is the database Id of the referenced row, taken from the holder,
            // not the referenced object itself.
            base.AddDbParameter(parameters, "User", this.v_User.Id);
            
            this.AddDbParameter(parameters, "Privilege", this.v_Privilege.Id);
        }
        #endregion

        public override void UpdateFromXml(System.Xml.XmlNode node)
        {
            base.UpdateFromXml(node);
            this.StartQuietMode();
            try
            {
                // all attributes
                foreach (XmlNode n in node.ChildNodes)
                {
                    // The inner text is used for Loid and as the name fallback for Privilege. User
                    // and Privilege are located by the Loid attribute of the element.
                    var value = n.InnerText;
                    string loid = n.Attributes?["Loid"]?.Value;
                            switch (n.Name)
                        {
                            // An empty Loid text sets Loid to null. The object is written to the
                            // database right away, within the quiet-mode block.
                            case "Loid": this.Loid = string.IsNullOrEmpty(value) ? (Guid?)null : new Guid(value); this.UpdateObjectInDatabase(); break;
                            // An empty or missing Loid attribute clears User. A malformed one
                            // makes Guid.Parse throw a FormatException.
                            case "User": this.User = string.IsNullOrEmpty(loid) ? null : UserBase.ObjectByValue<User>("Loid", System.Guid.Parse(loid)); break;
                            // Because ?? binds tighter than ?:, the lookup by Name on the inner
                            // text runs only when a Loid attribute is present and finds no
                            // Privilege. With no attribute, Privilege becomes null. Elements with
                            // other names are ignored.
                            case "Privilege": this.Privilege = string.IsNullOrEmpty(loid) ? null : PrivilegeBase.ObjectByValue<Privilege>("Loid", System.Guid.Parse(loid)) ?? PrivilegeBase.ObjectByValue<Privilege>("Name", value); break;
                        }
                }

            
            }
            finally
            {
                this.StopQuietMode();
            }
        }
        
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            // Writes the base content and then the User and Privilege elements. UpdateFromXml
            // matches elements by name, so their order does not matter when reading them back.
            base.WriteXml(writer);                                            writer.WriteElement("User", this.User);                                            writer.WriteElement("Privilege", this.Privilege);}     
        public DataObjects.UserPrivilege ToDataObject()
        {
            // References are reduced to their Loids, so a null User or Privilege gives a null
            // Loid. The timestamps, Id and SortKey are copied as they are.
            return new()
            {
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = this.CreatedOn,
                UpdatedOn = this.UpdatedOn,
                SortKey = this.SortKey,
                User = this.User?.Loid,
                Privilege = this.Privilege?.Loid,
            };
        }

        public void UpdateFromDataObject(DataObjects.UserPrivilege from)
        {
                // A null from throws a NullReferenceException on this first access.
                this.Loid = from.Loid;
                this.CreatedOn = from.CreatedOn;
                this.UpdatedOn = from.UpdatedOn;
                // Each reference is looked up again through ObjectByLoid using the Loid held in
                // the data object.
                this.User = de.ixvivia.Charis.Objects.Abstract.Object.ObjectByLoid<User>(from.User);
                this.Privilege = de.ixvivia.Charis.Objects.Abstract.Object.ObjectByLoid<Privilege>(from.Privilege);
        }
        
        public static string GetColumnNamesAsString(string prefix)
        {
            // For prefix "x", each column becomes a string such as "x.[Id]" or "x.[User]", and
            // ToCommaSeparatedString then joins these strings.
            return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
        }
        
        public static UserPrivilege NewObject ()
        {
            return NewObject<UserPrivilege>();
        }
        
        public static IDictionary<string, int> KeyIdMap (string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // If the target is not a Charis object, or has no Id, the filter value is null. Being
            // an int?, it selects the int overload of ObjectsByValue.
            int? inverseTargetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
        
            // With no attribute name, all rows are used. Otherwise only the rows whose column
            // equals the target's Id are used, for example the rows whose User column is 7 for a
            // target with Id 7. Rows with a null Id are skipped, and a repeated key makes
            // ToDictionary throw an ArgumentException.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseTargetId))
                .Where(x => x.Id != null)
                .ToDictionary(
                    // key
                    x => $"{x} {x.v_Id.ToTechnicalString()}",
                    // value
                    x => (int)x.Id);
        }
        
        
        public static IList<UserPrivilege> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<UserPrivilege>(settings);
        }
        public static IList<UserPrivilege> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // The table alias is x. The "1=1" lets additionalConditions be empty or start with
            // "and". Sorting on UpdatedOn and then Id gives GetKnownUpToSqlCondition a fixed
            // order, and at most ten rows come back per call.
            return ObjectsUsingSql<UserPrivilege> (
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
        
        public static UserPrivilege ObjectById (int? id, DatabaseSettings settings = null)
        {
            return ObjectById<UserPrivilege>(id, settings);
        }
        
        public static UserPrivilege ObjectByLoid (Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<UserPrivilege>(loid, settings);
        }
        
        public static UserPrivilege OwnObject()
        {
            return OwnObject<UserPrivilege>();
        }
        
        public static IList<UserPrivilege> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<UserPrivilege>(columnName, value);
        }
        
        public static IList<UserPrivilege> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<UserPrivilege>(columnName, value);
        }

        public static IList<UserPrivilege> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<UserPrivilege>(columnName, value);
        }
        
        public static IList<UserPrivilege> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<UserPrivilege>(columnName, value);
        }
        
        public static IList<UserPrivilege> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<UserPrivilege>(columnName, value);
        }
        
        public static IList<UserPrivilege> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<UserPrivilege>(columnName, value);
        }
        
        public static IList<UserPrivilege> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<UserPrivilege>(sql, settings);
        }

        public static string BuildSelectStatementUsingLike (string columnName, object value)
        {
            // A value that is not a string becomes null through the as cast before it reaches the
            // LikeCondition.
            return BuildSelectStatement(typeof(UserPrivilege), new LikeCondition (columnName, value as string));
        }

        public static string BuildSelectStatement (string columnName, object value)
        {
            // Builds an equality condition on one named column.
            return BuildSelectStatement(typeof(UserPrivilege), new EqualCondition (new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement (SqlCondition condition)
        {
            return BuildSelectStatement(typeof(UserPrivilege), condition, (OrderByColumn)null);
        }
        
        public static string BuildSelectStatement (SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(UserPrivilege), condition, orderByColumns, (string)null);
        }
        
        public static string BuildSelectStatement (SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array, and a null stays null, so
            // no ordering is passed on.
            return BuildSelectStatement(typeof(UserPrivilege), condition, orderByColumns == null ? null : new OrderByColumn [] { orderByColumns }, name);
        }

        public static string BuildSelectStatement (SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(UserPrivilege), condition, orderByColumns);
        }
        
        public static string BuildSelectStatement (SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(UserPrivilege), condition, orderByColumns, tableNameInSql);
        }
        #region Entity name
        public override string EntityName
        {
            get {
                // Fixed display label returned for this entity type.
                return "BenutzerBerechtigung (Core)";
            }
        }
        #endregion
    }
}
