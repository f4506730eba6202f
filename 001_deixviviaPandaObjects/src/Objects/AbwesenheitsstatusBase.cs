using System;
using System.Xml;
using System.Linq;
using System.Reflection;
using de.ixvivia.Charis.Conf;
using System.Xml.XPath;
using System.Collections.Generic;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf.Cmd;
using System.Runtime.InteropServices;
using de.ixvivia.Charis.Objects.Abstract;
using System.Data.Common;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Tools.Enumerations;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Contexts;
using de.ixvivia.Charis.Objects.BackCalls;
using de.ixvivia.Charis.Objects.Exceptions;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.ValueDeclarations;
using de.ixvivia.Charis.Tools.Extensions;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using Ustid = System.String;
using Tin = System.Int32;
using Bic = System.String;
using CountryCode = System.String;
using CountryCode3 = System.String;
using CountryCodeNumeric = System.Int32;
using Iban = System.String;
using Decimal = System.Decimal;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract partial class AbwesenheitsstatusBase : Object
    {
        #region Properties

    /// <summary><para><c>table name:</c> <c>Abwesenheitsstatus</c></para></summary>
    public override string DbTableName { get { return "Abwesenheitsstatus"; } }

        #endregion Properties



        #region ToString
        public override string ToString()
        {
            // Falls back to the base text when Name is null, so a record without a name still
            // shows something.
            if (Name != null) return Name.ToString();
            return base.ToString();
        }
        #endregion ToString

        #region LogicalProperties

        #endregion LogicalProperties
        

        #region Methods

        /// <summary>number of deleted composition values (single values)</summary>
        public int GetCompositionObjectsCount()
        {
            // Fixed at 1, since Name is the only own single value.
            return 1;
        }
        /// <summary>copies all values from the source (including compositions - no matter if loaded or not);\nthis is only valid if both have same type; in subclasses also substitution specific properties will be copied (if any)</summary>
        public virtual void DeepCopyFrom(Abwesenheitsstatus source, ProgressObserver progressObserver = null)
        {
            // Counts one step per copied record, with the source's display text as message.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            
            // The base copy runs first and outside quiet mode; only the copy of Name below is done
            // quietly.
            base.DeepCopyFrom(source);

            this.StartQuietMode();
            try
            {
                // A null source copies a null Name instead of throwing here.
                Name = source?.Name;
            }
            finally
            {
                // Quiet mode is always ended, even if the assignment throws.
                this.StopQuietMode();
            }
        }

        #endregion Methods



        #region Performance

        /// <summary>read this and all connected objects; overwrite to decide (per class) to which extend this should be done; all non-loaded values will be loaded when requested; the generated classes propose a close-to-best solution automatically</summary>
        public override void DeepLoad()
        {
            // Measured over base.DeepLoad and the reads below, and logged even if a read throws,
            // because the logging sits in the finally block.
            DateTime start = DateTime.Now;
            base.DeepLoad();

            this.StartQuietMode();
            try
            {
                // The values are read only for their side effect, which loads them now instead of
                // on first use; the variables are never used.
                var dummy1 = Id;
                var dummy2 = Loid;
                var dummy3 = CreatedOn;
                var dummy4 = UpdatedOn;
                var dummy5 = SortKey;
                var dummy6 = Name;
            }
            finally
            {
                this.StopQuietMode();

                // GetCurrentMethod can return null, in which case no duration is logged.
                var methodDescription = System.Reflection.MethodInfo.GetCurrentMethod();

                if (methodDescription != null)
                    Charis.Conf.Tracing.Log.LogDuration(methodDescription, start, this.ToString());
            }
        }
        #endregion Performance





        #region Values
        protected AbwesenheitsstatusBase()
        {
            this.v_Name = new Charis.Objects.Values.StringValue(this, "Name");  
        }

        /// <summary>Gets or sets the value of the corresponding property\n\n<para><c>column name:</c> <c>Name</c></para></summary>
        public string Name
        {
            get { return this.v_Name._Value; }
            set { this.v_Name._Value = value; }
        }
        /// <summary>Gets the back call value object which handles the "is amended" event, and provides functionality for assigning and testing values.\n\n<para><c>column name:</c> <c>Name</c></para></summary>
        public Charis.Objects.Values.StringValue v_Name { get; }
        #endregion Values

        #region Overrides
        public override void OnAmended()
        {
            base.OnAmended();
        }

        public override bool IsAmended()
        {
            if (base.IsAmended()) { return true; }
            // Name is the only own value, so the record counts as changed only through the base
            // values or Name.
            if (this.v_Name.IsAmended()) { return true; }
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            
            // Resets Name along with the base values, so IsAmended reports false afterwards.
            this.v_Name.Reinit();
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

        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            if (value.ContainsKey("Name"))
            {
                // Assigned quietly because these values come from storage and must not mark the
                // object as amended; a missing key leaves Name unchanged.
                v_Name.AssignValueQuietly(value["Name"], "Name");
            }
        }

        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            // Must match the parameter added in AddUpdateCommandParameters under the same name
            // "Name", or the update statement gets an unbound parameter.
            AddUpdateAssignment(assignments, "Name");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // Pairs with the "Name" assignment added in AddUpdateAssignments.
            AddDbParameter(parameters, "Name", Name);
        }
        #endregion Values


        #region Xml/Owl
        /// <summary>reads own properties including composite values from the given xml node</summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            this.StartQuietMode();
            try
            {
                // Values are assigned in the order of the child elements; an element that is
                // missing leaves the current value as it is.
                foreach (XmlNode n in node.ChildNodes)
                {
                    var value = n.InnerText;
                    // Read for every element but not used by either case below.
                    var propertyValueLoid = n.Attributes?["Loid"]?.Value;
                    // Elements other than Loid and Name are skipped here; a Name that appears
                    // twice ends with the last one.
                    switch (n.Name)
                    {
                        // An empty Loid element clears the Loid instead of failing in the Guid
                        // constructor. The record is written to the database at once, inside quiet
                        // mode, before the remaining child elements are read.
                        case "Loid": Loid = string.IsNullOrEmpty(value) ? (System.Nullable<System.Guid>)null : new Guid(value); UpdateObjectInDatabase(); break;

                        case "Name": Name = value; break;
                    }
                }
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>writes the own properties (without the composite values and without technical values) into xml node</summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Name", Name);
        }
        #endregion Xml/Owl
        

        #region Datenobjekt

        /// <summary>exports the data to a data transfer object</summary>
        public DataObjects.Abwesenheitsstatus ToDataObject()
        {
            // Includes the technical columns so that UpdateFromDataObject can restore Loid and
            // timestamps on the other side.
            return new DataObjects.Abwesenheitsstatus()
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                
                Name = Name,
            };
        }

        /// <summary>updates the object data based on the data transfer object</summary>
        public void UpdateFromDataObject(DataObjects.Abwesenheitsstatus from)
        {
            // Id and SortKey are not taken from the transfer object, so the local Id and sort
            // order are kept while Loid, timestamps and Name are overwritten. A null from fails
            // here.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn; 
            
            Name = from.Name;
        }
        #endregion Datenobjekt



        #region Business enums, always in the project of the domain    
        /// <summary>\n\n<para>key: <c>Name</c></para></summary>
        public static Abwesenheitsstatus NochNichtBeantragt
        {
            // Each status is looked up by a fixed Loid, so these records must exist with exactly
            // these Loids; renaming a Name does not break the lookup. Every access runs a new
            // ObjectByLoid call with the default settings.
            get { return Object.ObjectByLoid<Abwesenheitsstatus>(new System.Nullable<System.Guid>(new Guid("f191cc4e896b4cdcba8687e07fb9724a")), null); }
        }
        /// <summary>\n\n<para>key: <c>Name</c></para></summary>
        public static Abwesenheitsstatus Beantragt
        {
            get { return Object.ObjectByLoid<Abwesenheitsstatus>(new System.Nullable<System.Guid>(new Guid("1fa6315934d246b485824" + "7dd4462b280")), null); }
        }
        /// <summary>\n\n<para>key: <c>Name</c></para></summary>
        public static Abwesenheitsstatus Genehmigt
        {
            get { return Object.ObjectByLoid<Abwesenheitsstatus>(new System.Nullable<System.Guid>(new Guid("04e7803ec5374e018dd2" + "63e8e14be881")), null); }
        }
        /// <summary>\n\n<para>key: <c>Name</c></para></summary>
        public static Abwesenheitsstatus Abgelehnt
        {
            get { return Object.ObjectByLoid<Abwesenheitsstatus>(new System.Nullable<System.Guid>(new Guid("57221de4760f4e94b2" + "f0b088cc63c4a5")), null); }
        }
        /// <summary>\n\n<para>key: <c>Name</c></para></summary>
        public static Abwesenheitsstatus GenehmigungZurückgezogen
        {
            get { return Object.ObjectByLoid<Abwesenheitsstatus>(new System.Nullable<System.Guid>(new Guid("73a2864912284" + "4d59049" + "24fdbf4ad252")), null); }
        }
        /// <summary>\n\n<para>key: <c>Name</c></para></summary>
        public static Abwesenheitsstatus AntragZurückgenommen
        {
            get { return Object.ObjectByLoid<Abwesenheitsstatus>(new System.Nullable<System.Guid>(new Guid("6fd71c4b37f643bb8d" + "b855a43c" + "d9dc78")), null); }
        }
        #endregion Business enums
        


        #region Object: Override properties for custom sql statements, override other methods if necessary
        public override string EntityName
        {
            get
            {
                return "Abwesenheitsstatus";
            }
        }

        /// <summary>gets the names of the columns in the table as a string, with prefix</summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            // Each column is quoted in brackets and given the alias prefix, for example prefix "x"
            // gives "x.[Id], x.[Loid], …, x.[Name]".
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        /// <summary>creates a new object and adds it to the contex</summary>
        public static Abwesenheitsstatus NewObject()
        {
           // The new object joins the context and is saved on the next commit, unlike OwnObject.
           return Object.NewObject<Abwesenheitsstatus>();
        }

        /// <summary>gets a dictionary that maps the names of all objects key (static attribute name in classes) to the corresponding id;
        /// if inverseAttributeName is set to a name of a contained composition, then the dictionary will be restricted to compositions of that container object as target
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            Int32? inverseAttributeTargetObjectId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
            // Without inverseAttributeName every record is taken; with it only records whose
            // inverseAttributeName column holds the Id of inverseAttributeTarget are taken. A
            // target that is not an Object, or has no Id yet, is matched as a null Id.
            return (string.IsNullOrEmpty(inverseAttributeName) ? Object.AllObjects<Abwesenheitsstatus>(null) : Object.ObjectsByValue<Abwesenheitsstatus>(inverseAttributeName, inverseAttributeTargetObjectId))
                .Where(x => x.Id.HasValue)
                .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        /// <summary>returns all objects of this class in a list</summary>
        public static IList<Abwesenheitsstatus> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<Abwesenheitsstatus>(settings);
        }

        /// <summary>returns all (optionally filtered) objects of this class in a list based on the local SQL cache; but: if not existing, then read from Database</summary>
        public static IList<Abwesenheitsstatus> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Only the first 10 rows in UpdatedOn, then Id order are returned, so a caller reads
            // further by passing the last seen UpdatedOn and Id back as knownUpTo and knownUpToId.
            // additionalJoins and additionalConditions go into the SQL text as they are, so
            // additionalConditions must start with its own "and".
            return Object.ObjectsUsingSql<Abwesenheitsstatus>($@"select top 10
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

        /// <summary>finds and returns an object based on its id</summary>
        public static Abwesenheitsstatus ObjectById(Int32? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<Abwesenheitsstatus>(id, settings);
        }

        /// <summary>finds and returns an object based on its globally unique id</summary>
        public static Abwesenheitsstatus ObjectByLoid(System.Nullable<System.Guid> loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<Abwesenheitsstatus>(loid, settings);
        }

        /// <summary>creates a new object that does not get saved to the database; the next commit will purge it</summary>
        public static Abwesenheitsstatus OwnObject()
        {
            return Object.OwnObject<Abwesenheitsstatus>();
        }

        /// <summary>returns all objects of this class that have the given value set in the given column name; the table name of the class is prepended before the column name</summary>
        public static IList<Abwesenheitsstatus> ObjectsByValue(string columnName, Boolean? value)
        {
            return Object.ObjectsByValue<Abwesenheitsstatus>(columnName, value);
        }

        /// <summary>returns all objects of this class that have the given value set in the given column name; the table name of the class is prepended before the column name</summary>
        public static IList<Abwesenheitsstatus> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<Abwesenheitsstatus>(columnName, value);
        }

        /// <summary>returns all objects of this class that have the given value set in the given column name; the table name of the class is prepended before the column name</summary>
        public static IList<Abwesenheitsstatus> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<Abwesenheitsstatus>(columnName, value);
        }

        /// <summary>returns all objects of this class that have the given value set in the given column name; the table name of the class is prepended before the column name</summary>
        public static IList<Abwesenheitsstatus> ObjectsByValue(string columnName, Int32? value)
        {
            return Object.ObjectsByValue<Abwesenheitsstatus>(columnName, value);
        }

        /// <summary>returns all objects of this class that have the given value set in the given column name; the table name of the class is prepended before the column name</summary>
        public static IList<Abwesenheitsstatus> ObjectsByValue(string columnName, System.Nullable<System.Decimal> value)
        {
            return Object.ObjectsByValue<Abwesenheitsstatus>(columnName, value);
        }

        /// <summary>returns all objects of this class that have the given value set in the given column name; the table name of the class is prepended before the column name</summary>
        public static IList<Abwesenheitsstatus> ObjectsByValue(string columnName, String value)
        {
            return Object.ObjectsByValue<Abwesenheitsstatus>(columnName, value);
        }

        /// <summary>returns all objects just like the parent class</summary>
        public static IList<Abwesenheitsstatus> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<Abwesenheitsstatus>(sql, settings);
        }

        /// <summary>builds a select for all entities of the given type by the given sql-column-name and value</summary>
        public static string BuildSelectStatementUsingLike(String columnName, object value)
        {
            // A value that is not a string is passed on as null.
            return Object.BuildSelectStatement(typeof(Abwesenheitsstatus), new LikeCondition(columnName, value as String));
        }



        /// <summary>builds a select for all entities of the given type by the given sql-column-name and value</summary>
        public static string BuildSelectStatement(String columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(Abwesenheitsstatus), new EqualCondition(new EqualColumn(columnName), value));
        }
        /// <summary>builds a select for all entities of the given type by the given condition</summary>
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(Abwesenheitsstatus), condition);
        }
        /// <summary>builds a select for all entities of the given type by the given condition</summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Abwesenheitsstatus), condition, orderByColumns);
        }

        /// <summary>builds a select for all entities of the given type by the given condition</summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A null order column is passed on as no ordering instead of as a list holding null.
            return Object.BuildSelectStatement(typeof(Abwesenheitsstatus), condition, (object)orderByColumns == null ? null : new[] { orderByColumns }, name);
        }

        /// <summary>builds a select for all entities of the given type by the given condition</summary>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Abwesenheitsstatus), condition, orderByColumns);
        }
        /// <summary>builds a select for all entities of the given type by the given condition</summary>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof(Abwesenheitsstatus), condition, orderByColumns, tableNameInSql);
        }
        /// <summary>the name of the main table of this object class</summary>
        public static readonly string TableName = "Abwesenheitsstatus";
        
        /// <summary>the names of all columns in the table</summary>
        public static readonly string[] ColumnNames = new string[]{
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            
            "Name"};
        /// <summary>the names of all columns in the table, together with virtual ones for debugging purposes</summary>
        public static readonly string[] AllColumnNames = new string[]{
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            
            "Name"};
        /// <summary>the names of all associated composition list properties, used for copying and deleting</summary>
        public static readonly string[] CompositionPropertyNames = new string[]{};

        /// <summary>the name of the only column that holds a required value for each entry, usually a name or a loid</summary>
        public static readonly string IdentifyingAttributeName = "Name";
        #endregion
    }
}
