using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using Diagnostics = System.Diagnostics;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.ChangeReflection;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.Settings;
using de.ixvivia.Charis.Objects.ValueRestrictionConfiguration;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.UserAccessControl;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Exceptions;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
	/// <summary>
	/// Organisation
	/// </summary>
	/// <remarks>
	///  This is a generated base class of <see cref="Organisation" />.
	///  Please use that class whenever you refer to <see cref="Organisation" />.
	/// </remarks>
	public abstract class OrganisationBase : Object
	{
		/// <summary>
		/// The name of the table <see cref="Organisation" /> reflects.
		/// </summary>
		public static readonly string TableName = "Organisation";

		/// <summary>
		/// All columns of the table <see cref="Organisation" />.
		/// </summary>
		public static readonly string[] ColumnNames = new[] {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Kurzform", "Name", "Kunde", "AbweichenderStundensatzInEUR"};

		/// <summary>
		/// All columns of the table <see cref="Organisation" />.
		/// </summary>
		public static readonly string[] AllColumnNames = new[] {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Kurzform", "Name", "Kunde", "AbweichenderStundensatzInEUR"};

		/// <summary>
		/// All Compositions of the class <see cref="Organisation" />.
		/// </summary>
		public static readonly string[] CompositionPropertyNames = new string[] {};

		/// <summary>
		/// The Attribute by its value of which this class is identified.
		/// </summary>
		/// <remarks>Is either Anzeige attribute or inherited one.</remarks>
		public static readonly string IdentifyingAttributeName = "Anzeige";

		/// <seealso cref="EffektiverStundensatzInEUR" />
		protected decimal? effektiverStundensatzInEUR;

		/// <summary>
		/// Gets <see cref="EffektiverStundensatzInEUR"/>.
		/// </summary>
		/// <returns>The value of dynamic value <see cref="EffektiverStundensatzInEUR" />.</returns>
		public abstract decimal? GetEffektiverStundensatzInEUR();

		/// <summary>
		/// Gets the name of the database table this <see cref="Object" /> reflects. 
		/// </summary>
		/// <value>Overrides to a meaningful value.</value>
		public override string DbTableName
		{
			get
			{
				return "Organisation";
			}
		}

		/// <summary>
		/// Determines either the value of attribute <see cref="Anzeige" /> or the default output of the class name.
		/// </summary>
		public override string ToString()
		{
			// Falls back to the base text form only when Anzeige is null; an empty Anzeige is
			// returned as is.
			if (Anzeige != null)
			{
				return Anzeige.ToString();
			}

			return base.ToString();
		}

		/// <summary>
		/// Provides the number of objects upon parent objects.
		/// Includes the instance <see cref="Organisation" /> itself.
		/// </summary>
		/// <returns>The number of objects.</returns>
		public int GetCompositionObjectsCount()
		{
			// There are no compositions, so the count is always one for the instance itself.
			var total = 1; // because of instance itself (that not owned by anything)

			return total;
		}

		/// <summary>
		/// Assigns all user data values except read-only ones from value.
		/// Also assigns all compositions (deep copy).
		/// 
		/// Warning: this may remove objects from compositions!
		/// </summary>
		/// <param name="source">The organisation to assign all values from.</param>
		/// <param name="progressObserver">Handler to observe the progress.</param>
		/// <remarks>Is usually overridden by manually added code.</remarks>
		public virtual void DeepCopyFrom(Organisation source, ProgressObserver progressObserver = null)
		{
			// The progress message uses the source's text form, which is its Anzeige when set; a
			// null source passes null.
			if (progressObserver != null) progressObserver.IncrementCountAndUpdateMessage(source?.ToString());

			// The base copy runs before quiet mode starts, so only the assignments below are made
			// quietly.
			base.DeepCopyFrom(source);

			StartQuietMode();

			try
			{
				// Anzeige
				Anzeige = source?.Anzeige;

				// Kurzform
				Kurzform = source?.Kurzform;

				// Name
				Name = source?.Name;

				// Kunde
				Kunde = source?.Kunde;

				// AbweichenderStundensatzInEUR
				AbweichenderStundensatzInEUR = source?.AbweichenderStundensatzInEUR;
			}
			finally
			{
				StopQuietMode();
			}
		}

		/// <summary>
		/// Provokes all lazy values to be loaded.
		/// 
		/// Might be a heavy-weight operation depending on the concrete case.
		/// Please be aware of what you are doing when calling this method!
		/// </summary>
		/// <seealso cref="Object.DeepLoad()" />
		public override void DeepLoad()
		{
			var startedAt = DateTime.Now;

			base.DeepLoad();

			StartQuietMode();

			try
			{
				// Each property is read and discarded only to force lazy values to load; quiet
				// mode is held around the reads.
				_ = this.Id;
				_ = this.Loid;
				_ = this.CreatedOn;
				_ = this.UpdatedOn;
				_ = this.SortKey;

				_ = this.Anzeige;
				_ = this.Kurzform;
				_ = this.Name;
				_ = this.Kunde;
				_ = this.AbweichenderStundensatzInEUR;
			}
			finally
			{
				StopQuietMode();
				// The duration is logged in the finally block so it is recorded even when loading
				// one of the values throws.
				var method = System.Reflection.MethodBase.GetCurrentMethod();
				if (method != null) Log.LogDuration(method, startedAt, this.ToString());
			}
		}

        #region Values

		/// <summary>
		/// Constructs this class.
		/// </summary>
		protected OrganisationBase()
		{
			// Attributes
			v_Anzeige = new StringValue(this, "Anzeige");
			v_Kurzform = new StringValue(this, "Kurzform");
			v_Name = new StringValue(this, "Name");
			v_Kunde = new ReferenceByIdValue<Kunde>(this, "Kunde", false);
			v_AbweichenderStundensatzInEUR = new RealValue(this, "AbweichenderStundensatzInEUR");
		}

		#region Attribute Anzeige

		/// <summary>
		/// Gets or sets the value of attribute Anzeige.
		/// </summary>
		public string Anzeige
		{
			get
			{
				return v_Anzeige._Value;
			}
			set
			{
				v_Anzeige._Value = value;
			}
		}

		/// <summary>
		/// Gets the Value holder of Anzeige; used for additional operations.
		/// </summary>
		public StringValue v_Anzeige { get; }

		#endregion

		#region Attribute Kurzform

		/// <summary>
		/// Gets or sets the value of attribute Kurzform.
		/// </summary>
		public string Kurzform
		{
			get
			{
				return v_Kurzform._Value;
			}
			set
			{
				v_Kurzform._Value = value;
			}
		}

		/// <summary>
		/// Gets the Value holder of Kurzform; used for additional operations.
		/// </summary>
		public StringValue v_Kurzform { get; }

		#endregion

		#region Attribute Name

		/// <summary>
		/// Gets or sets the value of attribute Name.
		/// </summary>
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

		/// <summary>
		/// Gets the Value holder of Name; used for additional operations.
		/// </summary>
		public StringValue v_Name { get; }

		#endregion

		#region Attribute Kunde

		/// <summary>
		/// Gets or sets the value of attribute Kunde.
		/// </summary>
		public Kunde Kunde
		{
			get
			{
				return v_Kunde._Value;
			}
			set
			{
				// The assignment is skipped when the same Kunde is set again, so re-assigning an
				// unchanged reference does not go through the value holder.
				if (! Equals(v_Kunde._Value, value)) v_Kunde._Value = value;
			}
		}

		/// <summary>
		/// Gets the Value holder of Kunde; used for additional operations.
		/// </summary>
		public ReferenceByIdValue<Kunde> v_Kunde { get; }

		#endregion

		#region Attribute AbweichenderStundensatzInEUR

		/// <summary>
		/// Gets or sets the value of attribute AbweichenderStundensatzInEUR.
		/// </summary>
		public decimal? AbweichenderStundensatzInEUR
		{
			get
			{
				return v_AbweichenderStundensatzInEUR._Value;
			}
			set
			{
				v_AbweichenderStundensatzInEUR._Value = value;
			}
		}

		/// <summary>
		/// Gets the Value holder of AbweichenderStundensatzInEUR; used for additional operations.
		/// </summary>
		public RealValue v_AbweichenderStundensatzInEUR { get; }

		#endregion

        #region Dynamic Value EffektiverStundensatzInEUR

		/// <summary>
		/// Gets the value of dynamic value EffektiverStundensatzInEUR.
		/// </summary>
		public decimal? EffektiverStundensatzInEUR
		{
			get
			{
				// Only a non-null result is cached, so when GetEffektiverStundensatzInEUR returns
				// null it is called again on every read instead of once.
				if (effektiverStundensatzInEUR.HasValue) return effektiverStundensatzInEUR;

				effektiverStundensatzInEUR = GetEffektiverStundensatzInEUR();
				
				return effektiverStundensatzInEUR;
			}
		}

		#endregion

		#endregion



		/// <summary>
		/// Handles the amended state.
		/// </summary>
		public override void OnAmended()
		{

			base.OnAmended();
			
		}

		/// <summary>
		/// Determines if any of the Values is amended.
		/// </summary>
		/// <returns>True if amended, false otherwiese.</returns>
		public override bool IsAmended()
		{
			// Any amended attribute, or an amended base value, marks the whole object as amended.
			if (base.IsAmended())
			{
				return true;
			}

			if (v_Anzeige.IsAmended())
			{
				return true;
			}
			if (v_Kurzform.IsAmended())
			{
				return true;
			}
			if (v_Name.IsAmended())
			{
				return true;
			}
			if (v_Kunde.IsAmended())
			{
				return true;
			}
			if (v_AbweichenderStundensatzInEUR.IsAmended())
			{
				return true;
			}
			

			return false;
		}

		/// <summary>
		/// Reinitializes all values.
		/// </summary>
		public override void ReinitValues()
		{
			base.ReinitValues();

			v_Anzeige.Reinit();
			v_Kurzform.Reinit();
			v_Name.Reinit();
			v_Kunde.Reinit();
			v_AbweichenderStundensatzInEUR.Reinit();
			
		}

		/// <summary>
		/// Resets all transient Values (derived ones and single-object-compositions).
		/// </summary>
		public override void ResetTransientValues()
		{
			base.ResetTransientValues();
						
		}

		/// <summary>
		/// Writes all single-value compositions (those that reference their owner with a column in their table).
		/// </summary>
		protected override void WriteSingleValueCompositions()
		{
			
			base.WriteSingleValueCompositions();
		}

        /// <summary>
        /// Deletes all compositions from database.
        /// </summary>
		protected override void DeleteCompositions()
		{
			
			base.DeleteCompositions();
		}

		/// <summary>
		/// Provokes all dynamic values to refresh their state (value still has the ability to retain the old one).
		/// </summary>
		protected override void RefreshDynamicValues()
		{
			base.RefreshDynamicValues();

            // Clearing the cached rate forces the next read of EffektiverStundensatzInEUR to
            // recompute it from the current values.
            effektiverStundensatzInEUR = null;
		}

		/// <summary>
		/// Assigns provided dictionary of values to local ones (generally used because of DB read access).
		/// </summary>
		/// <param name="value">The dictionary (DB column name + value).</param>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			
			// Columns missing from the dictionary leave the current value untouched, so a partial
			// row only updates the columns it contains.
			if (value.ContainsKey("Anzeige"))
			{
				v_Anzeige.AssignValueQuietly(value["Anzeige"], "Anzeige");
			}
			if (value.ContainsKey("Kurzform"))
			{
				v_Kurzform.AssignValueQuietly(value["Kurzform"], "Kurzform");
			}
			if (value.ContainsKey("Name"))
			{
				v_Name.AssignValueQuietly(value["Name"], "Name");
			}
			if (value.ContainsKey("Kunde"))
			{
				v_Kunde.AssignValueQuietly(value["Kunde"], "Kunde");
			}
			if (value.ContainsKey("AbweichenderStundensatzInEUR"))
			{
				v_AbweichenderStundensatzInEUR.AssignValueQuietly(value["AbweichenderStundensatzInEUR"], "AbweichenderStundensatzInEUR");
			}
			
		}

		/// <summary>
		/// Adds assignments for particular columns in an SQL update statement to provided list.
		/// </summary>
		/// <param name="assignments">Die Liste die eine Auflistung der SQL-Zuweisungen erhält.</param>
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);

			AddUpdateAssignment(assignments, "Anzeige");
			AddUpdateAssignment(assignments, "Kurzform");
			AddUpdateAssignment(assignments, "Name");
			AddUpdateAssignment(assignments, "Kunde");
			AddUpdateAssignment(assignments, "AbweichenderStundensatzInEUR");
			
		}

		/// <summary>
		/// Adds all columns as parameters to a passed collection.
		/// </summary>
		/// <param name="parameters">Die Liste der SQL-Parameter.</param>
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			
			AddDbParameter(parameters, "Anzeige", this.Anzeige);
			AddDbParameter(parameters, "Kurzform", this.Kurzform);
			AddDbParameter(parameters, "Name", this.Name);
			// The reference is stored through its Id column rather than the Kunde object; a null
			// reference passes the holder's Id as the parameter value.
			AddDbParameter(parameters, "Kunde", v_Kunde.Id);
			AddDbParameter(parameters, "AbweichenderStundensatzInEUR", this.AbweichenderStundensatzInEUR);
		}

		/// <summary>
		/// Updates this instance from values indicated by argument.
		/// </summary>
		/// <param name="node">The xml node to read all value from.</param>
		/// <remarks>This is used while XML de-serialization.</remarks>
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);

			StartQuietMode();

			try
			{
				foreach (XmlNode n in node.ChildNodes)
				{
					var value = n.InnerText;
					var value2 = n.Attributes?["Loid"]?.Value;

					switch (n.Name)
					{
						case "Loid":
							// An empty or missing Loid text yields a null Loid; non-empty text
							// that is not a valid GUID makes the Guid constructor throw, which
							// leaves this loop and still ends quiet mode in the finally block.
							Loid = !string.IsNullOrEmpty(value) ? new Guid(value) : (Guid?)null;
							// The database update runs as soon as the Loid element is met, so only
							// values assigned by earlier elements of the same node are part of it;
							// elements after Loid are applied to the instance only.
							UpdateObjectInDatabase();
					        break;
					    case "Anzeige":
							Anzeige = value;
					        break;
					    case "Kurzform":
							Kurzform = value;
					        break;
					    case "Name":
							Name = value;
					        break;
					    case "Kunde":
							// The Kunde element is resolved by its Loid attribute first and by its
							// inner text as Anzeige only if no Kunde has that Loid; without a Loid
							// attribute the reference is cleared to null even when the element has
							// text.
							Kunde = !string.IsNullOrEmpty(value2) ? (ObjectByValue<Kunde>("Loid", Guid.Parse(value2)) ?? ObjectByValue<Kunde>("Anzeige", value)) : null;
							break;
					    case "AbweichenderStundensatzInEUR":
							// Parsed with the invariant culture so "12.50" reads as 12.50
							// regardless of the machine's locale; an empty element clears the rate
							// to null, and text that is not a number throws.
							AbweichenderStundensatzInEUR = !string.IsNullOrEmpty(value) ? (decimal?)decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : null;
							break;
						default:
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
		/// Writes this instance to an XML serialization writer or reader.
		/// </summary>
		/// <param name="writer">Die XML-Schreiberinstanz.</param>
		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);

			writer.WriteElement("Anzeige", this.Anzeige);
			writer.WriteElement("Kurzform", this.Kurzform);
			writer.WriteElement("Name", this.Name);
			writer.WriteElement("Kunde", this.Kunde);
			writer.WriteElement("AbweichenderStundensatzInEUR", this.AbweichenderStundensatzInEUR);
			// The effective rate is written for output only; UpdateFromXml has no case for this
			// element, so it is ignored when read back.
			writer.WriteElement("EffektiverStundensatzInEUR", this.EffektiverStundensatzInEUR);
		}

		/// <summary>
		/// Returns a plain data object of this instance.
		/// </summary>
		/// <returns>A data object.</returns>
		public DataObjects.Organisation ToDataObject()
		{
			return new DataObjects.Organisation
			{
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				
				Anzeige = this.Anzeige,
				Kurzform = this.Kurzform,
				Name = this.Name,
				Kunde = this.Kunde?.Loid,
				AbweichenderStundensatzInEUR = this.AbweichenderStundensatzInEUR,
				EffektiverStundensatzInEUR = this.EffektiverStundensatzInEUR,
			};
		}

		/// <summary>
		/// Updates this object from a data object (reverse of ToDataObject).
		/// </summary>
		/// <param name="from">The data object to update from.</param>
		public void UpdateFromDataObject(DataObjects.Organisation from)
		{
			// Id and SortKey are not taken from the data object, so this instance keeps its own
			// primary key and sort position.
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			this.Anzeige = from.Anzeige;
			this.Kurzform = from.Kurzform;
			this.Name = from.Name;
			// The data object carries the Kunde as a Loid, so it is looked up here; a Loid with no
			// matching Kunde leaves the reference null.
			this.Kunde = ObjectByLoid<Kunde>(from.Kunde);
			this.AbweichenderStundensatzInEUR = from.AbweichenderStundensatzInEUR;
		}
		/// <summary>
		/// Gets the name of the entity this instance refers to.
		/// </summary>
		/// <value>See base.</value>
		public override string EntityName
		{
			get
			{
				return "Organisation";
			}
		}

		/// <summary>
		/// Determines all columns of this class' table separated by a comma.
		/// </summary>
		/// <param name="prefix">An optional prefix written in front of each column.</param>
		/// <returns>An SQL string.</returns>
		public static string GetColumnNamesAsString(string prefix)
		{
			// With prefix "x" this yields x.[Id], x.[Loid], and so on for every column, comma
			// separated.
			return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}

		#region Static Query Methods

		/// <summary>
		/// Creates a new instance of Organisation.
		/// </summary>
		/// <returns>Organisation, disassociated from the datasource.</returns>
		public static Organisation NewObject()
		{
			return NewObject<Organisation>();
		}

		/// <summary>
		/// Provokes all objects in table to be loaded and also returns them.
		/// </summary>
		/// <param name="inverseAttributeName">The name of an inverse attribute to query against instead of all objects.</param>
		/// <param name="inverseAttributeTarget">The value of the inverse attribute to query against instead of all objects.</param>
		/// <returns>A dictionary containing all objects of table having a valid ID mapped to their identifiers.</returns>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// A target that is not an Object yields a null Id, which is then used as the value to
			// match.
			var iato_ = (inverseAttributeTarget as Object)?.Id;

			// Rows without an Id are skipped; the key combines the text form with the technical Id
			// so that equal Anzeige values stay distinct, and a null attribute name returns all
			// objects.
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Organisation>() : ObjectsByValue<Organisation>(inverseAttributeName, iato_)).Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
		}

		/// <summary>
		/// Returns all objects.
		/// </summary>
		/// <param name="settings">The database to load all instances of this class from.</param>
		/// <returns>List of all.</returns>
		public static IList<Organisation> AllObjects(DatabaseSettings settings = null)
		{
			return AllObjects<Organisation>(settings);
		}
		
		/// <summary>
		/// Returns all known objects for the purpose of caching with meaning of a limit.
		/// </summary>
		/// <param name="additionalJoins">Additional join clauses.</param>
		/// <param name="additionalConditions">Additional where clauses.</param>
		/// <param name="knownUpTo">cut-off-time.</param>
		/// <param name="knownUpToId">cut-off-id.</param>
		/// <returns>List of all.</returns>
		public static IList<Organisation> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most ten rows per call, ordered by UpdatedOn and then Id so that the
			// known-up-to condition can page through the table in a stable order.
			return ObjectsUsingSql<Organisation>($@"select top 10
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
		/// Gets an object by ID, i.e. primary key.
		/// </summary>
		/// <param name="id">The value of the primary key of the object to acquire.</param>
		/// <param name="settings">The database to load this instance of the class from.</param>
		/// <returns>Null if not found.</returns>
		public static Organisation ObjectById(int? id, DatabaseSettings settings = null)
		{
			return ObjectById<Organisation>(id, settings);
		}

		/// <summary>
		/// Returns an object by its GUID.
		/// </summary>
		/// <param name="loid">The value of Loid of the object to acquire.</param>
		/// <param name="settings">The database to load this instance of the class from.</param>
		/// <returns>Null if not found.</returns>
		public static Organisation ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
		{
			return ObjectByLoid<Organisation>(loid, settings);
		}
		
		/// <summary>
		/// Gets an instance representing the own organisation.
		/// </summary>
		/// <returns>The own object.</returns>
		public static Organisation OwnObject()
		{
			return OwnObject<Organisation>();
		}

		/// <summary>
		/// Returns a list of Organisations that match the value indicated by arguments.
		/// </summary>
		/// <param name="columnName">The database column name without the table name.</param>
		/// <param name="value">The value that is used for equaling.</param>
		/// <returns>List of matched ones.</returns>
		public static IList<Organisation> ObjectsByValue(string columnName, bool? value)
		{
			return ObjectsByValue<Organisation>(columnName, value);
		}

		/// <summary>
		/// Returns a list of Organisations that match the value indicated by arguments.
		/// </summary>
		/// <param name="columnName">The database column name without the table name.</param>
		/// <param name="value">The value that is used for equaling.</param>
		/// <returns>List of matched ones.</returns>
		public static IList<Organisation> ObjectsByValue(string columnName, Guid? value)
		{
			return ObjectsByValue<Organisation>(columnName, value);
		}

		/// <summary>
		/// Returns a list of Organisations that match the value indicated by arguments.
		/// </summary>
		/// <param name="columnName">The database column name without the table name.</param>
		/// <param name="value">The value that is used for equaling.</param>
		/// <returns>List of matched ones.</returns>
		public static IList<Organisation> ObjectsByValue(string columnName, DateTime? value)
		{
			return ObjectsByValue<Organisation>(columnName, value);
		}

		/// <summary>
		/// Returns a list of Organisations that match the value indicated by arguments.
		/// </summary>
		/// <param name="columnName">The database column name without the table name.</param>
		/// <param name="value">The value that is used for equaling.</param>
		/// <returns>List of matched ones.</returns>
		public static IList<Organisation> ObjectsByValue(string columnName, int? value)
		{
			return ObjectsByValue<Organisation>(columnName, value);
		}

		/// <summary>
		/// Returns a list of Organisations that match the value indicated by arguments.
		/// </summary>
		/// <param name="columnName">The database column name without the table name.</param>
		/// <param name="value">The value that is used for equaling.</param>
		/// <returns>List of matched ones.</returns>
		public static IList<Organisation> ObjectsByValue(string columnName, decimal? value)
		{
			return ObjectsByValue<Organisation>(columnName, value);
		}

		/// <summary>
		/// Returns a list of Organisations that match the value indicated by arguments.
		/// </summary>
		/// <param name="columnName">The database column name without the table name.</param>
		/// <param name="value">The value that is used for equaling.</param>
		/// <returns>List of matched ones.</returns>
		public static IList<Organisation> ObjectsByValue(string columnName, string value)
		{
			return ObjectsByValue<Organisation>(columnName, value);
		}

		/// <summary>
		/// Returns a list of Organisations according to a where clause.
		/// </summary> 
		/// <param name="sql">The SQL.</param>
		/// <param name="settings">The database to load this instance of the class from.</param>
		/// <returns>A list of objects.</returns>
		public static IList<Organisation> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
		{
			return ObjectsUsingSql<Organisation>(sql, settings);
		}

		/// <summary>
		/// Creates a SQL-Expression to select Objects of Type by using the like condition.
		/// </summary>
		/// <param name="columnName">Der Zielspaltenname.</param>
		/// <param name="value">Der Wert des Spaltenvergleichs.</param>
		/// <returns>Die SQL-Expression als String.</returns>
		public static string BuildSelectStatementUsingLike(string columnName, object value)
		{
			return BuildSelectStatement(typeof (Organisation), new LikeCondition(columnName, value as string));
		}

		/// <summary>
		/// Erzeugt einen SQL-Select-Ausdruck für eine Liste von Elementen, gebildet aus der Verknüpfung per Gleichheit<br />
		/// einer einzigen Spalte und eines Wertes, als String.
		/// </summary>
		/// <param name="columnName">Die Zielspalte.</param>
		/// <param name="value">Der Vergleichswert.</param>
		/// <returns>Die SQL-Expression als String.</returns>
		public static string BuildSelectStatement(string columnName, object value)
		{
			return BuildSelectStatement(typeof (Organisation), new EqualCondition(new EqualColumn(columnName), value));
		}

		/// <summary>
		/// Builds a SQL statement for this Type or its respective Relation.
		/// </summary>
		/// <param name="condition">Die Spaltenbedingung.</param>
		/// <returns>An SQL statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition)
		{
			return BuildSelectStatement(typeof (Organisation), condition, (OrderByColumn) null);
		}

		/// <summary>
		/// Builds a SQL statement for this Type or its respective Relation.
		/// </summary>
		/// <param name="condition">Die Spaltenbedingung.</param>
		/// <param name="orderByColumns">Die Liste der Sortierschlüssel.</param>
		/// <returns>An SQL statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return BuildSelectStatement(typeof (Organisation), condition, orderByColumns, null);
		}

		/// <summary>
		/// Builds a SQL statement for this Type or its respective Relation.
		/// </summary>
		/// <param name="condition">Die Spaltenbedingung.</param>
		/// <param name="orderByColumns">Die Liste der Sortierschlüssel.</param>
		/// <param name="name">Der Name der Elemente (Klassenname).</param>
		/// <returns>An SQL statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
		{
			// A single order column is wrapped in a one-element array; null is passed on as no
			// ordering.
			return BuildSelectStatement(typeof (Organisation), condition, orderByColumns == null ? null : new[] {orderByColumns}, name);
		}

		/// <summary>
		/// Builds a SQL statement for this Type or its respective Relation.
		/// </summary>
		/// <param name="condition">Die Spaltenbedingung.</param>
		/// <param name="orderByColumns">Die Liste der Sortierschlüssel.</param>
		/// <returns>An SQL statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return BuildSelectStatement(typeof (Organisation), condition, orderByColumns, null);
		}

		/// <summary>
		/// Builds a SQL statement for this Type or its respective Relation.
		/// </summary>
		/// <param name="condition">Die Spaltenbedingung.</param>
		/// <param name="orderByColumns">Die Liste der Sortierschlüssel.</param>
		/// <param name="tableNameInSql">Der Name der Tabelle im SQL-Select-Block</param>
		/// <returns>An SQL statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		{
			return BuildSelectStatement(typeof (Organisation), condition, orderByColumns, tableNameInSql);
		}

		#endregion

		#region Static Query Methods using Conditions
		#endregion

		#region Static Query Methods using EntityConditions
		#endregion
	}
}
