using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using de.ixvivia.Charis.Conf.Tracing;
using System.Reflection;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class LanguageBase : Object
    {

        public static readonly string TableName = "Language";
        /// <summary>
        /// The column order decides the order of the SELECT list built by GetColumnNamesAsString.
        /// </summary>
        public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Name", "IsoCode" };
        public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Name", "IsoCode" };
        public static readonly string[] CompositionPropertyNames = { };
        public static readonly string IdentifyingAttributeName = "Name";
        protected string isoCodeSuffix;

        public override string DbTableName => "Language";

        public override string ToString()
        {
            // Falls back to the base text when Name is null. ToString is also used as the KeyIdMap
            // key and as the DeepLoad log text.
            if (Name != null)
                return Name.ToString();
            return base.ToString();
        }




        public virtual string GetIsoCodeSuffix()
        {
            // Every language except the configured base one gets "_" plus its ISO code, so "de"
            // becomes "_de". The base language gets null. If there is no LanguageConfiguration,
            // the comparison is with null, so every language gets a suffix.
            if (!Equals(FirstObject<LanguageConfiguration>()?.BaseLanguage, this))
                return "_" + IsoCode;
            return null;
        }



        /// <summary>
        /// Liefert die Anzahl al ler zusammengesetzen Objekte (für Progressbar).
        /// </summary>
        public int GetCompositionObjectsCount() { return
          1;
        }

        /// <summary>
        /// Überträgt alle Attribute in ein neues Objekt.
        /// </summary>
        public virtual void DeepCopyFrom(Language source, ProgressObserver progressObserver = null)
        {
            // The observer is called before anything is copied. A null source is allowed: the copy
            // then sets Name and IsoCode to null.
            progressObserver?.IncrementCountAndUpdateMessage($"{source}");
            base.DeepCopyFrom(source);
            // Quiet mode keeps the copied values from triggering change handling one by one. The
            // finally block always ends it.
            StartQuietMode();
            try
            {
                Name = source?.Name;
                IsoCode = source?.IsoCode;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// DeepLoad des Objektes und aller zusammengesetzten Objekte.
        /// Akzessoren werden gemäß DeepLoad-Flags genutzt.
        /// </summary>
        public override void DeepLoad()
        {
            var begin = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                // Each value is read only for the side effect of loading it. Discarding the result
                // is intended.
                _ = Id.HasValue;
                _ = Loid.HasValue;
                _ = CreatedOn.HasValue;
                _ = UpdatedOn.HasValue;
                _ = SortKey.HasValue;
                _ = Name;
                _ = IsoCode;
            }
            finally
            {
                StopQuietMode();
                // The duration is logged in the finally block, so it is recorded even when loading
                // throws.
                Log.LogDuration(MethodBase.GetCurrentMethod(), begin, ToString());
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        protected LanguageBase() : base()
        {
            // Both values must exist before any accessor is used. The property names passed here
            // are the keys used for columns and XML elements.
            v_Name = new StringValue(this, "Name");
            v_IsoCode = new StringValue(this, "IsoCode");


        }

        public string Name
        {
            get
            {
                return v_Name._Value;
            }
            set
            {
                v_Name._Value = value;
            }
        }
        public StringValue v_Name { get; }
        public string IsoCode
        {
            get
            {
                return v_IsoCode._Value;
            }
            set
            {
                v_IsoCode._Value = value;
            }
        }
        public StringValue v_IsoCode { get; }
        public string IsoCodeSuffix
        {
            get
            {
                if (isoCodeSuffix != null)
                    return isoCodeSuffix;
                // The suffix is computed once and cached until RefreshDynamicValues clears it. A
                // base-language result of null is not cached, so for the base language
                // GetIsoCodeSuffix runs on every read.
                isoCodeSuffix = GetIsoCodeSuffix();
                return isoCodeSuffix;
            }
        }

        /// <summary>
        /// This method is called after a value has been changed in the UI and all cascades (refresh, validation, update/create) has happened.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
        }


        /// <summary>
        /// Checks if any of the entity's values has been amended.
        /// </summary>
        public override bool IsAmended()
        {
            // The object counts as amended as soon as one value differs. Checks after that are
            // skipped.
            if (base.IsAmended())
                return true;
            if (v_Name.IsAmended())
                return true;
            if (v_IsoCode.IsAmended())
                return true;

            return false;
        }

        /// <summary>
        /// Reinitialize all values. This is neccessary e.g. after writing a recycled objects with original values.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Name.Reinit();
            v_IsoCode.Reinit();
        }

        /// <summary>
        /// e.g. By Import Object which are obsolete everywhere
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        /// <summary>
        /// Writes Compositions with single Values as string 
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// Deletes all compositions in the database, when the object is deleted.
        /// </summary>
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        /// <summary>
        /// Refresh refers to the precalculcation of values, which are needed 
        /// e.g. for individual forms or totals, rounded or calculated values.
        /// This is typically called when some other value in the object or
        /// the tree of objects has changed. Those values are not stored in
        /// the database, because they are not used in indicies or report,
        /// due the fact, that their domain is individual or rounded.
        /// </summary>
        protected override void RefreshDynamicValues()
        {

        
            base.RefreshDynamicValues();
            // Clear the cached suffix so that a change of IsoCode or of the configured base
            // language shows up on the next read of IsoCodeSuffix.
            isoCodeSuffix = null;
        }

        /// <summary>
        /// Copy values from the database to the local object.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            // Only columns present in the row are assigned, so a partial row leaves the other
            // values as they are. The values are assigned quietly, so loading from the database
            // does not count as a user change.
            if (value.ContainsKey("Name"))
                v_Name.AssignValueQuietly(value["Name"], "Name");
            if (value.ContainsKey("IsoCode"))
                v_IsoCode.AssignValueQuietly(value["IsoCode"], "IsoCode");
        }

    
            
        /// <summary>
        /// Transfer all attributes into an SQL update assignment list, which is the basis for the SQL update of all attributes in the database.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            // The names must match the column names in ColumnNames and the parameter names added
            // in AddUpdateCommandParameters.
            AddUpdateAssignment(assignments, "Name");
            AddUpdateAssignment(assignments, "IsoCode");
        }

        /// <summary>
        /// Add all attributes values to the SQL command parameter list, which is the basis for the SQL update of all attributes in the database.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // Keep this in step with AddUpdateAssignments. Each assignment needs a parameter of
            // the same name.
            AddDbParameter(parameters, "Name", Name);
            AddDbParameter(parameters, "IsoCode", IsoCode);
        }



        /// <summary>
        /// This method transfers the values of all attributes from an
        /// external XML document to the local xobject.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            // Quiet mode covers the whole import, and the finally block ends it even if a value
            // fails to parse.
            try {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    string nodeValue = childNode.InnerText;
                    // This value is read for every child element but is not used by any case
                    // below.
                    string referencingLoid = childNode.Attributes?["Loid"]?.Value;
                    // Element names are matched exactly, including case. Unknown elements are
                    // skipped without error.
                    switch (childNode.Name)
                    {
                        case "Loid":
                            // An empty Loid element sets Loid to null. A non-empty value that is
                            // not a valid GUID makes the Guid constructor throw. The Loid is
                            // written to the database at once, before the elements that follow it
                            // are applied.
                            Loid = string.IsNullOrEmpty(nodeValue) ? null : new Guid(nodeValue);
                            UpdateObjectInDatabase();
                            break;
                        case "Name":
                            Name = nodeValue;
                            break;
                        case "IsoCode":
                            IsoCode = nodeValue;
                            break;
                    }
                }
            } finally {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Writes the attributes of the object as the child nodes (value type attributes) or as child elements (reference attributes) into the given XML writer. When the attributes itself refers to objects, so referenced objects are recursively added as child nodes in the XMl
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Name", Name);
            writer.WriteElement("IsoCode", IsoCode);
            // IsoCodeSuffix is derived and is exported for readers of the XML only. UpdateFromXml
            // has no case for it, so it is ignored on import.
            writer.WriteElement("IsoCodeSuffix", IsoCodeSuffix);
        }


        /// <summary>
        /// Transfer all attribute values to the DTO.
        /// </summary>
        public DataObjects.Language ToDataObject()
        {
            // IsoCodeSuffix is copied as computed here, so it reflects the base language
            // configured in this application at the time of the call.
            return new DataObjects.Language
            {
                Id = Id, Loid = Loid, CreatedOn = CreatedOn, UpdatedOn = UpdatedOn, SortKey = SortKey,
Name = Name, IsoCode = IsoCode, IsoCodeSuffix = IsoCodeSuffix
            };
        }

        /// <summary>
        /// Transfer all attribute values from the DTO.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.Language from)
        {
            // Id and SortKey are not taken from the DTO, so an object keeps its own database
            // identity and sort position.
            Loid = from.Loid; CreatedOn = from.CreatedOn; UpdatedOn = from.UpdatedOn;
            Name = from.Name; IsoCode = from.IsoCode; 
        }

        /// <summary>
        /// Direktzugriff auf das Objekt "English" abhängig vom Loid.
        /// </summary>
        public static Language English
        {
          get {
            // The object is looked up by a fixed Loid each time the property is read. The result
            // is null if that row is missing in the database in use.
            return ObjectByLoid(new Guid("6d5c2083-b84b-4d64-8e08-ebc91ec9910f"));
            }
        }

        /// <summary>
        /// Direktzugriff auf das Objekt "Spanish" abhängig vom Loid.
        /// </summary>
        public static Language Spanish
        {
          get {
            return ObjectByLoid(new Guid("e1eb1587-0a65-4199-aba5-2b4de7f47082"));
            }
        }

        /// <summary>
        /// Direktzugriff auf das Objekt "French" abhängig vom Loid.
        /// </summary>
        public static Language French
        {
          get {
            return ObjectByLoid(new Guid("9a6f8aba-4def-4baa-a03e-604ba4029497"));
            }
        }

        /// <summary>
        /// Direktzugriff auf das Objekt "Portuguese" abhängig vom Loid.
        /// </summary>
        public static Language Portuguese
        {
          get {
            return ObjectByLoid(new Guid("7674bc2d-afcf-4c5e-b025-ede7914d5d91"));
            }
        }

        /// <summary>
        /// Direktzugriff auf das Objekt "German" abhängig vom Loid.
        /// </summary>
        public static Language German
        {
          get {
            return ObjectByLoid(new Guid("555caedc-9dd6-4c29-83dc-c3e962e5b0f6"));
            }
        }

        /// <summary>
        /// Direktzugriff auf das Objekt "Italian" abhängig vom Loid.
        /// </summary>
        public static Language Italian
        {
          get {
            return ObjectByLoid(new Guid("d2743689-681d-4716-ad4d-5c056041498a"));
            }
        }



        /// <summary>
        /// Name der Entität im Frontend sowie im DB-Repository.
        /// </summary>
        public override string EntityName { get { return "Sprache (Core)"; } }

        /// <summary>
        /// For example, prefix "x" gives "x.[Id], x.[Loid], …". The column order follows
        /// ColumnNames.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
        public static new Language NewObject() { return NewObject<Language>(); }

        public static new IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // A target that is not an Object, or is null, gives a null Id. The value filter then
            // searches for null.
            int? inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
            // Without an attribute name, every language goes into the map. With one, only objects
            // whose column matches the target's Id are included. Objects without an Id are left
            // out. Each key joins the display text with the technical Id, which keeps keys apart
            // when two languages share a name.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Language>()
                : ObjectsByValue<Language>(inverseAttributeName, inverseAttributeTargetId)
                ).Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        public static new IList<Language> AllObjects(DatabaseSettings settings = null) => AllObjects<Language>(settings);
        /// <summary>
        /// Rows are returned in UpdatedOn order, then by Id, so knownUpTo and knownUpToId can carry
        /// on from the last row read. additionalJoins and additionalConditions are inserted into
        /// the SQL text as they stand. A non-empty condition must therefore begin with its own
        /// "and".
        /// </summary>
        public static new IList<Language> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) =>
            ObjectsUsingSql<Language>($@"select top 10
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

        public static new Language ObjectById(int? id, DatabaseSettings settings = null) => ObjectById<Language>(id, settings);
        public static new Language ObjectByLoid(Guid? loid, DatabaseSettings settings = null) => ObjectByLoid<Language>(loid, settings);
        public static new Language OwnObject() => OwnObject<Language>();

        public static new IList<Language> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<Language>(columnName, value);
        public static new IList<Language> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<Language>(columnName, value);
        public static new IList<Language> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<Language>(columnName, value);
        public static new IList<Language> ObjectsByValue(string columnName, int? value) => ObjectsByValue<Language>(columnName, value);
        public static new IList<Language> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<Language>(columnName, value);
        public static new IList<Language> ObjectsByValue(string columnName, string value) => ObjectsByValue<Language>(columnName, value);
        public static new IList<Language> ObjectsUsingSql(string sql, DatabaseSettings settings = null) => ObjectsUsingSql<Language>(sql, settings);
        public static new string BuildSelectStatementUsingLike(string columnName, object value) => BuildSelectStatement(typeof(Language), new LikeCondition(columnName, value as string));
        public static new string BuildSelectStatement(string columnName, object value) => BuildSelectStatement(typeof(Language), new EqualCondition(new EqualColumn(columnName), value));
        public static new string BuildSelectStatement(SqlCondition condition) => BuildSelectStatement(typeof(Language), condition);
        public static new string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) => BuildSelectStatement(typeof(Language), condition, orderByColumns);
        public static new string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) => BuildSelectStatement(typeof(Language), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
        public static new string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) => BuildSelectStatement(typeof(Language), condition, orderByColumns);
        public static new string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) => BuildSelectStatement(typeof(Language), condition, orderByColumns, tableNameInSql);
    }
}
