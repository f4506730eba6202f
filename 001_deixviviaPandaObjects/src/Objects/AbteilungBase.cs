/*
 * Holds the generated persistence logic for a department entity with a name and an optional
 * reference to a department head employee. Each property is backed by a value object; these value
 * objects track amendment, reinitialisation and quiet assignment, and the overrides here feed each
 * one into the base object's update SQL, parameters, XML and data-object conversions. Static
 * members wrap the generic lookups of the base object type for the concrete Abteilung type.
 * Assignments made during copying and XML import run between StartQuietMode and StopQuietMode, and
 * the finally blocks ensure quiet mode is always ended.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class AbteilungBase : Object
    {
        public override string DbTableName => "Abteilung";

        public override string ToString()
        {
            // Falls back to the base representation only when no name is set.
            if (this.Name != null) return this.Name.ToString();
            return base.ToString();;
        }

		/// <summary>
		/// Always returns 1, since the type declares no composition properties.
		/// </summary>
		public Int32 GetCompositionObjectsCount()
		{
			Int32 count = 1;
			return count;
		}

        /// <summary>
        /// The base object fields are copied first; the two own values are then taken over in quiet
        /// mode. A null source clears both the name and the department head.
        /// </summary>
        public virtual void DeepCopyFrom(Abteilung? source, ProgressObserver? progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom(source);

            StartQuietMode();
            try
            {
                Name = source?.Name;
                Abteilungsleiter = source?.Abteilungsleiter;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Measures the load time from before the base load and logs it in the finally block, so
        /// the duration is recorded even when loading throws.
        /// </summary>
        public override void DeepLoad()
        {
            DateTime start = DateTime.Now;

            base.DeepLoad();

            StartQuietMode();
            try
            {
                if (Id.HasValue) {};
                if (Loid.HasValue) {};
                if (CreatedOn.HasValue) {};
                if (UpdatedOn.HasValue) {};
                if (SortKey.HasValue) {};
                if (Name != null) {};
                if (Abteilungsleiter != null) {};
            }
            finally
            {
                StopQuietMode();
                MethodBase? method = MethodInfo.GetCurrentMethod();
                if (method != null)
                {
                    Log.LogDuration(method, start, ToString());
                }
            }
        }
		
		#region Members
        /// <summary>
        /// Creates the value objects that back the properties. The head reference is stored by id,
        /// and the third argument passed for it is false.
        /// </summary>
        protected AbteilungBase() {
            v_Name = new StringValue(this, "Name") ;
            v_Abteilungsleiter = new ReferenceByIdValue<Objects.Mitarbeiter>(this, "Abteilungsleiter", false) ;
        }

        public String? Name {
            get { return v_Name._Value; }
            set { v_Name._Value = value; }
        }
        public StringValue v_Name {get;}

        /// <remarks/>
        public Objects.Mitarbeiter? Abteilungsleiter {
            get { return v_Abteilungsleiter._Value; }
            // Assigns only when the new head differs from the current one, so assigning an equal
            // value leaves the value object untouched.
            set
            {
                if (!Object.Equals(this.v_Abteilungsleiter._Value, value))
                {
                    v_Abteilungsleiter._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Objects.Mitarbeiter> v_Abteilungsleiter {get;}
		#endregion

		#region --- Methods ---
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Reports a change when the base object or either own value has been amended.
        /// </summary>
        public override Boolean IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }
            if (v_Name.IsAmended())
            {
                return true;
            }
            if (v_Abteilungsleiter.IsAmended())
            {
                return true;
            }
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Name.Reinit();
            v_Abteilungsleiter.Reinit();
        }

		public override void ResetTransientValues()
		{
			base.ResetTransientValues();
		}

        #endregion --- Methods ---

        #region Abstract Object implementation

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
        /// Only keys present in the dictionary are applied, so a partial row leaves the other
        /// values as they were.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<String, object?> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            if (value.ContainsKey("Name"))
            {
                v_Name.AssignValueQuietly(value["Name"], "Name");
            }
            if (value.ContainsKey("Abteilungsleiter"))
            {
                v_Abteilungsleiter.AssignValueQuietly(value["Abteilungsleiter"], "Abteilungsleiter");
            }
        }

        protected override void AddUpdateAssignments(List<String> assignments)
		{
			base.AddUpdateAssignments(assignments);
			AddUpdateAssignment(assignments, "Name");
			AddUpdateAssignment(assignments, "Abteilungsleiter");
 		}

		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			AddDbParameter(parameters, "Name", this.Name);
			// The database stores the referenced employee's id, while XML and data objects carry
			// its Loid.
			AddDbParameter(parameters, "Abteilungsleiter", this.v_Abteilungsleiter.Id);
		}

		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
				foreach (XmlNode childNode in node.ChildNodes)
				{
					var val = childNode.InnerText;
					var refLoid = childNode.Attributes?["Loid"]?.Value;
					switch (childNode.Name)
					{
						// A non-empty value that is not a valid GUID throws here and aborts the
						// import, though quiet mode is still ended.
						case "Loid": this.Loid = string.IsNullOrEmpty(val) ? (Guid?) null : new Guid(val); break;
						case "Name": Name = val; break;
						// Resolves the head by the Loid attribute first and, failing that, by the
						// node text as a display value. An empty or missing Loid attribute sets
						// the head to null even when the text is present.
						case "Abteilungsleiter" : Abteilungsleiter = string.IsNullOrEmpty(refLoid)
						   ? null
						   : Object.ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(refLoid))
						     ?? Object.ObjectByValue<Mitarbeiter>("Anzeige", val);
						   break;
					}					
				}
			}
			finally
			{
				this.StopQuietMode();
			}
		}

		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
			writer.WriteElement("Name", Name);
			writer.WriteElement("Abteilungsleiter", Abteilungsleiter);
		}
		#endregion

		#region DataObject conversion
		public DataObjects.Abteilung ToDataObject()
		{
			// The head is exported as its Loid, or as null when none is set.
			return new DataObjects.Abteilung
			{
				Id = this.Id,
				Loid = this.Loid,
				CreatedOn = this.CreatedOn,
				UpdatedOn = this.UpdatedOn,
				SortKey = this.SortKey,
				Name = this.Name,
				Abteilungsleiter = this.Abteilungsleiter?.Loid
			};
		}

		/// <summary>
		/// Unlike ToDataObject, this copies neither Id nor SortKey. A head Loid that matches no
		/// employee sets the head to null.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.Abteilung from)
		{
			this.Loid = from.Loid;
			this.CreatedOn = from.CreatedOn;
			this.UpdatedOn = from.UpdatedOn;
			this.Name = from.Name;
			this.Abteilungsleiter = Object.ObjectByLoid<Objects.Mitarbeiter>(from.Abteilungsleiter);
		}
		#endregion

		#region Statics
		public static readonly String TableName = "Abteilung";
		public override string EntityName => "Abteilung";
        /// <summary>
        /// The column lists match the table layout. GetColumnNamesAsString prefixes and brackets
        /// each name; for example, prefix "x" yields "x.[Id], x.[Loid], …", assuming
        /// ToCommaSeparatedString joins with commas.
        /// </summary>
        public static readonly String[] ColumnNames = new String[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Name", "Abteilungsleiter" };
        public static String GetColumnNamesAsString(String prefix) => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        public static readonly String[] AllColumnNames = new String[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Name", "Abteilungsleiter" };
        public static readonly String[] CompositionPropertyNames = new String[0];
        public static readonly String IdentifyingAttributeName = "Name";

		public static Abteilung NewObject()
		{
		    return Object.NewObject<Objects.Abteilung>(); 
		}

		/// <summary>
		/// Builds a map from display text plus technical id to database id. Objects without an id
		/// are left out. Without an inverse attribute name, all departments are included; otherwise
		/// only those whose named column equals the target object's id.
		/// </summary>
		public static IDictionary<String, Int32> KeyIdMap
		    (String? inverseAttributeName = null, object? inverseAttributeTarget = null)
        {
            Int32? id = (inverseAttributeTarget as Object)?.Id;
			return (String.IsNullOrEmpty(inverseAttributeName)
			    ? Object.AllObjects<Objects.Abteilung>()
			    : Object.ObjectsByValue<Objects.Abteilung>(inverseAttributeName, id)
			    ).Where(x => x.Id.HasValue).ToDictionary(
					x => x + " " + x.v_Id.ToTechnicalString(), 
					x => x.Id.GetValueOrDefault());
		}

		public new static IList<Objects.Abteilung> AllObjects(DatabaseSettings? settings = null)
		{
			return Object.AllObjects<Objects.Abteilung>(settings);
		}
		/// <summary>
		/// Returns at most ten rows per call, ordered by UpdatedOn and then Id. The caller-supplied
		/// joins and conditions are inserted verbatim after "1=1", so each condition must begin
		/// with its own "and". The known-up-to condition restricts the rows relative to the given
		/// timestamp and id, which makes it usable for paging through changes.
		/// </summary>
		public static IList<Objects.Abteilung> AllObjects(String? additionalJoins, String? additionalConditions, DateTime? knownUpTo, Int32? knownUpToId)
		{
			return Object.ObjectsUsingSql<Objects.Abteilung>($@"select top 10
    {Objects.Abteilung.GetColumnNamesAsString("x")} 
from 
    {Objects.Abteilung.TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {Object.GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
		}
		public new static Objects.Abteilung? ObjectById(Int32? id, DatabaseSettings? settings = null)
		{
			return Object.ObjectById<Objects.Abteilung>(id, settings);
		}

		public new static Objects.Abteilung? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
		{
			return Object.ObjectByLoid<Objects.Abteilung>(loid, settings);
		}

        public new static Objects.Abteilung OwnObject()
        {
            return Object.OwnObject<Objects.Abteilung>();
        }

		public static IList<Objects.Abteilung> ObjectsByValue(String columnName, Boolean? value)
		{
			return Object.ObjectsByValue<Objects.Abteilung>(columnName, value);
		}

		public static IList<Objects.Abteilung> ObjectsByValue(String columnName, Guid? value)
		{
			return Object.ObjectsByValue<Objects.Abteilung>(columnName, value);
		}

		public static IList<Objects.Abteilung> ObjectsByValue(String columnName, DateTime? value)
		{
			return Object.ObjectsByValue<Objects.Abteilung>(columnName, value);
		}

		public static IList<Objects.Abteilung> ObjectsByValue(String columnName, Int32? value)
		{
			return Object.ObjectsByValue<Objects.Abteilung>(columnName, value);
		}

		public new static IList<Objects.Abteilung> ObjectsByValue(String columnName, Decimal? value)
		{
			return Object.ObjectsByValue<Objects.Abteilung>(columnName, value);
		}

		public static IList<Objects.Abteilung> ObjectsByValue(String columnName, String? value)
		{
			return Object.ObjectsByValue<Objects.Abteilung>(columnName, value);
		}

		public static IList<Objects.Abteilung> ObjectsUsingSql(String sql, DatabaseSettings? settings = null)
		{
			return Object.ObjectsUsingSql<Objects.Abteilung>(sql, settings);
		}

		public static String BuildSelectStatementUsingLike(String columnName, object value)
		{
			// The value is cast with as String, so a non-string value becomes a null pattern.
			return BuildSelectStatement(typeof(Objects.Abteilung), new LikeCondition(columnName, value as String));
		}

		public static String BuildSelectStatement(String columnName, object? value)
		{
			return BuildSelectStatement(typeof(Objects.Abteilung),
			                            new EqualCondition(new EqualColumn(columnName), value));
		}
		public static String BuildSelectStatement(SqlCondition condition)
		{
			return BuildSelectStatement(typeof(Objects.Abteilung), condition, (OrderByColumn?)null, false);
		}

		public static String BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return BuildSelectStatement(typeof(Objects.Abteilung), condition, orderByColumns, null);
		}
		/// <summary>
		/// A null order column is passed on as a null list rather than as a list containing null.
		/// </summary>
		public static String BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, String? name)
		{
			return BuildSelectStatement(typeof(Objects.Abteilung), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
		}

		public static String BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return BuildSelectStatement(typeof(Objects.Abteilung), condition, orderByColumns);
		}

		public static String BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, String? tableNameInSql)
		{
			return BuildSelectStatement(typeof(Objects.Abteilung), condition, orderByColumns, tableNameInSql);
		}
		#endregion
	
	}
}
