/*
 * Defines the persisted base for Leistungsnachweis objects: four stored values (two references by
 * Id, one file, one string) plus two derived values that subclasses compute and this class caches.
 * Each stored value lives in a value wrapper created in the constructor; the wrappers feed
 * amendment checks, SQL update assignments and parameters, XML import and export, and conversion
 * to and from DataObjects.Leistungsnachweis. Bulk changes in DeepCopyFrom, DeepLoad and
 * UpdateFromXml run between StartQuietMode and StopQuietMode, with the stop in a finally block.
 * RefreshDynamicValues clears both caches so the next read of Zeiterfassungseinträge or
 * GesamtdauerInStunden calls the subclass again.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using File = de.ixvivia.Charis.Objects.Objects.File;

namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class LeistungsnachweisBase : Object
	{
		public static readonly string TableName = "Leistungsnachweis";
		/// <summary>
		/// Column order here is the select order used by GetColumnNamesAsString; the derived values
		/// Zeiterfassungseinträge and GesamtdauerInStunden have no column.
		/// </summary>
		public static readonly string[] ColumnNames = new string[] { "Id"
				                                                 , "Loid"
				                                                 , "CreatedOn"
				                                                 , "UpdatedOn"
				                                                 , "SortKey"
				                                                 , "Aktivität"
				                                                 , "Organisation"
				                                                 , "Dokument"
				                                                 , "Titel" };
		public static readonly string[] AllColumnNames = new string[] { "Id"
				                                                 , "Loid"
				                                                 , "CreatedOn"
				                                                 , "UpdatedOn"
				                                                 , "SortKey"
				                                                 , "Aktivität"
				                                                 , "Organisation"
				                                                 , "Dokument"
				                                                 , "Titel" };	                    
		public static readonly string[] CompositionPropertyNames = new string[] {  }; 
		public static readonly string IdentifyingAttributeName = ""; 
	
		/// <summary>
		/// Cache for Zeiterfassungseinträge, filled on first read and set back to null by
		/// RefreshDynamicValues.
		/// </summary>
		protected IList<Zeiterfassungseintrag> zeiterfassungseinträge; 
        /// <summary>
        /// Cache for GesamtdauerInStunden; a null result from the subclass leaves it empty, so the
        /// next read asks again.
        /// </summary>
        protected decimal? gesamtdauerInStunden; 

        public abstract IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();
        public abstract decimal? GetGesamtdauerInStunden();

		public override string DbTableName
		{
			get { return "Leistungsnachweis"; }
		}

		
		/// <summary>
		/// Only "Zeiterfassungseinträge" yields a new child object; any other attribute name
		/// returns null.
		/// </summary>
		public override Object AddObjectFor(string attributeName)
		{
			if(attributeName == "Zeiterfassungseinträge")
			{
				return Object.NewObject<Zeiterfassungseintrag>();
			}
			return null;
		}	

		public int GetCompositionObjectsCount()
		{
			return 1;
		}
		
		/// <summary>
		/// The `?.` reads make all four values null when source is null; Dokument goes through its
		/// setter, which copies into this object's own File and writes it.
		/// </summary>
		public virtual void DeepCopyFrom(Leistungsnachweis source, ProgressObserver progressObserver = null)
		{
			if (progressObserver != null) progressObserver.IncrementCountAndUpdateMessage(source?.ToString());
			base.DeepCopyFrom(source);
			StartQuietMode();
			try
			{
				Aktivität = source?.Aktivität;
				Organisation = source?.Organisation;
				Dokument = source?.Dokument;
				Titel = source?.Titel;
			}
			finally
			{
				StopQuietMode();
			}
		}
		
		/// <summary>
		/// Each property is read and discarded so that whatever its getter does runs inside quiet
		/// mode; the logged duration starts before base.DeepLoad and so covers it too.
		/// </summary>
		public override void DeepLoad()
		{
			var fromBase = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try
			{
				var id = Id;
				var loid = Loid;
				var createdOn = CreatedOn;
				var updatedOn = UpdatedOn;
				var sortKey = SortKey;
				var aktivität = Aktivität;
				var organisation = Organisation;
				var tmpDokument = Dokument?.Content;
				var titel = Titel;
			}
			finally
			{
				StopQuietMode();

				var methoodName = System.Reflection.MethodBase.GetCurrentMethod();
				if (methoodName != null)
				{
					Charis.Conf.Tracing.Log.LogDuration(methoodName, fromBase, ToString());
				}
			}
		}

		/// <summary>
		/// Each wrapper is bound to this object and to its column name, which must match the
		/// entries in ColumnNames for loading and updating to line up.
		/// </summary>
		protected LeistungsnachweisBase()
		{
			v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität");
			v_Organisation = new ReferenceByIdValue<Organisation>(this, "Organisation");
			v_Dokument = new FileValue(this, "Dokument");
			v_Titel = new StringValue(this, "Titel");
		}
		
		public Aktivität Aktivität
		{
			get { return v_Aktivität._Value; }
			set
			{
				// Assigning a value equal to the current one leaves the wrapper untouched.
				if(!Equals(v_Aktivität._Value, value))
				{
					v_Aktivität._Value = value;
				}
			}
		}
		
		public ReferenceByIdValue<Aktivität> v_Aktivität { get; }

		
		public Organisation Organisation
		{
			get { return v_Organisation._Value; }
			set
			{
				if(!Equals(v_Organisation._Value, value))
				{
					v_Organisation._Value = value;
				}
			}
		}
		
		public ReferenceByIdValue<Organisation> v_Organisation { get; }

		
		public IList<Zeiterfassungseintrag> Zeiterfassungseinträge 
		{ 
			get
			{
				// A null result from the subclass is not kept, so GetZeiterfassungseinträge runs
				// again on every read until it returns a list.
				return zeiterfassungseinträge ?? (zeiterfassungseinträge = GetZeiterfassungseinträge());
			} 
		}
		
		public decimal? GesamtdauerInStunden 
		{ 
			get
			{
				// Example: a first read calling the subclass and getting 7.5 stores it, and later
				// reads return 7.5 without a call until RefreshDynamicValues clears it.
				if(gesamtdauerInStunden.HasValue) return gesamtdauerInStunden;
					gesamtdauerInStunden = GetGesamtdauerInStunden();
				return gesamtdauerInStunden;
			} 
		}
		
		
		public File Dokument
		{
			get { return v_Dokument._Value; }
			set
			{
				// Null clears the reference; any other value is copied into a File owned by this
				// object instead of storing the caller's instance.
				if (value == null)
				{
					v_Dokument._Value = null;
				} else {				
					if (v_Dokument._Value == null || !Equals(v_Dokument._Value, value))
					{
						// The existing File is reused when present, so its identity survives
						// repeated assignments; the copy is written to the database at once, not
						// with this object.
						v_Dokument._Value ??= NewObject<File>();
						v_Dokument._Value.DeepCopyFrom(value);
			 			v_Dokument._Value.WriteToDatabase();
					}
				}
			}
		}
		
		public string Dokument_AsFilePath { set => v_Dokument.ValueAsFilePath = value; }
		public FileValue v_Dokument { get; }

		
		public string Titel
		{
			get { return v_Titel._Value; }
			// Unlike the reference setters, this assigns without an equality check.
			set { v_Titel._Value = value; }
		}
		
		public StringValue v_Titel { get; }

		public override void OnAmended()
		{
			base.OnAmended();
		}

		public override bool IsAmended()
		{
			// Stops at the first amended part; true when the base or any of the four wrappers
			// reports a change.
			if (base.IsAmended()) return true;
			if (v_Aktivität.IsAmended()) return true;
			if (v_Organisation.IsAmended()) return true;
			if (v_Dokument.IsAmended()) return true;
			if (v_Titel.IsAmended()) return true;
			return false;
		}
		
		public override void ReinitValues()
		{
			base.ReinitValues();
			v_Aktivität.Reinit();
			v_Organisation.Reinit();
			v_Dokument.Reinit();
			v_Titel.Reinit();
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
			// The File is owned by this object (see the Dokument setter), so it is deleted along
			// with it.
			Dokument?.DeleteInDatabase();
		}
		
		protected override void RefreshDynamicValues()
		{
			base.RefreshDynamicValues();
			// Clearing both caches forces the next read of each derived property to recompute
			// through the abstract methods.
			zeiterfassungseinträge = null;
			gesamtdauerInStunden = null;
		}
	
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// Only keys present in the dictionary are assigned; a missing key leaves that value as
			// it was.
			if(value.ContainsKey("Aktivität"))
			{
				v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
			}
			if(value.ContainsKey("Organisation"))
			{
				v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
			}
			if(value.ContainsKey("Dokument"))
			{
				v_Dokument.AssignValueQuietly(value["Dokument"], "Dokument");
			}
			if(value.ContainsKey("Titel"))
			{
				v_Titel.AssignValueQuietly(value["Titel"], "Titel");
			}
		}
	
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			AddUpdateAssignment(assignments, "Aktivität");
			AddUpdateAssignment(assignments, "Organisation");
			AddUpdateAssignment(assignments, "Dokument");
			AddUpdateAssignment(assignments, "Titel");
		}
	
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// References are sent as the Id held by their wrapper, while Dokument and Titel are
			// sent as the property values themselves; the names match those in
			// AddUpdateAssignments.
			AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
			AddDbParameter(parameters, "Organisation", v_Organisation.Id);
			AddDbParameter(parameters, "Dokument", Dokument);
			AddDbParameter(parameters, "Titel", Titel);
		}

		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
				foreach (XmlNode childNode in node.ChildNodes)
				{
					var value = childNode.InnerText;
					// The optional Loid attribute, when present, takes priority over the element
					// text for resolving references.
					var loid = childNode.Attributes?["Loid"]?.Value;
					switch(childNode.Name)
					{
						case "Loid":
						// A non-empty Loid element replaces the Loid and updates the row
						// immediately; malformed text makes the Guid constructor throw, and the
						// finally block still ends quiet mode.
						if(!string.IsNullOrEmpty(value)) { Loid = new Guid(value); UpdateObjectInDatabase(); }
						break;
						
						case "Aktivität":
							// Example: <Aktivität Loid="…">text</Aktivität> looks up by Loid,
							// while <Aktivität>text</Aktivität> looks up by the Bezeichnung column
							// with the text.
							Aktivität = !string.IsNullOrEmpty(loid)
								? ObjectByValue<Aktivität>("Loid", Guid.Parse(loid))
								: ObjectByValue<Aktivität>("Bezeichnung", value);
						break;
						
						case "Organisation":
							// Without a Loid attribute, the lookup uses the Anzeige column instead
							// of Bezeichnung.
							Organisation = !string.IsNullOrEmpty(loid)
								? ObjectByValue<Organisation>("Loid", Guid.Parse(loid))
								: ObjectByValue<Organisation>("Anzeige", value);
						break;
						
						case "Dokument":
							Dokument = File.FromXmlNode(childNode);
							break;
						
						// Elements not matched by a case, including the derived ones that WriteXml
						// emits, are skipped.
						case "Titel":
						Titel = value;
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
			writer.WriteElement("Aktivität", Aktivität);
			writer.WriteElement("Organisation", Organisation);
			// Reading the derived properties here triggers their lazy computation if they are not
			// cached yet.
			writer.IncludeElement("Zeiterfassungseinträge", Zeiterfassungseinträge?.Select(x => (Object)x).ToArray());
			writer.WriteElement("GesamtdauerInStunden", GesamtdauerInStunden);
			writer.WriteElement("Dokument", Dokument);
			writer.WriteElement("Titel", Titel);
		}
		
		public DataObjects.Leistungsnachweis ToDataObject()
		{
			// References become their Loid and the document becomes Base64; entries without a Loid
			// are dropped, so three entries with one lacking a Loid give a list of two Guids.
			var result = new DataObjects.Leistungsnachweis
			{
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				Aktivität = Aktivität?.Loid,
				Organisation = Organisation?.Loid,
				Zeiterfassungseinträge = Zeiterfassungseinträge?.Where(x => x.Loid.HasValue).Select(x => x.Loid!.Value).ToList(),
				GesamtdauerInStunden = GesamtdauerInStunden,
				Dokument = Dokument?.ToBase64(),
				Titel = Titel,
			};
			return result;
		}

		public void UpdateFromDataObject(DataObjects.Leistungsnachweis from)
		{
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			// Resolves each reference by Loid, so the referenced objects must already exist
			// locally under the same Loid.
			Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
			Organisation = ObjectByLoid<Organisation>(from.Organisation);
			Dokument = Dokument != null ? Dokument?.UpdateFromBase64(from.Dokument) : File.FromBase64String(from.Dokument);
			Titel = from.Titel;
		}

		public override string EntityName => "Leistungsnachweis";
		
		public static string GetColumnNamesAsString(string prefix)
		{
			// Example: prefix "x" gives x.[Id], x.[Loid], x.[CreatedOn] and so on for all nine
			// columns, joined by ToCommaSeparatedString.
			return ColumnNames.Select(name => prefix+".["+name+"]").ToCommaSeparatedString();
		}

		/// <summary>
		/// Creates the concrete subclass through the shared factory; this abstract base cannot be
		/// created directly.
		/// </summary>
		public static Leistungsnachweis NewObject() => Object.NewObject<Leistungsnachweis>();
		
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// A target that is not an Object gives a null Id, so the filter then matches on a null
			// value.
			var inverseId = (inverseAttributeTarget as Object)?.Id;
			// With no inverse attribute name all objects are used, otherwise only those whose
			// column equals the target's Id; objects without an Id are skipped, and two objects
			// producing the same key would make ToDictionary throw.
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseId))
				.Where(x => x.Id.HasValue)
				.ToDictionary(
					x => $"{x} {x.v_Id.ToTechnicalString()}", 
					x => x.Id ?? 0);
		}
		
		/// <summary>
		/// Returns list of all objects in database.
		/// </summary>
		/// <param name="settings">
		/// Database settings to get objects from the respective database. <br/>
		/// Default value is <c>null</c> which indicates that the current database will be used.<br/>
		/// </param>
		public static IList<Leistungsnachweis> AllObjects(DatabaseSettings settings = null)
			=> Object.AllObjects<Leistungsnachweis>(settings);
		
		/// <summary>
		/// Returns up to ten objects from the database, ordered by <c>UpdatedOn</c> and <c>Id</c>.
		/// </summary>
		/// <param name="additionalJoins">
		/// <paramref name="additionalJoins"/> is inserted into the SQL statement without validation.
		/// </param>
		/// <param name="additionalConditions">
		/// <paramref name="additionalConditions"/> is inserted into the SQL statement without validation.
		/// </param>
		/// <param name="knownUpTo">
		/// Update time up to which the objects are already known.
		/// </param>
		/// <param name="knownUpToId">
		/// Id of the last known object at <paramref name="knownUpTo"/>.
		/// </param>
    public static IList<Leistungsnachweis> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) => ObjectsUsingSql<Leistungsnachweis>(
			$"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
		
		/// <summary>
		/// Returns a single object by Id in database
		/// </summary>
		/// <param name="id">
		/// ID of object.<br/>
		/// If <c>null</c> is provided, the returned object will also be <c>null</c>.
		/// </param>
		/// <param name="settings">
		/// Database settings to get objects from the respective database. <br/>
		/// Default value is <c>null</c> which indicates that the current database will be used.<br/>
		/// </param>
		public static Leistungsnachweis ObjectById(int? id, DatabaseSettings settings = null)
			=> Object.ObjectById<Leistungsnachweis>(id, settings);
		
		/// <summary>
		/// Returns a single object by Loid in database
		/// </summary>
		/// <param name="loid">
		/// Loid of object.<br/>
		/// If <c>null</c> is provided, the returned object will also be <c>null</c>.
		/// </param>
		/// <param name="settings">
		/// Database settings to get objects from the respective database. <br/>
		/// Default value is <c>null</c> which indicates that the current database will be used.<br/>
		/// </param>
		public static Leistungsnachweis ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
			=> Object.ObjectByLoid<Leistungsnachweis>(loid, settings);	
		
		/// <summary>
		/// Delegates to the shared Object.OwnObject lookup for this type.
		/// </summary>
		public static Leistungsnachweis OwnObject() => Object.OwnObject<Leistungsnachweis>();
		
		/// <summary>
		/// The overloads differ only in the value type passed to the shared column lookup.
		/// </summary>
		public static IList<Leistungsnachweis> ObjectsByValue(string columnName, bool? value)
			=> Object.ObjectsByValue<Leistungsnachweis>(columnName, value);
		
        public static IList<Leistungsnachweis> ObjectsByValue(string columnName, Guid? value)
			=> Object.ObjectsByValue<Leistungsnachweis>(columnName, value);
		
        public static IList<Leistungsnachweis> ObjectsByValue(string columnName, DateTime? value)
			=> Object.ObjectsByValue<Leistungsnachweis>(columnName, value);
		
        public static IList<Leistungsnachweis> ObjectsByValue(string columnName, int? value)
			=> Object.ObjectsByValue<Leistungsnachweis>(columnName, value);
		
        public static IList<Leistungsnachweis> ObjectsByValue(string columnName, decimal? value)
			=> Object.ObjectsByValue<Leistungsnachweis>(columnName, value);
		
        public static IList<Leistungsnachweis> ObjectsByValue(string columnName, string value)
			=> Object.ObjectsByValue<Leistungsnachweis>(columnName, value);
		
		public static IList<Leistungsnachweis> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
			=> Object.ObjectsUsingSql<Leistungsnachweis>(sql, settings);
	
		/// <summary>
		/// A non-string value turns into null through the `as string` cast before the like
		/// condition is built.
		/// </summary>
		public static string BuildSelectStatementUsingLike(string columnName, object value)
			=> Object.BuildSelectStatement(typeof(Leistungsnachweis), new LikeCondition(columnName, value as string));
	
		public static string BuildSelectStatement(string columnName, object value)
			=> Object.BuildSelectStatement(typeof(Leistungsnachweis), new EqualCondition(new EqualColumn(columnName), value));
	
		public static string BuildSelectStatement(SqlCondition condition)
			=> Object.BuildSelectStatement(typeof(Leistungsnachweis), condition, (OrderByColumn)null);

		public static string BuildSelectStatement(
			SqlCondition condition,
			OrderByColumn orderByColumns)
			=> Object.BuildSelectStatement(typeof(Leistungsnachweis), condition, orderByColumns, (string)null);

		/// <summary>
		/// A single order column is wrapped in a one-element array, and null stays null, so this
		/// forwards to the list-based builder.
		/// </summary>
		public static string BuildSelectStatement(
			SqlCondition condition,
			OrderByColumn orderByColumns,
			string name)
			=> Object.BuildSelectStatement(
				typeof(Leistungsnachweis),
				condition,
				orderByColumns == null ? null : new OrderByColumn[] { orderByColumns },
				name);

		public static string BuildSelectStatement(
			SqlCondition condition,
			IList<OrderByColumn> orderByColumns)
			=> Object.BuildSelectStatement(typeof(Leistungsnachweis), condition, orderByColumns);

		/// <summary>
		/// Delegates to the shared builder for this type with the given condition, order and table
		/// name.
		/// </summary>
		public static string BuildSelectStatement(
			SqlCondition condition,
			IList<OrderByColumn> orderByColumns,
			string tableNameInSql)
			=> Object.BuildSelectStatement(typeof(Leistungsnachweis), condition, orderByColumns, tableNameInSql);
		
	}
}
