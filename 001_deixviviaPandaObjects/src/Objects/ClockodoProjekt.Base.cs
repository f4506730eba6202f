using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Globalization;
using System.Xml;
using System.Reflection;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Tools.Localization;
using DObject = de.ixvivia.Charis.Objects.Abstract.Object;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// ClockodoProjektBase
    /// </summary>
    public abstract class ClockodoProjektBase : DObject
    {
        #region table name

        public override string DbTableName
        {
            get { return "ClockodoProjekt"; }
        }

        #endregion
        
        #region object references
        
        /// <summary>
        /// Supplies a new empty object for the candidate-list attributes. Any other name gives
        /// null.
        /// </summary>
        public override DObject AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "MöglicheOrganisationen":
                    return DObject.NewObject<Organisation>();
                case "MöglicheAktivitäten":
                    return DObject.NewObject<Aktivität>();
            }
            return null;
        }

        #endregion

        #region composition

        public int GetCompositionObjectsCount()
        {
            // Always 1. This type declares no compositions of its own.
            int result = 1;


            return result;
        }

        #endregion

        #region copy support

        public virtual void DeepCopyFrom(ClockodoProjekt source, ProgressObserver progressObserver = null)
        {
            // The observer is optional, and a null source still counts as one step.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            
            base.DeepCopyFrom(source);
            
            // Assignments run in quiet mode, and finally always ends it again.
            StartQuietMode();
            try
            {
                // Every attribute is taken from source, and a null source clears all of them. The
                // references are shared with source, not deep copied.
                this.ClockodoId = source?.ClockodoId;
                this.Name = source?.Name;
                this.Organisation = source?.Organisation;
                this.Aktivität = source?.Aktivität;
            }
            finally
            {
                StopQuietMode();
            }
        }
        #endregion

        #region Deep load

        /// <summary>
        /// Deep load of this
        /// </summary>
        public override void DeepLoad()
        {
            DateTime startTime = DateTime.Now;
            
            base.DeepLoad();
            
            StartQuietMode();
            try
            {
                // Attributes
                var _dummy_Id = Id;
                var _dummy_Loid = Loid;
                var _dummy_CreatedOn = CreatedOn;
                var _dummy_UpdatedOn = UpdatedOn;
                var _dummy_SortKey = SortKey;
                var _dummy_ClockodoId = ClockodoId;
                var _dummy_Name = Name;
                
                // References
                var _dummy_Organisation = Organisation;
                var _dummy_Aktivität = Aktivität;
            }
            finally
            {
                StopQuietMode();
                // The duration is logged in finally, so it is recorded even when loading throws.
                var method = MethodBase.GetCurrentMethod();
                if (method != null)
                {
                    Log.LogDuration(method, startTime, ToString());
                }
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializing default constructor.
        /// </summary>
        protected ClockodoProjektBase()
        {
            // Each value holder is bound to this object under its attribute name, and these names
            // are used for persistence and XML. The references are created with false as their
            // third argument.
            v_ClockodoId = new IntegerValue(this, "ClockodoId");
            v_Name = new StringValue(this, "Name");
            v_Organisation = new ReferenceByIdValue<Organisation>(this, "Organisation", false);
            v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität", false);
        }

        #endregion

        #region Attributes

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

        #endregion
        
        #region References
        
        protected IList<Organisation> möglicheOrganisationen;
        
        public IList<Organisation> MöglicheOrganisationen
        {
            // Lazily computed by the subclass and cached. RefreshDynamicValues sets the cache back
            // to null, so the next read recomputes it.
            get { return möglicheOrganisationen ?? (möglicheOrganisationen = GetMöglicheOrganisationen()); }
        }
        
        public abstract IList<Organisation> GetMöglicheOrganisationen();
        
        public Organisation Organisation
        {
            get { return v_Organisation._Value; }
            set
            {
                // Assigns only on a real change, so setting the same object again does not touch
                // the value holder.
                if (!Equals(v_Organisation._Value, value))
                {
                    v_Organisation._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Organisation> v_Organisation { get; }
        
        protected IList<Aktivität> möglicheAktivitäten;
        
        public IList<Aktivität> MöglicheAktivitäten
        {
            // Lazily computed and cached like MöglicheOrganisationen, and cleared by
            // RefreshDynamicValues.
            get { return möglicheAktivitäten ?? (möglicheAktivitäten = GetMöglicheAktivitäten()); }
        }
        
        public abstract IList<Aktivität> GetMöglicheAktivitäten();
        
        public Aktivität Aktivität
        {
            get { return v_Aktivität._Value; }
            set
            {
                // Assigns only on a real change, as for Organisation.
                if (!Equals(v_Aktivität._Value, value))
                {
                    v_Aktivität._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Aktivität> v_Aktivität { get; }
        
        #endregion
        
        #region Persistency - implementing template methods

        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Returns true, if the object differs from the persistent data base version.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) { return true; }
            // Any single changed value, including one in the base object, marks the whole object
            // as amended. A new attribute must be added here too, or its changes are never
            // detected.
            if (v_ClockodoId.IsAmended()) { return true; }
            if (v_Name.IsAmended()) { return true; }
            if (v_Organisation.IsAmended()) { return true; }
            if (v_Aktivität.IsAmended()) { return true; }
            return false;
        }
        
        public override void ReinitValues()
        {
            base.ReinitValues();
            // Must list the same values as IsAmended so that every value holder is reset together.
            v_ClockodoId.Reinit();
            v_Name.Reinit();
            v_Organisation.Reinit();
            v_Aktivität.Reinit();
        }        

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        /// <summary>
        /// Writes single-valued compositions.
        /// 
        /// Should only be called by WriteToDatabase(bool forceInsert)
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
        /// Recalculate dynamic values
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            
            // Dropping the cached candidate lists forces the next access to ask the subclass
            // again, so the lists reflect the current state.
            möglicheOrganisationen = null;
            möglicheAktivitäten = null;
        }
        #endregion

        #region Persistency - update the database (sink)
        
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            
            // Only keys present in the dictionary are applied, so a partial row leaves the other
            // attributes untouched. Values are assigned quietly.
            if (value.ContainsKey("ClockodoId")) { v_ClockodoId.AssignValueQuietly(value["ClockodoId"], "ClockodoId"); }
            if (value.ContainsKey("Name")) { v_Name.AssignValueQuietly(value["Name"], "Name"); }
            if (value.ContainsKey("Organisation")) { v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation"); }
            if (value.ContainsKey("Aktivität")) { v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität"); }
        }
        
        /// <summary>
        /// Update database support.
        /// 
        /// For update "AddUpdateAssignments" will write the assignments to the sql command.
        /// "AddUpdateCommandParameters" will add the parameters for the sql command.
        /// </summary>
        /// <param name="assignments">List of assignment values like AttributName = @AttributeName</param>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            
            // The column names here must match ColumnNames and the parameter names in
            // AddUpdateCommandParameters.
            AddUpdateAssignment(assignments, "ClockodoId");
            AddUpdateAssignment(assignments, "Name");
            AddUpdateAssignment(assignments, "Organisation");
            AddUpdateAssignment(assignments, "Aktivität");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            
            // The parameter names must match the assignments added in AddUpdateAssignments.
            AddDbParameter(parameters, "ClockodoId", ClockodoId);
            AddDbParameter(parameters, "Name", Name);
            // References are persisted as their database Id, not as the object or its Loid.
            AddDbParameter(parameters, "Organisation", v_Organisation.Id);
            AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
        }
        #endregion
        
        #region Xml handling

        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            
            // Quiet mode wraps all the assignments and is always ended in finally, even if a parse
            // throws halfway through the loop.
            StartQuietMode();
            try
            {
                // Elements are applied in document order and unknown element names are ignored.
                // The reference lookups read MöglicheOrganisationen and MöglicheAktivitäten, which
                // are cached on first use.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    string value = childNode.InnerText;
                    string loidAttribute = childNode.Attributes?["Loid"]?.Value;
                
                    switch (childNode.Name)
                    {
                        case "Loid":
                            // An empty element clears the Loid. Any other text must be a valid
                            // Guid or the constructor throws.
                            Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
                            UpdateObjectInDatabase();
                            
                            break;
                        case "ClockodoId":
                            // An empty element clears the value. Otherwise the text is parsed with
                            // the invariant culture, so "1234" is read the same on every machine,
                            // and non-numeric text throws.
                            ClockodoId = string.IsNullOrEmpty(value) ? null : int.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "Name":
                            Name = value;
                            break;
                        case "Organisation":
                            // An empty or missing Loid attribute clears the reference. Otherwise
                            // the candidate whose Loid matches wins, and the displayed text
                            // (Anzeige) is only a fallback. A malformed Loid attribute makes
                            // Guid.Parse throw instead of falling back. With no match, or no
                            // candidate list, the reference becomes null.
                            Organisation = string.IsNullOrEmpty(loidAttribute) ? null
                                : MöglicheOrganisationen?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) 
                                ?? MöglicheOrganisationen?.FirstOrDefault(x => Equals(x.Anzeige, value)) ;
                            break;
                        // The candidate lists are written only so readers can see them. They are
                        // derived data and are deliberately not imported.
                        case "MöglicheOrganisationen":
                            break;
                        case "Aktivität":
                            // Same lookup as for Organisation: the Loid attribute first, then the
                            // Bezeichnung text. An empty attribute clears the reference, and a
                            // malformed one throws.
                            Aktivität = string.IsNullOrEmpty(loidAttribute) ? null
                                : MöglicheAktivitäten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) 
                                ?? MöglicheAktivitäten?.FirstOrDefault(x => Equals(x.Bezeichnung, value)) ;
                            break;
                        case "MöglicheAktivitäten":
                            break;
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }
            
        }
        
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            
            writer.WriteElement("ClockodoId", ClockodoId);
            writer.WriteElement("Name", Name);
            // Each candidate list is written before its chosen reference. The candidates are cast
            // to the base object type for the writer, and a null list is passed on as null.
            writer.WriteElement("MöglicheOrganisationen", MöglicheOrganisationen?.Select(x=>(DObject)x).ToArray());
            writer.WriteElement("Organisation", Organisation);
            writer.WriteElement("MöglicheAktivitäten", MöglicheAktivitäten?.Select(x=>(DObject)x).ToArray());
            writer.WriteElement("Aktivität", Aktivität);
        }
        #endregion

        #region data severance

        /// <summary>
        /// Returns a ClockodoProjekt data object
        /// </summary>
        public DataObjects.ClockodoProjekt ToDataObject()
        {
            var result = new DataObjects.ClockodoProjekt
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                ClockodoId = ClockodoId,
                Name = Name,
                MöglicheOrganisationen = MöglicheOrganisationen?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
                Organisation = Organisation?.Loid,
                MöglicheAktivitäten = MöglicheAktivitäten?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
                Aktivität = Aktivität?.Loid,
            };
            return result;
        }
        
        /// <summary>
        /// Updates own attributes from a ClockodoProjekt data object (deserialized from JSON)
        /// </summary>
        public void UpdateFromDataObject(DataObjects.ClockodoProjekt from)
        {
            // Id and SortKey are not taken from the data object, so the local database identity is
            // kept. References are resolved by Loid, and an unknown or null Loid gives a null
            // reference.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            
            ClockodoId = from.ClockodoId;
            Name = from.Name;
            // Resolved through ObjectByLoid, so the referenced object must already exist locally
            // to be linked.
            Organisation = ObjectByLoid<Organisation>(from.Organisation);
            Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
        }
        #endregion
        
        #region Entity and Attribute definition

        /// <inheritdoc />
        public override string EntityName => "Clockodo-Projekt";

        public static readonly string TableName = "ClockodoProjekt";

        /// <summary>
        /// Names of all columns of the database table.
        /// </summary>
        public static readonly string[] ColumnNames = new []
        {
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey",
            "ClockodoId", 
            "Name", 
            "Organisation", 
            "Aktivität", 
        };
        
        /// <summary>
        /// All attributes which are serialized in a dao-file.
        /// </summary>
        public static readonly string[] AllColumnNames = new []
        {
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey",
            "ClockodoId", 
            "Name", 
            "Organisation", 
            "Aktivität", 
        };

        /// <summary>
        /// All compositions which are serialized in a dao-file.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[] {};
        
        /// <summary>
        /// Identifying attributes.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "";
        
        /// <summary>
        /// Returns a comma separated string of column names with prefix.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            // With prefix "x" this gives x.[Id], x.[Loid], … x.[Aktivität], comma separated.
            return (from name in ColumnNames select prefix + ".[" + name + "]").ToCommaSeparatedString();
        }
        #endregion

        #region Factory methods
        
        /// <summary>
        /// <para>Creates a new object and takes care of the "SortKey" attribute!</para>
        /// 
        /// <para>SortKey is unique within the object type (Primary ordering) - unless XMl import is active. Then SortKey should be set
        /// to UpdatedOn / CreatedOn fro some default ordering (descending).</para>
        /// </summary>
        public static ClockodoProjekt NewObject()
        {
            return DObject.NewObject<ClockodoProjekt>();
        }

        /// <summary>
        /// Returns an map of key=AttributeName/value=id which can be used for combobox filling.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // Uses the Id of the target object, or null when the target is not an object. Objects
            // without an Id are left out of the map.
            int? inverseId = (int?)(inverseAttributeTarget as DObject)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName) 
                ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseId))
                .Where(x => x.Id.HasValue).ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => x.Id.GetValueOrDefault());
        }
        #endregion

        #region Object relational mapping

        /// <summary>
        /// Returns all objects of this class.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="settings">Connection parameters</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<ClockodoProjekt>(settings);
        }

        /// <summary>
        /// Returns all objects of this class knownUpTo a given point in time
        /// using a user defined condition string and join tables referenced in it.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="additionalJoins">Joins to external tables which are referenced in additionalConditions</param>
        /// <param name="additionalConditions">Any additionalCondition (use AND next to WHERE 1=1)</param>
        /// <param name="knownUpTo">Speed up condition, to continue where you stopped on update</param>
        /// <param name="knownUpToId">Speed up condition, to continue where you stopped on update</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> AllObjects(string additionalJoins, string additionalConditions, 
            DateTime? knownUpTo, int? knownUpToId)
        {
            // Both arguments are pasted into the SQL text as they are. additionalConditions must
            // begin with AND because it follows "1=1". Rows are ordered by UpdatedOn and then Id,
            // to match the knownUpTo continuation condition.
            return ObjectsUsingSql<ClockodoProjekt>($@"select top 10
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
        /// Returns the object of this class with the given id.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="id">Database id of the object to load</param>
        /// <param name="settings">Connection parameters</param>
        /// <returns>Object or null if nonexistent</returns>
        public static ClockodoProjekt ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<ClockodoProjekt>(id, settings);
        }

        /// <summary>
        /// Returns the object of this class with the given Loid guid.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="loid">Logical identifier (guid)</param>
        /// <param name="settings">Connection parameters</param>
        /// <returns>Object or null if nonexistent</returns>
        public static ClockodoProjekt ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<ClockodoProjekt>(loid, settings);
        }

        /// <summary>
        /// Returns a clone of the object of this class which belongs to the current app context (app instance or app user).
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <returns>Object or null if nonexistent</returns>
        public static ClockodoProjekt OwnObject()
        {
            return OwnObject<ClockodoProjekt>();
        }

        /// <summary>
        /// Returns all objects of this class which match the parameter.
        /// 
        /// The columnName must be a db column name including the Id column. Do not use attribute names here.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="columnName">The db column name, see <see cref="ClockodoProjektBase.TableName"/> + ".sql"</param>
        /// <param name="value">Value to find in database</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<ClockodoProjekt>(columnName, value, null);
        }

        /// <summary>
        /// Returns all objects of this class which match the parameter.
        /// 
        /// The columnName must be a db column name including the Id column. Do not use attribute names here.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="columnName">The db column name, see <see cref="ClockodoProjektBase.TableName"/> + ".sql"</param>
        /// <param name="value">Value to find in database</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<ClockodoProjekt>(columnName, value, null);
        }

        /// <summary>
        /// Returns all objects of this class which match the parameter.
        /// 
        /// The columnName must be a db column name including the Id column. Do not use attribute names here.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="columnName">The db column name, see <see cref="ClockodoProjektBase.TableName"/> + ".sql"</param>
        /// <param name="value">Value to find in database</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<ClockodoProjekt>(columnName, value, null);
        }

        /// <summary>
        /// Returns all objects of this class which match the parameter.
        /// 
        /// The columnName must be a db column name including the Id column. Do not use attribute names here.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="columnName">The db column name, see <see cref="ClockodoProjektBase.TableName"/> + ".sql"</param>
        /// <param name="value">Value to find in database</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<ClockodoProjekt>(columnName, value, null);
        }

        /// <summary>
        /// Returns all objects of this class which match the parameter.
        /// 
        /// The columnName must be a db column name including the Id column. Do not use attribute names here.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="columnName">The db column name, see <see cref="ClockodoProjektBase.TableName"/> + ".sql"</param>
        /// <param name="value">Value to find in database</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<ClockodoProjekt>(columnName, value, null);
        }

        /// <summary>
        /// Returns all objects of this class which match the parameter.
        /// 
        /// The columnName must be a db column name including the Id column. Do not use attribute names here.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="columnName">The db column name, see <see cref="ClockodoProjektBase.TableName"/> + ".sql"</param>
        /// <param name="value">Value to find in database</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<ClockodoProjekt>(columnName, value, null);
        }

        /// <summary>
        /// Returns all objects of this class which match the resultSet.
        /// 
        /// If no db connection object is given the default settings are used.
        /// </summary>
        /// <param name="sql">Sql resultSet</param>
        /// <param name="settings">Connection parameters</param>
        /// <returns>List of objects of this type</returns>
        public static IList<ClockodoProjekt> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<ClockodoProjekt>(sql, settings);
        }
        #endregion
        
        #region Sql helper

        /// <summary>
        /// Use this function only for complex sql statements with sql wildcards like 
        /// <![CDATA[SELECT *
        /// FROM Mietpool
        /// WHERE IstAktiv is Null Or ((IstAktiv=@IstAktiv) AND (@BarKasse IS NULL OR BarKasse>@V)...]]>
        /// </summary>
        /// <param name="columnName">'LIKE' will be used to compare the column content</param>
        /// <param name="value">The select value</param>
        /// <returns>the complete sql statement</returns>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string is passed on as null.
            return DObject.BuildSelectStatement(typeof(ClockodoProjekt), new LikeCondition(columnName, value as string));
        }
        
        /// <summary>
        /// This function builds sql statements for simple equal statements
        /// </summary>
        /// <param name="columnName">'=' will be used to compare the column content</param>
        /// <param name="value">The select value</param>
        /// <returns>the complete sql statement</returns>
        public static string BuildSelectStatement(string columnName, object value)
        {
            return DObject.BuildSelectStatement(typeof(ClockodoProjekt), new EqualCondition(new EqualColumn(columnName), value));
        }

        /// <summary>
        /// This function builds sql statements for custom conditions, which implement <see cref="SqlCondition"/>.
        /// </summary>
        /// <param name="condition">The custom condition</param>
        /// <returns>the complete sql statement</returns>
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return DObject.BuildSelectStatement(typeof(ClockodoProjekt), condition, (OrderByColumn)null);
        }
        
        /// <summary>
        /// This function builds sql statements for custom conditions, which implement
        /// <see cref="SqlCondition"/> and order by columns.
        /// </summary>
        /// <param name="condition">The custom condition</param>
        /// <param name="orderByColumns">The order by columns</param>
        /// <returns>the complete sql statement</returns>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return DObject.BuildSelectStatement(typeof(ClockodoProjekt), condition, orderByColumns, null);
        }

        /// <summary>
        /// This function builds sql statements for custom conditions, which implement
        /// <see cref="SqlCondition"/> and order by columns.
        /// </summary>
        /// <param name="condition">The custom condition</param>
        /// <param name="orderByColumns">The order by columns</param>
        /// <param name="name">The name to use as left wide column name</param>
        /// <returns>the complete sql statement</returns>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in an array, and null stays null.
            return DObject.BuildSelectStatement(typeof(ClockodoProjekt), condition, orderByColumns is null ? null : new [] {orderByColumns}, name);
        }
        
        /// <summary>
        /// This function builds sql statements for custom conditions, which implement
        /// <see cref="SqlCondition"/> and order by columns.
        /// </summary>
        /// <param name="condition">The custom condition</param>
        /// <param name="orderByColumns">Multiple order by columns</param>
        /// <returns>the complete sql statement</returns>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return DObject.BuildSelectStatement(typeof(ClockodoProjekt), condition, orderByColumns, null);
        }

        /// <summary>
        /// This function builds sql statements for custom conditions, which implement
        /// <see cref="SqlCondition"/> and order by columns.
        /// </summary>
        /// <param name="condition">The custom condition</param>
        /// <param name="orderByColumns">Multiple order by columns</param>
        /// <param name="tableNameInSql">The name to use for table identification</param>
        /// <returns>the complete sql statement</returns>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return DObject.BuildSelectStatement(typeof(ClockodoProjekt), condition, orderByColumns, tableNameInSql);
        }

        #endregion
    }
}
