/*
 * Base class for a stored record that has one owner reference and exposes a cached list of every
 * absence-type object. Static column lists and the table name feed SQL builders, and the static
 * finders forward to generic base lookups typed to the concrete subclass. Instance methods load,
 * copy, compare, persist and serialize Owner through its value holder v_Owner. The list is never
 * saved with this record: it is read from all absence-type rows, cached in a field and dropped by
 * RefreshDynamicValues. XML import reads Owner by a Loid attribute and skips the list, while XML
 * export and the data object include it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Xml;
using System.Reflection;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf.Tracing;

using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class VerwaltungVonAbwesenheitsartstypenBase : Object
	{
		public static readonly string       TableName           = "VerwaltungVonAbwesenheitsartstypen";
		/// <summary>
		/// Both column arrays currently hold the same six names; GetColumnNamesAsString reads
		/// ColumnNames, so with prefix "x" it joins entries such as x.[Id] and x.[Loid].
		/// </summary>
		public static readonly string[]     ColumnNames         = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
		public static readonly string[]     AllColumnNames      = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
		public static readonly string[]     CompositionPropertyNames   = { };
		public static readonly string       IdentifyingAttributeName    = "";
		
		public override string		DbTableName			        { get { return TableName; } }		
		
		public static string GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();

		/// <summary>
		/// Only the name "Abwesenheitsartstypen" yields a new object; any other name, including
		/// null, gives null.
		/// </summary>
		public override Object AddObjectFor(string attributeName)
		{
			if (attributeName == "Abwesenheitsartstypen")	return NewObject<Abwesenheitsartstyp>();
			return null;
		}
		
		protected IList<Abwesenheitsartstyp> abwesenheitsartstypen;
		
		
		/// <summary>
		/// These admin actions pass the list's attribute name on to the administration. All return
		/// null except delete, which still deletes the row and then returns a message text for the
		/// user.
		/// </summary>
		public virtual string AbwesenheitsartstypAusAbwesenheitsartstypenÖffnen(IObjectAdministration admin)				{ admin.ActivateSelectedRow			("Abwesenheitsartstypen"); return null; }
		public virtual string AbwesenheitsartstypInAbwesenheitsartstypenAnlegen(IObjectAdministration admin)				{ admin.AddRow						("Abwesenheitsartstypen", true); return null; }
		public virtual string AbwesenheitsartstypAusAbwesenheitsartstypenLöschen(IObjectAdministration admin)				{ admin.DeleteSelectedRow			("Abwesenheitsartstypen"); return "Bitte verwenden Sie Datenmigrationsaufgaben um Modelldaten in den Zieldatenbanken zu löschen."; }
		public virtual string AbwesenheitsartstypAusAbwesenheitsartstypenNachOben(IObjectAdministration admin)				{ admin.MoveUpSelectedRow			("Abwesenheitsartstypen"); return null; }
		public virtual string AbwesenheitsartstypAusAbwesenheitsartstypenNachUnten(IObjectAdministration admin)				{ admin.MoveDownSelectedRow			("Abwesenheitsartstypen"); return null; }

		/// <summary>
		/// Returns a fixed 1 whatever the object's state.
		/// </summary>
		public int GetCompositionObjectsCount()
		{
			return 1;
		}
		
		/// <summary>
		/// The observer is told before anything is copied. Only Owner is copied here, and a null
		/// source sets Owner to null. The absence-type list is not copied.
		/// </summary>
		public virtual void DeepCopyFrom(VerwaltungVonAbwesenheitsartstypen source, ProgressObserver progressObserver = null)
		{
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			
			base.DeepCopyFrom(source);
			// Quiet mode is ended in finally, so an exception during the copy does not leave it
			// switched on.
			StartQuietMode();
			try
			{
				Owner = source?.Owner;
				
			}
			finally
			{
				StopQuietMode();
			}
		}

		public override void DeepLoad()
		{
			var start = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try
			{
				// Discarded reads force each value to load. The absence-type list is not touched,
				// so it stays unloaded.
				_ = Id; _ = Loid; _ = CreatedOn; _ = UpdatedOn; _ = SortKey;
				
				_ = Owner; 

			}
			finally
			{
				StopQuietMode();
				// The duration is logged in finally, so it is written even when loading fails.
				Log.LogDuration(MethodInfo.GetCurrentMethod(), start, ToString());
			}
		}

		protected VerwaltungVonAbwesenheitsartstypenBase()
		{
			// The name "Owner" given here is the same key used for the column, the persisted-value
			// dictionary and the XML element.
			v_Owner = new ReferenceByIdValue<User>(this, "Owner", isGivenByCallee: false);
		}
		
		// --- attribute -------------------------------------------------------

		public User		Owner                             	{ get { return v_Owner._Value; } set { if (!Equals(v_Owner._Value, value)) { v_Owner._Value = value;} } }
		
		
		
		/// <summary>
		/// Holds the owner as an Id reference. The Owner setter only writes to it when the new user
		/// differs from the current one.
		/// </summary>
		public ReferenceByIdValue<User>	v_Owner { get; }
		
		
		
		/// <summary>
		/// The first read loads every absence-type object for DbSettings, not a subset tied to this
		/// record. Later reads return the cached list until RefreshDynamicValues sets the field
		/// back to null.
		/// </summary>
		public IList<Abwesenheitsartstyp> Abwesenheitsartstypen    { get { return abwesenheitsartstypen ?? (abwesenheitsartstypen = AbwesenheitsartstypBase.AllObjects(DbSettings)); } }

		public override void OnAmended()
		{
			base.OnAmended();
		}

		public override bool IsAmended()
		{
			if (base.IsAmended()) return true;
			// The record counts as amended if the base values changed or the owner reference did.
			if (v_Owner.IsAmended()) return true;
			return false;
		}

		public override void ReinitValues()
		{
			base.ReinitValues();
			v_Owner.Reinit();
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
			// Clearing the cache makes the next read of Abwesenheitsartstypen query again.
			abwesenheitsartstypen = null;
		}
		
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
				
			// When the dictionary has no "Owner" key, the current owner is kept rather than
			// cleared.
			if (value.ContainsKey("Owner"))	{ v_Owner    .AssignValueQuietly(value["Owner"], "Owner"); }
			
		}

		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			
			// Owner is the only column this class adds to the update statement.
			AddUpdateAssignment(assignments, "Owner");
		}
		
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			
			// The database gets the user's Id, while XML and the data object carry the user's Loid
			// instead.
			AddDbParameter(parameters, "Owner", v_Owner.Id);
		}
		
		
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
				foreach (XmlNode childNode in node.ChildNodes)
				{
					var innerText			= childNode.InnerText;
					// Read for every child but only used by the Owner case. It is null when the
					// attribute is absent.
					var loid = childNode.Attributes?["Loid"]?.Value;
				
					switch (childNode.Name)
					{
						// Empty text gives a null Loid. The object is saved right after, while
						// still in quiet mode.
						case "Loid":    			Loid    			= string.IsNullOrEmpty(innerText) ? null : new Guid(innerText);		UpdateObjectInDatabase();		break;
							
						// The owner comes from the Loid attribute, not the inner text. A missing
						// or empty attribute clears Owner, and a malformed value makes Guid.Parse
						// throw.
						case "Owner":				Owner				= string.IsNullOrEmpty(loid) ? null : ObjectByValue<User>("Loid", Guid.Parse(loid));                              	break;

						// Nothing is assigned because the list is always read from all stored
						// absence-type objects.
						case "Abwesenheitsartstypen":																																																break;
					}
				}
			}
			finally { StopQuietMode(); }
		}

		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
			
			writer.WriteElement("Owner",				Owner);
		
			// Writes every absence-type object in the cached list, loading it first if needed.
			writer.WriteElement("Abwesenheitsartstypen",						Abwesenheitsartstypen?.Select(x => (Object)x).ToArray());
		}
		
		/// <summary>
		/// Owner is stored as its Loid. List entries without a Loid are skipped, so the result can
		/// be shorter than the list.
		/// </summary>
		public DataObjects.VerwaltungVonAbwesenheitsartstypen ToDataObject() => new DataObjects.VerwaltungVonAbwesenheitsartstypen
		{
			Id								= Id,					
			Loid							= Loid,				
			CreatedOn						= CreatedOn,			
			UpdatedOn						= UpdatedOn,			
			SortKey                         = SortKey,            
			
			Owner							= Owner?.Loid,	
			
			Abwesenheitsartstypen			= Abwesenheitsartstypen?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList(),
		};
		
		/// <summary>
		/// Id and SortKey are not taken over, and the list is ignored. Owner is looked up by Loid.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.VerwaltungVonAbwesenheitsartstypen from) 
		{
			Loid							= from.Loid;								
			CreatedOn						= from.CreatedOn;							
			UpdatedOn						= from.UpdatedOn;							

			Owner							= ObjectByLoid<User>(from.Owner);
			
		}

		public override string EntityName => "Verwaltung von Abwesenheitsartstypen";			

		public static VerwaltungVonAbwesenheitsartstypen NewObject() => NewObject<VerwaltungVonAbwesenheitsartstypen>();
		/// <summary>
		/// Without an inverse attribute name, all objects are mapped. Otherwise the objects are
		/// filtered by that column equal to the target's Id, which is null when the target is not
		/// an Object. Objects without an Id are dropped. Each key joins the object's text and its
		/// technical Id, and each value is the Id.
		/// </summary>
		public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null) 
		{ 
			var id = (inverseAttributeTarget as Object)?.Id;
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<VerwaltungVonAbwesenheitsartstypen>() : ObjectsByValue<VerwaltungVonAbwesenheitsartstypen>(inverseAttributeName, id)).Where(x => x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id!.GetValueOrDefault());
		}
		public static IList<VerwaltungVonAbwesenheitsartstypen> AllObjects(DatabaseSettings? settings = null) => AllObjects<VerwaltungVonAbwesenheitsartstypen>(settings);
		
		public static IList<VerwaltungVonAbwesenheitsartstypen> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most ten rows, oldest UpdatedOn first with Id breaking ties, which suits
			// paging with knownUpTo. Both fragments are inserted as given, and conditions follow
			// "1=1", so they must start with "and".
			var sql = $"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc";
			return ObjectsUsingSql<VerwaltungVonAbwesenheitsartstypen>(sql);
		}
		
		public static VerwaltungVonAbwesenheitsartstypen? ObjectById(int? id, DatabaseSettings? settings = null) => ObjectById<VerwaltungVonAbwesenheitsartstypen>(id, settings);
		public static VerwaltungVonAbwesenheitsartstypen? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) => ObjectByLoid<VerwaltungVonAbwesenheitsartstypen>(loid, settings);
		public static VerwaltungVonAbwesenheitsartstypen? OwnObject() => OwnObject<VerwaltungVonAbwesenheitsartstypen>();
		public static IList<VerwaltungVonAbwesenheitsartstypen> ObjectsByValue(string columnName, bool?     value) => ObjectsByValue<VerwaltungVonAbwesenheitsartstypen>(columnName, value);
		public static IList<VerwaltungVonAbwesenheitsartstypen> ObjectsByValue(string columnName, Guid?     value) => ObjectsByValue<VerwaltungVonAbwesenheitsartstypen>(columnName, value);
		public static IList<VerwaltungVonAbwesenheitsartstypen> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<VerwaltungVonAbwesenheitsartstypen>(columnName, value);
		public static IList<VerwaltungVonAbwesenheitsartstypen> ObjectsByValue(string columnName, int?      value) => ObjectsByValue<VerwaltungVonAbwesenheitsartstypen>(columnName, value);
		public static IList<VerwaltungVonAbwesenheitsartstypen> ObjectsByValue(string columnName, decimal?  value) => ObjectsByValue<VerwaltungVonAbwesenheitsartstypen>(columnName, value);
		public static IList<VerwaltungVonAbwesenheitsartstypen> ObjectsByValue(string columnName, string    value) => ObjectsByValue<VerwaltungVonAbwesenheitsartstypen>(columnName, value);
		public static IList<VerwaltungVonAbwesenheitsartstypen> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) => ObjectsUsingSql<VerwaltungVonAbwesenheitsartstypen>(sql, settings);
		
		/// <summary>
		/// A value that is not a string becomes null through the "as" cast.
		/// </summary>
		public static string BuildSelectStatementUsingLike(string columnName, object value)					=> BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsartstypen), new LikeCondition(columnName, value as string), false);
		public static string BuildSelectStatement(string columnName, object value)								=> BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsartstypen), new EqualCondition(new EqualColumn(columnName), value), false);
		public static string BuildSelectStatement(SqlCondition condition)										=> BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsartstypen), condition, (OrderByColumn)null, false);
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)			=> BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsartstypen), condition, orderByColumns, null, false);
		/// <summary>
		/// A single order column is wrapped in a one-element array, and null passes through as
		/// null.
		/// </summary>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) => BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsartstypen), condition, orderByColumns == null ? null : new[] { orderByColumns }, name, false);
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)	=> BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsartstypen), condition, orderByColumns, null, false);
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
																												=> BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsartstypen), condition, orderByColumns, tableNameInSql, false);
		
		
	}
}
