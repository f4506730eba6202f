using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects
{
	/// <summary>Base object for entities of type 'Kunde'.</summary>
	public abstract class KundeBase : de.ixvivia.Charis.Objects.Abstract.Object
	{
		public override string DbTableName => TableName;
		/// <summary>
		/// The display text is used when set, otherwise the base representation.
		/// </summary>
		public override string ToString() => Anzeige ?? base.ToString();

		#region GetCompositionObjectsCount
		/// <summary>
		/// A fixed count of one.
		/// </summary>
		public int GetCompositionObjectsCount() => 1;
		#endregion GetCompositionObjectsCount

		#region DeepCopy
		/// <summary>Perform a deep copy of this object to another object.</summary>
		/// <param name="source">The object to copy from.</param>
		public virtual void DeepCopyFrom(Kunde source, de.ixvivia.Charis.Tools.ProgressObserver progressObserver = null)
		{
			// The observer is updated before copying and takes the source's text; a null source
			// gives an empty message.
			progressObserver?.IncrementCountAndUpdateMessage($"{source}");
			// The base copies the shared fields first, then the fields of this type are set inside
			// quiet mode.
			base.DeepCopyFrom(source);

			// Quiet mode is stopped in finally so an exception while copying does not leave the
			// object quiet.
			StartQuietMode();
			try
			{
				// A null source leaves every field of this type null rather than throwing here.
				Anzeige = source?.Anzeige;
				Debitor = source?.Debitor;
				Name = source?.Name;
				Organisation = source?.Organisation;
			}
			finally
			{
				StopQuietMode();
			}
		}
		#endregion DeepCopy

		#region DeepLoad
		/// <summary>Perform a deep load on this object.</summary>
		public override void DeepLoad()
		{
			var start = DateTime.Now;
			base.DeepLoad();

			StartQuietMode();
			try
			{
				// Each property is read and the result discarded, to force its value to load; the
				// values are not used here.
				_ = Id;
				_ = Loid;
				_ = CreatedOn;
				_ = UpdatedOn;
				_ = SortKey;

				_ = Anzeige;
				_ = Debitor;
				_ = Name;
				_ = Organisation;
			}
			finally
			{
				StopQuietMode();
			    // The duration is logged in finally, so it is recorded even when loading throws.
			    MethodBase.GetCurrentMethod()?.LogDuration(start, ToString());
			}
		}
		#endregion DeepLoad

		#region Constructor

		/// <summary>
		/// Each value object is bound to this instance under the name used as its column and XML
		/// element, so these names must stay in line with ColumnNames.
		/// </summary>
		protected KundeBase()
		{
			v_Anzeige = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Anzeige");
			v_Debitor = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Debitor");
			v_Name = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Name");
			v_Organisation = new de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<Organisation>(this, "Organisation");
		}
		#endregion Constructor

		#region Properties
		public string Anzeige
		{
			get => v_Anzeige._Value;
			set => v_Anzeige._Value = value;
		}
		public de.ixvivia.Charis.Objects.Values.StringValue v_Anzeige { get; }

		public string Debitor
		{
			get => v_Debitor._Value;
			set => v_Debitor._Value = value;
		}
		public de.ixvivia.Charis.Objects.Values.StringValue v_Debitor { get; }

		public string Name
		{
			get => v_Name._Value;
			set => v_Name._Value = value;
		}
		public de.ixvivia.Charis.Objects.Values.StringValue v_Name { get; }

		#region Kurzform
		protected string kurzform;
		public abstract string GetKurzform();
		public string Kurzform
		{
			get
			{
				// A null cache means not yet computed, so a GetKurzform that returns null is
				// called again on every read. RefreshDynamicValues clears this cache.
				if (kurzform != null)
				    return kurzform;

                kurzform = GetKurzform();
                return kurzform;
			}
		}
		#endregion Kurzform

		#region NameBearbeitbar
		protected bool? nameBearbeitbar;
		public abstract bool? GetNameBearbeitbar();
		public bool? NameBearbeitbar
		{
			get
			{
				// A null from GetNameBearbeitbar is never cached, so such results are fetched
				// again on every read.
				if (nameBearbeitbar != null)
				    return nameBearbeitbar;

                nameBearbeitbar = GetNameBearbeitbar();
                return nameBearbeitbar;
			}
		}
		#endregion NameBearbeitbar

		public Organisation Organisation
		{
			get => v_Organisation._Value;
			set {
				// The value is assigned only when it differs, so setting the same organisation
				// again does not touch the value object.
				if (!Equals(v_Organisation._Value, value))
				    v_Organisation._Value = value;
			}

		}
		public de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<Organisation> v_Organisation { get; }

		#endregion Properties


		#region Lifecycle

		public override void OnAmended()
		{
			base.OnAmended();
		}

		public override bool IsAmended()
		{
			// The object counts as changed if the base or any one of its four values is changed;
			// the first match ends the check.
			if (base.IsAmended()) return true;
			if (v_Anzeige.IsAmended()) return true;
			if (v_Debitor.IsAmended()) return true;
			if (v_Name.IsAmended()) return true;
			if (v_Organisation.IsAmended()) return true;

			return false;
		}

		public override void ReinitValues()
		{
			base.ReinitValues();
			v_Anzeige.Reinit();
			v_Debitor.Reinit();
			v_Name.Reinit();
			v_Organisation.Reinit();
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
			// Both cached derived values are cleared here so the next read recomputes them from
			// current data.
			kurzform = null;
			nameBearbeitbar = null;
		}

		#endregion Lifecycle

		#region DatabaseOperations

		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// AssignValueQuietly sets values from the database without going through the property
			// setters used for user edits.
			if (value.ContainsKey("Anzeige")) v_Anzeige.AssignValueQuietly(value["Anzeige"], "Anzeige");
			if (value.ContainsKey("Debitor")) v_Debitor.AssignValueQuietly(value["Debitor"], "Debitor");
			if (value.ContainsKey("Name")) v_Name.AssignValueQuietly(value["Name"], "Name");
			// Only keys present in the dictionary are applied; a missing column leaves the current
			// value untouched instead of clearing it.
			if (value.ContainsKey("Organisation")) v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
		}

		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			AddUpdateAssignment(assignments, "Anzeige");
			AddUpdateAssignment(assignments, "Debitor");
			AddUpdateAssignment(assignments, "Name");
			AddUpdateAssignment(assignments, "Organisation");
		}


		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			AddDbParameter(parameters, "Anzeige", Anzeige);
			AddDbParameter(parameters, "Debitor", Debitor);
			AddDbParameter(parameters, "Name", Name);
			// The organisation is stored by its Id, not by the object, matching the
			// ReferenceByIdValue that holds it.
			AddDbParameter(parameters, "Organisation", v_Organisation.Id);
		}

		#endregion DatabaseOperations

		#region XmlOperations
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);

			StartQuietMode();
			try
			{
				foreach (XmlNode part in node.ChildNodes)
				{
					var innerText = part.InnerText;
					var foreignLoidText = part.Attributes?["Loid"]?.Value;

					switch (part.Name)
					{
						case "Loid":
							// An empty Loid element keeps the current Loid, but the database
							// update below runs anyway.
							if (!string.IsNullOrEmpty(innerText))
							    Loid = new Guid(innerText);


							// The row is written as soon as the Loid element is read, so elements
							// that come after it are applied to an object that already has a
							// stored row, still in quiet mode.
							UpdateObjectInDatabase();
							break;


						case "Anzeige":
							Anzeige = innerText;;
							break;

						case "Debitor":
							Debitor = innerText;;
							break;

						case "Name":
							Name = innerText;;
							break;

						case "Organisation":
							// An empty or missing Loid attribute clears the reference even if the
							// element has text. With a Loid, lookup by Loid comes first and the
							// display text is the fallback; a malformed Loid makes Guid.Parse
							// throw.
							Organisation = string.IsNullOrEmpty(foreignLoidText) ? null : ObjectByValue<Organisation>("Loid", Guid.Parse(foreignLoidText)) ?? ObjectByValue<Organisation>("Anzeige", innerText);
							break;
					}
				}
			}
			finally
			{
				StopQuietMode();
			}
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			base.WriteXml(writer);

			writer.WriteElement("Anzeige", Anzeige);

			writer.WriteElement("Debitor", Debitor);

			writer.WriteElement("Name", Name);

			// Reading Kurzform fills its cache if it is empty, so writing XML can call the
			// abstract GetKurzform.
			writer.WriteElement("Kurzform", Kurzform);

			writer.WriteElement("NameBearbeitbar", NameBearbeitbar);

			// Kurzform and NameBearbeitbar are written here although UpdateFromXml never reads
			// them back, so they go out as derived output only.
			writer.WriteElement("Organisation", Organisation);}
		#endregion XmlOperations

		/// <summary>
		/// The organisation is exported as its Loid, which is null when no organisation is set.
		/// Kurzform and NameBearbeitbar are computed at this point and may call the abstract
		/// getters.
		/// </summary>
		public DataObjects.Kunde ToDataObject() => new DataObjects.Kunde() {
			Id = Id,
			Loid = Loid,
			CreatedOn = CreatedOn,
			UpdatedOn = UpdatedOn,
			SortKey = SortKey,
            Anzeige = Anzeige,
            Debitor = Debitor,
            Name = Name,
            Kurzform = Kurzform,
            NameBearbeitbar = NameBearbeitbar,
            Organisation = Organisation?.Loid,
		};

		public void UpdateFromDataObject(DataObjects.Kunde from)
		{
			// Id and SortKey are not taken over from the data object, only Loid, the two
			// timestamps and the fields of this type.
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Anzeige = from.Anzeige;
			Debitor = from.Debitor;
			Name = from.Name;
			// The organisation is looked up again by its Loid; a Loid that matches no row leaves
			// the reference as whatever the lookup returns.
			Organisation = ObjectByLoid<Organisation>(from.Organisation);
		}




		public override string EntityName => "Kunde";

		#region StaticFunctions
		/// <summary>SQL table name for entities of type 'Kunde'.</summary>
		public static readonly string TableName = "Kunde";

		/// <summary>The column names of the columns of this entity that need to be persisted.</summary>
		public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Debitor", "Name", "Organisation" };

		/// <summary>The column names of all columns of this entity.</summary>
		public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Debitor", "Name", "Organisation" };

		/// <summary>Comma separated list of column names of the columns of the entity for a select statement.</summary>
		/// <param name="prefix">name to prefix columns with. Usually an alias for the sql table</param>
		/// <returns>comma separated list of column names</returns>
		public static string GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();

		/// <summary>The column names of the composition properties of this entity.</summary>
		public static readonly string[] CompositionPropertyNames = { };

		/// <summary>The name of the attribute which identifies most accurately the type in the view.</summary>
		public static readonly string IdentifyingAttributeName = "Anzeige";

		/// <summary>Create a new Kunde</summary>
		/// <returns>The new object.</returns>
		public static Kunde NewObject() => NewObject<Kunde>();

		/// <summary>Get map Id -> name for all entries.</summary>
		/// <param name="inverseAttributeName">attibute to restrict entries.</param>
        /// <param name="inverseAttributeTarget">value to restrict entries to. Only entries with this value in this attribute will be loaded.</param>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
		    // A target that is not a persistent object, or has no Id, gives a null filter value.
		    var inverseAttributeTargetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;

			// Objects whose Id is null are dropped so the value selector's fallback to 0 never
			// applies. Keys combine the display text with the technical Id, so two customers with
			// the same display text still get distinct keys; a duplicate key would still make
			// ToDictionary throw.
			return (from x in (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId)) where x.Id != null select x)
				.ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
		}

		/// <summary>Find all Kunde</summary>
        /// <param name="settings">Settings to use. Use null for default settings.</param>
		/// <returns>The objects.</returns>
		public static IList<Kunde> AllObjects(de.ixvivia.Charis.Conf.DatabaseSettings settings = null) => AllObjects<Kunde>(settings);

		/// <summary>Find up to ten Kunde changed after a known point.</summary>
		/// <returns>The objects.</returns>
		public static IList<Kunde> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) => ObjectsUsingSql<Kunde>($@"select top 10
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

		/// <summary>Find a specific Kunde</summary>
		/// <param name="id">The id of the object to find in the database.</param>
        /// <param name="settings">Settings to use. Use null for default settings.</param>
		/// <returns>The object.</returns>
		public static Kunde ObjectById(int? id, de.ixvivia.Charis.Conf.DatabaseSettings settings = null) => ObjectById<Kunde>(id, settings);

        /// <summary>Find a specific Kunde.</summary>
        /// <param name="loid">The LOID of the object to find in the database.</param>
        /// <param name="settings">Settings to use. Use null for default settings.</param>
		/// <returns>The object.</returns>
		public static Kunde ObjectByLoid(Guid? loid, de.ixvivia.Charis.Conf.DatabaseSettings settings = null) => ObjectByLoid<Kunde>(loid, settings);

		/// <summary>Find Kunde which related to the current user.</summary>
		/// <returns>The objects.</returns>
		public static Kunde OwnObject() => OwnObject<Kunde>(null);

		/// <summary>Find Kunde which have a certain value in a specific column.</summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="value">Value which the column must have to be returned.</param>
		/// <remarks>The attribute name must be the one used in Parameter.xml. As table qualifier x as alias is used.</remarks>
		/// <returns>The objects.</returns>
		public static IList<Kunde> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<Kunde>(columnName, value);

		/// <summary>Find Kunde which have a certain value in a specific column.</summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="value">Value which the column must have to be returned.</param>
		/// <remarks>The attribute name must be the one used in Parameter.xml. As table qualifier x as alias is used.</remarks>
		/// <returns>The objects.</returns>
		public static IList<Kunde> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<Kunde>(columnName, value);

		/// <summary>Find Kunde which have a certain value in a specific column.</summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="value">Value which the column must have to be returned.</param>
		/// <remarks>The attribute name must be the one used in Parameter.xml. As table qualifier x as alias is used.</remarks>
		/// <returns>The objects.</returns>
		public static IList<Kunde> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<Kunde>(columnName, value);

		/// <summary>Find Kunde which have a certain value in a specific column.</summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="value">Value which the column must have to be returned.</param>
		/// <remarks>The attribute name must be the one used in Parameter.xml. As table qualifier x as alias is used.</remarks>
		/// <returns>The objects.</returns>
		public static IList<Kunde> ObjectsByValue(string columnName, int? value) => ObjectsByValue<Kunde>(columnName, value);

		/// <summary>Find Kunde which have a certain value in a specific column.</summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="value">Value which the column must have to be returned.</param>
		/// <remarks>The attribute name must be the one used in Parameter.xml. As table qualifier x as alias is used.</remarks>
		/// <returns>The objects.</returns>
		public static IList<Kunde> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<Kunde>(columnName, value);

		/// <summary>Find Kunde which have a certain value in a specific column.</summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="value">Value which the column must have to be returned.</param>
		/// <remarks>The attribute name must be the one used in Parameter.xml. As table qualifier x as alias is used.</remarks>
		/// <returns>The objects.</returns>
		public static IList<Kunde> ObjectsByValue(string columnName, string value) => ObjectsByValue<Kunde>(columnName, value);

        /// <summary>Find Kunde which conform to a given SQL statement.</summary>
        /// <param name="sql">The SQL statement to add after the 'Where' keyword. Aliases are qualified with 'x'.</param>
        /// <param name="settings">Settings to use. Use null for default settings.</param>
		/// <remarks>The attribute name must be the one used in Parameter.xml. As table qualifier x as alias is used.</remarks>
		/// <returns>The list of objects.</returns>
		public static IList<Kunde> ObjectsUsingSql(string sql, de.ixvivia.Charis.Conf.DatabaseSettings settings = null) => ObjectsUsingSql<Kunde>(sql, settings);

		/// <summary>Create a select statemnet to use a like comparison for the object matching.</summary>
		/// <param name="columnName">attribute to match.</param>
		/// <param name="value">Value to search form. Can contain * as wildcards.</param>
		/// <returns>The SQL statement.</returns>
		public static string BuildSelectStatementUsingLike(string columnName, object value) => BuildSelectStatement(typeof(Kunde), new de.ixvivia.Charis.Objects.SqlHelper.LikeCondition(columnName, value as string));

		/// <summary>Create a select statemnet matching a certain value.</summary>
		/// <param name="columnName">attribute to match.</param>
		/// <param name="value">Value to search form.</param>
		/// <returns>The SQL statement.</returns>
		public static string BuildSelectStatement(string columnName, object value) => BuildSelectStatement(typeof(Kunde), new de.ixvivia.Charis.Objects.SqlHelper.EqualCondition(new de.ixvivia.Charis.Objects.SqlHelper.EqualColumn(columnName), value));

		/// <summary>Create a select statemnet object condition.</summary>
		/// <param name="condition">The object condition to use.</param>
		/// <returns>The SQL statement.</returns>
		public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition) => BuildSelectStatement(typeof(Kunde), condition);

		/// <summary>Create a select statemnet using an object condition and order by columns.</summary>
		/// <param name="condition">condition to use for filtering.</param>
		/// <param name="orderByColumns">order by columns to use.</param>
		/// <returns>The SQL statement.</returns>
		public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn orderByColumns) => BuildSelectStatement(typeof(Kunde), condition, orderByColumns, (string)null);

		/// <summary>Create a select statemnet using an object condition and order by columns.</summary>
		/// <param name="condition">condition to use for filtering.</param>
		/// <param name="orderByColumns">order by columns to use.</param>
		/// <param name="name">name to enable reuse.</param>
		/// <returns>The SQL statement.</returns>
		public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn orderByColumns, string name) => BuildSelectStatement(typeof(Kunde), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);

		/// <summary>Create a select statemnet using an object condition and order by columns.</summary>
		/// <param name="condition">condition to use for filtering.</param>
		/// <param name="orderByColumns">order by columns to use.</param>
		/// <returns>The SQL statement.</returns>
		public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, IList<de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn> orderByColumns) => BuildSelectStatement(typeof(Kunde), condition, orderByColumns, (string)null);

		/// <summary>Create a select statemnet using an object condition and order by columns.</summary>
		/// <param name="condition">condition to use for filtering.</param>
		/// <param name="orderByColumns">order by columns to use.</param>
		/// <param name="tableNameInSql">name to enable reuse.</param>
		/// <returns>The SQL statement.</returns>
		public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, IList<de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn> orderByColumns, string tableNameInSql) => BuildSelectStatement(typeof(Kunde), condition, orderByColumns, tableNameInSql);



		#endregion StaticFunctions
	}
}
