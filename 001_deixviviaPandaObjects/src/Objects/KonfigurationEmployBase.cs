/*
 * Holds the persisted settings for annual leave entitlement, working days per week and days per
 * year as three nullable integers, each wrapped in an IntegerValue created by the constructor. The
 * generic Object base drives the loading, saving, XML and copy steps, and each override here adds
 * the three values after calling the base. The names "Standardjahresurlaubsanspruch",
 * "Standardanzahlarbeitstage" and "AnzahlTageImJahr" serve as property names, column names,
 * dictionary keys, SQL parameter names and XML element names, so they must stay identical
 * everywhere. Static helpers pass the concrete KonfigurationEmploy type to the base's generic
 * query and SQL builders.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class KonfigurationEmployBase
        : Object
    {
        /// <summary>
        /// Returns the same text as the static TableName field; the two must stay in step.
        /// </summary>
        public override string DbTableName
        {
            get { return "KonfigurationEmploy"; }
        }

        /// <summary>
        /// Returns the constant 1 regardless of state.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            return 1;
        }
        
        
        /// <summary>
        /// The observer, if given, is advanced before any copying. A null source leaves all three
        /// values null through the null-conditional reads. The assignments run between
        /// StartQuietMode and StopQuietMode, and the finally block ends quiet mode even if an
        /// assignment throws.
        /// </summary>
        public virtual void DeepCopyFrom(KonfigurationEmploy source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

            
            base.DeepCopyFrom(source);
            StartQuietMode();

            try
            {
 
                Standardjahresurlaubsanspruch = source?.Standardjahresurlaubsanspruch;
 
                Standardanzahlarbeitstage = source?.Standardanzahlarbeitstage;
 
                AnzahlTageImJahr = source?.AnzahlTageImJahr;
			}

			finally
			{
                StopQuietMode();
			}
        }
        
        public override void DeepLoad()
        {
            // The start time is taken before base.DeepLoad so the logged duration covers the base
            // work as well.
            var start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();

            try
            {

                // Each discard reads a property only to touch it; nothing is kept.
                _ = Id;

                _ = Loid;

                _ = CreatedOn;

                _ = UpdatedOn;

                _ = SortKey;

                _ = Standardjahresurlaubsanspruch;

                _ = Standardanzahlarbeitstage;

                _ = AnzahlTageImJahr;
            }
            finally
            {
                StopQuietMode();
                // Runs in finally, so the duration is logged even when a read throws.
                de.ixvivia.Charis.Conf.Tracing.Log.LogDuration(System.Reflection.MethodBase.GetCurrentMethod(), start, ToString());
            }
        }
        
        /// <summary>
        /// Each wrapper is given its property name through nameof, which ties it to the key and
        /// column of the same text.
        /// </summary>
        protected KonfigurationEmployBase()
            : base()
        {
 
                v_Standardjahresurlaubsanspruch = new IntegerValue(this, nameof(Standardjahresurlaubsanspruch));
 
                v_Standardanzahlarbeitstage = new IntegerValue(this, nameof(Standardanzahlarbeitstage));
 
                v_AnzahlTageImJahr = new IntegerValue(this, nameof(AnzahlTageImJahr));
		}

        /// <summary>
		/// Jahresanspruch an Urlaubstagen für ein vollzeitbeschäftigtes Mitarbeiter (standardmäßig 30 Kalendertage).
		/// </summary>
        public int? Standardjahresurlaubsanspruch { get { return v_Standardjahresurlaubsanspruch._Value; } set { v_Standardjahresurlaubsanspruch._Value = value; } }
        public IntegerValue v_Standardjahresurlaubsanspruch { get; }

        /// <summary>
		/// Standardmäßig von Montags bis Freitags (= 5 Tage).
		/// </summary>
        public int? Standardanzahlarbeitstage { get { return v_Standardanzahlarbeitstage._Value; } set { v_Standardanzahlarbeitstage._Value = value; } }
        public IntegerValue v_Standardanzahlarbeitstage { get; }

        /// <summary>
		/// Standardmäßig 365 Tage.
		/// </summary>
        public int? AnzahlTageImJahr { get { return v_AnzahlTageImJahr._Value; } set { v_AnzahlTageImJahr._Value = value; } }
        public IntegerValue v_AnzahlTageImJahr { get; }
        
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Checks the base first and then each value in declaration order, returning true at the
        /// first amended one.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }

			if (v_Standardjahresurlaubsanspruch.IsAmended())
			{
				return true;
			}

			if (v_Standardanzahlarbeitstage.IsAmended())
			{
				return true;
			}

			if (v_AnzahlTageImJahr.IsAmended())
			{
				return true;
			}

            return false;
        }

        /// <summary>
        /// The base is reinitialised before the three values of this class.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
 
            v_Standardjahresurlaubsanspruch.Reinit();
 
            v_Standardanzahlarbeitstage.Reinit();
 
            v_AnzahlTageImJahr.Reinit();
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
        /// A key missing from the dictionary leaves that value as it is, so a partial row updates
        /// only the columns it contains.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
			base.UpdateObjectFromPersistentValues(value);
 
            if (value.ContainsKey("Standardjahresurlaubsanspruch"))
            {
                v_Standardjahresurlaubsanspruch.AssignValueQuietly(value["Standardjahresurlaubsanspruch"], "Standardjahresurlaubsanspruch");
            }
 
            if (value.ContainsKey("Standardanzahlarbeitstage"))
            {
                v_Standardanzahlarbeitstage.AssignValueQuietly(value["Standardanzahlarbeitstage"], "Standardanzahlarbeitstage");
            }
 
            if (value.ContainsKey("AnzahlTageImJahr"))
            {
                v_AnzahlTageImJahr.AssignValueQuietly(value["AnzahlTageImJahr"], "AnzahlTageImJahr");
            }
        }
		
        /// <summary>
        /// The assignment names added here must match the parameter names added in
        /// AddUpdateCommandParameters, or the update statement and its parameters will not line up.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
			base.AddUpdateAssignments(assignments);

 
			AddUpdateAssignment(assignments, "Standardjahresurlaubsanspruch");
 
			AddUpdateAssignment(assignments, "Standardanzahlarbeitstage");
 
			AddUpdateAssignment(assignments, "AnzahlTageImJahr");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
			base.AddUpdateCommandParameters(parameters);
         
            // Parameters are added in the same order and with the same names as the assignments.
            AddDbParameter(parameters, "Standardjahresurlaubsanspruch", Standardjahresurlaubsanspruch);
			AddDbParameter(parameters, "Standardanzahlarbeitstage", Standardanzahlarbeitstage);
			AddDbParameter(parameters, "AnzahlTageImJahr", AnzahlTageImJahr);
        }
        
        /// <summary>
        /// The base reads its own part of the node before the loop below. Child elements with other
        /// names fall through the switch untouched, so unknown elements are ignored.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
			base.UpdateFromXml(node);
            StartQuietMode();

            try
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    var value = childNode.InnerText;
                    var oldLoid = childNode.Attributes?["Loid"]?.Value;

                    switch (childNode.Name)
                    {
                        
                        case "Loid":
                            // An empty Loid element is skipped. A non-empty one must be a valid
                            // Guid string, or the Guid constructor throws a FormatException. After
                            // a successful parse the object is written back at once.
                            if (!string.IsNullOrEmpty(value))
                            {
                                Loid = new Guid(value);
                                UpdateObjectInDatabase();
                            }

                            break;
                        
                        case "Standardjahresurlaubsanspruch":
                            // An empty element becomes null. Otherwise the invariant culture is
                            // used, so "30" gives 30 on any machine. Text that is not an integer
                            // throws a FormatException, and a number outside the int range throws
                            // an OverflowException.
                            Standardjahresurlaubsanspruch = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        
                        case "Standardanzahlarbeitstage":
                            Standardanzahlarbeitstage = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        
                        case "AnzahlTageImJahr":
                            AnzahlTageImJahr = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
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
        /// The element names written here are the cases read in UpdateFromXml, so output from this
        /// method can be read back by it.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
			base.WriteXml(writer);

            XmlWriterExtension.WriteElement(writer, "Standardjahresurlaubsanspruch", Standardjahresurlaubsanspruch);
            
            XmlWriterExtension.WriteElement(writer, "Standardanzahlarbeitstage", Standardanzahlarbeitstage);
            
            XmlWriterExtension.WriteElement(writer, "AnzahlTageImJahr", AnzahlTageImJahr);
		}

        /// <summary>
        /// Copies the identity fields, the two timestamps, SortKey and the three values into a new
        /// data object.
        /// </summary>
        public DataObjects.KonfigurationEmploy ToDataObject()
        {
            return new()
            {
                    Id = Id,
                    
                    Loid = Loid,
                    
                    CreatedOn = CreatedOn,
                    
                    UpdatedOn = UpdatedOn,
                    
                    SortKey = SortKey,
                    
                    Standardjahresurlaubsanspruch = Standardjahresurlaubsanspruch,
                    Standardanzahlarbeitstage = Standardanzahlarbeitstage,
                    AnzahlTageImJahr = AnzahlTageImJahr,
                
            };
        }

        /// <summary>
        /// Id and SortKey are not taken from the data object, so they keep their current values.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.KonfigurationEmploy from)
        {
            Loid  = from.Loid;
            CreatedOn  = from.CreatedOn;
            UpdatedOn  = from.UpdatedOn;
            Standardjahresurlaubsanspruch = from.Standardjahresurlaubsanspruch;
            Standardanzahlarbeitstage = from.Standardanzahlarbeitstage;
            AnzahlTageImJahr = from.AnzahlTageImJahr;
        }

        public override string EntityName => "Konfiguration Employ";

        /// <summary>
        /// Each column name is bracketed and prefixed, so prefix "x" turns "Id" into "x.[Id]". The
        /// items are then joined by ToCommaSeparatedString.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
        }
        

        public static KonfigurationEmploy NewObject()
        {
            return NewObject<KonfigurationEmploy>();
        }

        /// <summary>
        /// With no inverse attribute name all objects are used. Otherwise only objects whose named
        /// column equals the target's Id are used, and a target that is not an Object gives a null
        /// Id. Objects without an Id are left out. Each key is the object's text plus its technical
        /// Id string. ToDictionary throws if two objects produce the same key.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
            var objectsWithValue = string.IsNullOrEmpty(inverseAttributeName) 
                ? AllObjects<KonfigurationEmploy>() 
                : ObjectsByValue<KonfigurationEmploy>(inverseAttributeName, inverseAttributeTargetId);
            return objectsWithValue
                .Where(x => x.Id.HasValue)
                .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        public static readonly string TableName = "KonfigurationEmploy";
        
        /// <summary>
        /// Same entries as AllColumnNames, in the order in which GetColumnNamesAsString emits them.
        /// </summary>
        public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Standardjahresurlaubsanspruch", "Standardanzahlarbeitstage", "AnzahlTageImJahr" };
        
        public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Standardjahresurlaubsanspruch", "Standardanzahlarbeitstage", "AnzahlTageImJahr" };

        /// <summary>
        /// Empty, because this class adds no compositions.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[0];

        public static IList<KonfigurationEmploy> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<KonfigurationEmploy>(settings);
        }

        /// <summary>
        /// Returns at most 10 rows ordered by UpdatedOn and then Id, both ascending. The "1=1" lets
        /// additionalConditions start with "and". Joins and conditions are pasted into the SQL text
        /// as given. The condition from GetKnownUpToSqlCondition uses knownUpTo and knownUpToId
        /// with the alias "x", which the selected columns also use.
        /// </summary>
        public static IList<KonfigurationEmploy> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            string sql =
                $"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc";
            return ObjectsUsingSql<KonfigurationEmploy>(sql);
        }

        public static KonfigurationEmploy ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<KonfigurationEmploy>(id, settings);
        }

        public static KonfigurationEmploy ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<KonfigurationEmploy>(loid, settings);
        }
        /// <summary>
        /// The value is passed through "as string", so any value that is not a string reaches
        /// LikeCondition as null.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            return BuildSelectStatement(typeof(KonfigurationEmploy), new LikeCondition(columnName, value as string));
        }

        /// <summary>
        /// Builds an equality condition on the named column instead of a LIKE condition.
        /// </summary>
        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(KonfigurationEmploy), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(KonfigurationEmploy), condition);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(KonfigurationEmploy), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array, and a null one is passed on
            // as null.
            return BuildSelectStatement(typeof(KonfigurationEmploy), condition, orderByColumns is null ? null : new[] {orderByColumns}, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(KonfigurationEmploy), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(KonfigurationEmploy), condition, orderByColumns, tableNameInSql);
        }
        public static KonfigurationEmploy OwnObject()
        {
            return Object.OwnObject<KonfigurationEmploy>();
        }

        /// <summary>
        /// The typed overloads let callers pass a typed value and have the matching generic base
        /// overload chosen at compile time.
        /// </summary>
        public static IList<KonfigurationEmploy> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<KonfigurationEmploy>(columnName, value);
        }

        public static IList<KonfigurationEmploy> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<KonfigurationEmploy>(columnName, value);
        }

        public static IList<KonfigurationEmploy> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<KonfigurationEmploy>(columnName, value);
        }

        public static IList<KonfigurationEmploy> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<KonfigurationEmploy>(columnName, value);
        }

        public static IList<KonfigurationEmploy> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<KonfigurationEmploy>(columnName, value);
        }

        public static IList<KonfigurationEmploy> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<KonfigurationEmploy>(columnName, value);
        }

        /// <summary>
        /// The SQL text is passed to the base unchanged together with the optional settings.
        /// </summary>
        public static IList<KonfigurationEmploy> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<KonfigurationEmploy>(sql, settings);
        }

        
        public static readonly string IdentifyingAttributeName = "";
    }
}
