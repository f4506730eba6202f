/*
 * Maps one row of the VerwaltungVonBenutzerCore table to an object that keeps an Owner reference
 * and a search term, and derives from that term a live list of matching User rows plus a display
 * count of them. Stored values go through the value wrappers created in the constructor: database
 * rows enter through UpdateObjectFromPersistentValues, and updates leave through the paired
 * assignment and parameter lists. The user list and its count are cached in two fields until
 * RefreshDynamicValues clears them. XML and data-object conversion read and write the same stored
 * members, and static helpers wrap the base-class queries for this type.
 */
using System;
using System.Xml;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Data.Common;
using System.Collections.Generic;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Interfaces;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class VerwaltungVonBenutzerCoreBase : Object
	{
		#pragma warning disable 628
		#pragma warning disable 1591

		// Static members

		public static readonly string TableName = "VerwaltungVonBenutzerCore";
	    /// <summary>
	    /// The column order is the SELECT order used by GetColumnNamesAsString and the paged
	    /// AllObjects query.
	    /// </summary>
	    public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff" };
	    public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff" };
	    public static readonly string[] CompositionPropertyNames = { }; 
	    public static readonly string IdentifyingAttributeName = ""; 

	    // Getters

		public User Owner
		{
			// Reads go through the wrapper created in the constructor, so the wrapper decides how
			// the referenced User is resolved.
			get
			{
				return this.v_Owner._Value;
			}
			set
			{
				// An equal value is not assigned again, so setting the current owner leaves the
				// wrapper untouched.
				if (!Equals(this.v_Owner._Value, value))
				{
					this.v_Owner._Value = value;
				}
			}
		}

		public ReferenceByIdValue<User> v_Owner { get; }
		
		public string Suchbegriff
		{
			get
			{
				return this.v_Suchbegriff._Value;
			}
			set
			{
				this.v_Suchbegriff._Value = value;
			}
		}

		public StringValue v_Suchbegriff { get; }

		public string Anzeige
		{
			get
			{
				// A null result from GetAnzeige is not cached, so the next read calls GetAnzeige
				// again until it returns a value.
				if (this.anzeige != null) {return this.anzeige;}
				this.anzeige = this.GetAnzeige();
				return this.anzeige;
			}
		}
		
		public IList<User> Benutzer
		{
			get
			{
				// The list is queried on first read and then kept until RefreshDynamicValues sets
				// the field back to null.
				return this.benutzer ?? (this.benutzer = this.GetBenutzer());
			}
		}
		
		// Constructors

		protected VerwaltungVonBenutzerCoreBase()
		{
			// Every stored member needs its wrapper here, because IsAmended, ReinitValues and the
			// update helpers reach the values only through these wrappers.
			this.v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
			this.v_Suchbegriff = new StringValue(this, "Suchbegriff");
		}

		public override string DbTableName
		{
			get
			{
				return "VerwaltungVonBenutzerCore";
			}
		}
		
		// Methods

		public override Object AddObjectFor(string attributeName)
		{
			// Only the "Benutzer" attribute yields a new object, an unsaved User; any other name
			// returns null.
			if (attributeName == "Benutzer") {return Object.NewObject<User>();}
			return null;
		}

		public int GetCompositionObjectsCount()
		{
			return 1;
		}

		public virtual void DeepCopyFrom(VerwaltungVonBenutzerCore source, ProgressObserver progressObserver = null)
		{
			// The observer is optional and is told about the source before any copying starts.
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			base.DeepCopyFrom(source);
			// Quiet mode covers both assignments, and the finally block ends it even when an
			// assignment throws.
			this.StartQuietMode();
			try
			{
				this.Owner = source?.Owner;
				this.Suchbegriff = source?.Suchbegriff;
			}
			finally
			{
				this.StopQuietMode();
			}
		}

		public override void DeepLoad()
		{
			// The start time is taken before base.DeepLoad so that the logged duration includes
			// the base class's loading.
			var start = DateTime.Now;
			base.DeepLoad();
			this.StartQuietMode();
			try
			{
				// Each read is discarded, and its only purpose is to force the value to load while
				// quiet mode is active.
				_ = this.Id.HasValue;
				_ = this.Loid.HasValue;
				_ = this.CreatedOn.HasValue;
				_ = this.UpdatedOn.HasValue;
				_ = this.SortKey.HasValue;
				_ = this.Owner;
				_ = this.Suchbegriff;
			}
			finally
			{
				this.StopQuietMode();
				// Logging sits in the finally block, so the duration is recorded whether or not a
				// read throws.
				var method = MethodBase.GetCurrentMethod();
				if (method != null) {Log.LogDuration(method, start, this.ToString(), null);}
			}
		}

		public override void OnAmended()
		{
			base.OnAmended();
		}

		public override Boolean IsAmended()
		{
			// Checks stop at the first amended value, starting with the base class's own members.
			if (base.IsAmended()) {return true;}
			if (this.v_Owner.IsAmended()) {return true;}
			if (this.v_Suchbegriff.IsAmended()) {return true;}
			return false;
		}

		public override void ReinitValues()
		{
			base.ReinitValues();
			this.v_Owner.Reinit();
			this.v_Suchbegriff.Reinit();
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
			// Clearing both caches makes the next read of Anzeige or Benutzer run a fresh query.
			this.anzeige = null;
			this.benutzer = null;
		}

		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// Only keys present in the dictionary are assigned, so a partial row leaves the other
			// members as they were.
			if (value.ContainsKey("Owner")) {this.v_Owner.AssignValueQuietly(value["Owner"], "Owner");}
			if (value.ContainsKey("Suchbegriff")) {this.v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");}
		}

		/// <summary>
		/// Each of these three actions hands the "Benutzer" row operation to the administration
		/// object and returns null.
		/// </summary>
		public virtual string BenutzerAusBenutzerÖffnen(IObjectAdministration admin)
		{
			admin.ActivateSelectedRow("Benutzer");
			return null;
		}

		public virtual string BenutzerInBenutzerAnlegen(IObjectAdministration admin)
		{
			admin.AddRow("Benutzer", true);
			return null;
		}

		public virtual string BenutzerAusBenutzerLöschen(IObjectAdministration admin)
		{
			admin.DeleteSelectedRow("Benutzer");
			return null;
		}

		public virtual string GetAnzeige()
		{
			var benutzer = this.Benutzer;
			// The count is taken from the Benutzer property, so calling this also fills the user
			// cache. For example, three matching users give 3 formatted by ToDisplayStringDe.
			if (benutzer == null) { return null; }
			return benutzer.Count.ToDisplayStringDe();
		}

		public virtual IList<User> GetBenutzer()
		{
			// The term goes through ToSqlString before it is placed in the LIKE patterns, and the
			// raw property decides which query runs.
			var secureSuchbegriff = this.Suchbegriff?.ToSqlString();
			// An empty or null term lists all users. Any other term matches it anywhere in first
			// name, last name or user name. Both queries sort by first and then last name.
			return ObjectsUsingSql<User>(string.IsNullOrEmpty(this.Suchbegriff) ? "select x.* from [User] x order by x.FirstName, x.LastName" : $"select x.* from [User] x where x.FirstName like '%{secureSuchbegriff}%' or x.LastName like '%{secureSuchbegriff}%' or x.UserName like '%{secureSuchbegriff}%'order by x.FirstName, x.LastName");
		}

		protected override void AddUpdateAssignments(List<string> assignments)
		{
			// The names added here must match the parameter names added in
			// AddUpdateCommandParameters.
			base.AddUpdateAssignments(assignments);
			base.AddUpdateAssignment(assignments, "Owner");
			base.AddUpdateAssignment(assignments, "Suchbegriff");
		}

		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// Owner is written by the reference's Id, not by the User object itself.
			base.AddDbParameter(parameters, "Owner", this.v_Owner.Id);
			base.AddDbParameter(parameters, "Suchbegriff", this.Suchbegriff);
		}

		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			this.StartQuietMode();
			try
			{
				// Each child element is matched by its name, and unknown names are skipped by the
				// default branch.
				foreach (var xmlNode in node.ChildNodes.Cast<XmlNode>())
				{
					var value = xmlNode.InnerText;
					var loidAsString = xmlNode.Attributes?["Loid"]?.Value;
					switch (xmlNode.Name)
					{
						case "Loid":
							// The database update runs as soon as this element is read, so it
							// stores the state reached at that point in the loop, before any later
							// elements are applied.
							this.Loid = string.IsNullOrEmpty(value) ? (Guid?)null : new Guid(value);
							this.UpdateObjectInDatabase();
							break;
						case "Owner":
							// Owner is looked up by the Loid attribute, not by the element's text,
							// and a missing attribute clears the owner.
							this.Owner = string.IsNullOrEmpty(loidAsString) ? null : ObjectByValue<User>("Loid", (Guid?)Guid.Parse(loidAsString));
							break;
						case "Suchbegriff":
							this.Suchbegriff = value;
							break;
						default:
							continue;
					}
				}

				// Returning inside try still runs the finally block, which ends quiet mode.
				return;
			}
			finally
			{
				this.StopQuietMode();
			}
		}

		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
			XmlWriterExtension.WriteElement(writer, "Owner", this.Owner);
			XmlWriterExtension.WriteElement(writer, "Suchbegriff", this.Suchbegriff);
			// Writing Anzeige and Benutzer reads those properties, which runs the user query if
			// they are not cached.
			XmlWriterExtension.WriteElement(writer, "Anzeige", this.Anzeige);
			XmlWriterExtension.WriteElement(writer, "Benutzer", this.Benutzer?.Select(x => x as Object).ToArray());
		}

		public DataObjects.VerwaltungVonBenutzerCore ToDataObject()
		{
			var d = new DataObjects.VerwaltungVonBenutzerCore();
			d.Id = this.Id;
			d.Loid = this.Loid;
			d.CreatedOn = this.CreatedOn;
			d.UpdatedOn = this.UpdatedOn;
			d.SortKey = this.SortKey;
			// The owner is stored by its Loid, and the user list is reduced to the Loids of users
			// that have one. Users without a Loid are dropped.
			d.Owner = this.Owner?.Loid;
			d.Suchbegriff = this.Suchbegriff;
			d.Anzeige = this.Anzeige;
			d.Benutzer = this.Benutzer?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList();
		
			return d;
		}
	
		public void UpdateFromDataObject(DataObjects.VerwaltungVonBenutzerCore from)
		{
			// Id, SortKey, Anzeige and Benutzer are not copied back. The owner is resolved again
			// from its Loid.
			this.Loid = from.Loid;
			this.CreatedOn = from.CreatedOn;
			this.UpdatedOn = from.UpdatedOn;
			this.Owner = ObjectByLoid<User>(from.Owner);
			this.Suchbegriff = from.Suchbegriff;
		}

		// Static Methods

		public override string EntityName
		{
			get
			{
				return "Verwaltung von Benutzer (Core)";
			}
		}
		
		public static string GetColumnNamesAsString (string prefix)
		{
			// Each column is qualified with the prefix and bracketed, so prefix "x" gives entries
			// such as x.[Id] and x.[Loid], joined by ToCommaSeparatedString.
			return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
		}
		
		public static VerwaltungVonBenutzerCore NewObject ()
		{
			return Object.NewObject<VerwaltungVonBenutzerCore>();
		}

		public static IDictionary<String, Int32> KeyIdMap (String inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// Without an attribute name every object is listed. Otherwise only objects whose named
			// column equals the target's Id are listed. ToDictionary throws if two objects produce
			// the same key string.
			var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
			return (string.IsNullOrEmpty(inverseAttributeName) ?
			        AllObjects().Where(x => x.Id.HasValue) :
			        ObjectsByValue<VerwaltungVonBenutzerCore>(inverseAttributeName, inverseAttributeTargetId).Where(x => x.Id.HasValue)).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
		}

		public static IList<VerwaltungVonBenutzerCore> AllObjects (DatabaseSettings settings = null)
		{
			return Object.AllObjects<VerwaltungVonBenutzerCore>(settings);
		}

		public static IList<VerwaltungVonBenutzerCore> AllObjects (String additionalJoins, String additionalConditions, DateTime? knownUpTo, Int32? knownUpToId)
		{
			// The query returns at most ten rows. Its ordering by UpdatedOn and then Id matches
			// the knownUpTo and knownUpToId pair given to GetKnownUpToSqlCondition. The joins and
			// conditions are inserted as text, so conditions must begin with their own connective
			// after the fixed 1=1.
			var sql = $@"select top 10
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
    x.Id asc";
			var result = ObjectsUsingSql<VerwaltungVonBenutzerCore>(sql);
			return result;
		}

		public static VerwaltungVonBenutzerCore ObjectById (Int32? id, DatabaseSettings settings = null)
		{
			return Object.ObjectById<VerwaltungVonBenutzerCore>(id, settings);
		}

		public static VerwaltungVonBenutzerCore ObjectByLoid (Guid? loid, DatabaseSettings settings = null)
		{
			return Object.ObjectByLoid<VerwaltungVonBenutzerCore>(loid, settings);
		}

		public static VerwaltungVonBenutzerCore OwnObject ()
		{
			return Object.OwnObject<VerwaltungVonBenutzerCore>();
		}

		public static IList<VerwaltungVonBenutzerCore> ObjectsByValue (String columnName, Boolean? value)
		{
			return Object.ObjectsByValue<VerwaltungVonBenutzerCore>(columnName, value);
		}

		public static IList<VerwaltungVonBenutzerCore> ObjectsByValue (String columnName, Guid? value)
		{
			return Object.ObjectsByValue<VerwaltungVonBenutzerCore>(columnName, value);
		}

		public static IList<VerwaltungVonBenutzerCore> ObjectsByValue (String columnName, DateTime? value)
		{
			return Object.ObjectsByValue<VerwaltungVonBenutzerCore>(columnName, value);
		}

		public static IList<VerwaltungVonBenutzerCore> ObjectsByValue (String columnName, Int32? value)
		{
			return Object.ObjectsByValue<VerwaltungVonBenutzerCore>(columnName, value);
		}

		public static IList<VerwaltungVonBenutzerCore> ObjectsByValue (String columnName, Decimal? value)
		{
			return Object.ObjectsByValue<VerwaltungVonBenutzerCore>(columnName, value);
		}

		public static IList<VerwaltungVonBenutzerCore> ObjectsByValue (String columnName, String value)
		{
			return Object.ObjectsByValue<VerwaltungVonBenutzerCore>(columnName, value);
		}

		public static IList<VerwaltungVonBenutzerCore> ObjectsUsingSql (String sql, DatabaseSettings settings = null)
		{
			return Object.ObjectsUsingSql<VerwaltungVonBenutzerCore>(sql, settings);
		}

		public static string BuildSelectStatementUsingLike(string columnName, object value)
		{
			// A non-string value turns into null through the as cast before the LIKE condition is
			// built.
			return Object.BuildSelectStatement(typeof(VerwaltungVonBenutzerCore), new LikeCondition(columnName, value as string), false);
		}

		public static string BuildSelectStatement(string columnName, object value)
		{
			return Object.BuildSelectStatement(typeof(VerwaltungVonBenutzerCore), new EqualCondition(new EqualColumn(columnName), value), false);
		}
		
		public static string BuildSelectStatement(SqlCondition condition)
		{
			return Object.BuildSelectStatement(typeof(VerwaltungVonBenutzerCore), condition, (OrderByColumn)null, false);
		}

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(VerwaltungVonBenutzerCore), condition, orderByColumns, null, false);
		}

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
		{
			// A single ordering column is wrapped in a one-element array, and null stays null for
			// the base builder.
			return Object.BuildSelectStatement(typeof(VerwaltungVonBenutzerCore), condition, orderByColumns == null ? null : new [] {orderByColumns}, name, false);
		}

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(VerwaltungVonBenutzerCore), condition, orderByColumns, null, false);
		}

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		{
			return Object.BuildSelectStatement(typeof(VerwaltungVonBenutzerCore), condition, orderByColumns, tableNameInSql, false);
		}

		/// <summary>
		/// This field is the cache behind Benutzer, filled by GetBenutzer and cleared by
		/// RefreshDynamicValues.
		/// </summary>
		protected IList<User> benutzer;
		
		/// <summary>
		/// This field is the cache behind Anzeige, filled by GetAnzeige and cleared by
		/// RefreshDynamicValues.
		/// </summary>
		protected string anzeige;
	
		#pragma warning restore 1591
		#pragma warning restore 628
	}
}
