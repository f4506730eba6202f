using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.XmlSerialization;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Data;
using System.Data.Common;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
namespace de.ixvivia.Panda.Objects.Objects {
	public abstract class VerwaltungVonDatenmigrationsaufgabenBase : Object {
		
		public static readonly string TableName = "VerwaltungVonDatenmigrationsaufgaben";
		public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", };
		public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", };
		/// <summary>
		/// This is empty, matching the override of DeleteCompositions that only defers to the base
		/// class.
		/// </summary>
		public static readonly string[] CompositionPropertyNames = { };
		/// <summary>
		/// This is empty, so no attribute identifies an instance apart from Id and Loid.
		/// </summary>
		public static readonly string IdentifyingAttributeName = ""; // nicht spezifiziert
	
		public override string DbTableName { get { return "VerwaltungVonDatenmigrationsaufgaben"; } }
		
		public override Object AddObjectFor(string attributeName) {
			// Any other attribute name returns null, meaning no child object can be added for it.
			if (attributeName == "Datenmigrationsaufgaben") return NewObject<DataMigrationTask>() ;
			return null;
		}

		protected IList<DataMigrationTask> datenmigrationsaufgaben;
	
		/// <summary>
		/// The actions go through admin because the UI object is not present on the server. They
		/// act on the selected row of the list named "Datenmigrationsaufgaben", the same name
		/// AddObjectFor accepts.
		/// </summary>
		public virtual string DatenmigrationsaufgabeÖffnen(IObjectAdministration admin) {
			// UI object is not present on the server, use admin
	   		admin.ActivateSelectedRow("Datenmigrationsaufgaben");
			return null; // kein Fehler
		}
	
		public virtual string DatenmigrationsaufgabeAnlegen(IObjectAdministration admin) {
			// UI object is not present on the server, use admin
	   		admin.AddRow("Datenmigrationsaufgaben", true);
			return null; // kein Fehler
		}
	
		public virtual string DatenmigrationsaufgabeLöschen(IObjectAdministration admin) {
			// UI object is not present on the server, use admin
	   		admin.DeleteSelectedRow("Datenmigrationsaufgaben");
			// Unlike the other actions, this one returns a message after the row is deleted
			// instead of null.
			return "Bitte verwenden Sie Datenmigrationsaufgaben um Modelldaten in den Zieldatenbanken zu löschen.";
		}
	
		public virtual string DatenmigrationsaufgabeNachOben(IObjectAdministration admin) {
			// UI object is not present on the server, use admin
	   		admin.MoveUpSelectedRow("Datenmigrationsaufgaben");
			return null; // kein Fehler
		}
	
		public virtual string DatenmigrationsaufgabeNachUnten(IObjectAdministration admin) {
			// UI object is not present on the server, use admin
	   		admin.MoveDownSelectedRow("Datenmigrationsaufgaben");
			return null;
		}
	
		
		/// <summary>
		/// Determines the cound of composition objects.
		/// Useful for wizards supporting progress monitoring.
		/// Used by DeepCopyFrom.
		/// Must be overridden in aggregate roots.
		/// </summary>
		/// <returns>total count of composition objects</returns>
    	public int GetCompositionObjectsCount() {
			// The count includes only the receiver, since the class declares no composition
			// properties.
			return 1;
		}
			
		/// <summary>
		/// Initializes the receiver with a deep copy of the source, that is
		/// with copies of the values and aggregates recursively.
		/// </summary>
		/// <param name="source">source of the copy operation</param>
		/// <param name="progressObserver">progressObserver to be notified during the progress of copying (optional)</param>
		public virtual void DeepCopyFrom(VerwaltungVonDatenmigrationsaufgaben source, ProgressObserver progressObserver = null) {
			// The observer is notified once per copied object, before copying. A null source
			// yields a null message here instead of throwing.
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
	  		base.DeepCopyFrom(source);
			StartQuietMode();
			try {
				// This copies the reference, so the copy shares the same User object. Quiet mode
				// keeps the assignment from being reported as a change.
				Owner = source?.Owner;
			}
			finally {
				StopQuietMode();
			}
		}

		/// <summary>
		/// Loads recursively via single select statements.
		/// </summary>
		public override void DeepLoad() {
			// The start time is logged in the finally block, so the duration is recorded even when
			// loading throws.
			var mStart = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try {
		    	// Each property is read and its value discarded; any loading happens inside the
		    	// getters.
		    	var Id_ = Id;
		    	var Loid_ = Loid;
				DateTime? CreatedOn_ = CreatedOn;
				DateTime? UpdatedOn_ = UpdatedOn;
				decimal? SortKey_ = SortKey;
				var Owner_ = Owner;
			}
			finally {
				StopQuietMode();
				Tracing.Log.LogDuration(MethodInfo.GetCurrentMethod(), mStart, ToString());
			}
		}

    	protected VerwaltungVonDatenmigrationsaufgabenBase() : base() {
			// v_Owner must exist before any access to Owner, because the property reads straight
			// through it.
			v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
		}
	
		public User Owner {
	    	get { return v_Owner._Value; }
	    	// The value is assigned only when it differs from the current one, so setting the same
	    	// owner again leaves the value untouched.
	    	set { if (!Equals(v_Owner._Value, value)) { v_Owner._Value = value;  }	}
		}

		public ReferenceByIdValue<User> v_Owner { get; }
	
		/// <summary>
		/// Dynamically resolves and loads the value.
		/// Can get overridden to provide optimized methods.
		/// </summary>
		public IList<DataMigrationTask> Datenmigrationsaufgaben {
			// This lazily loads every DataMigrationTask from DbSettings, without filtering by
			// Owner. The list stays cached until RefreshDynamicValues clears it.
			get { return datenmigrationsaufgaben ??= DataMigrationTask.AllObjects(DbSettings) ; }
		}

		public override void OnAmended() {
			base.OnAmended();
		}		
		
		public override bool IsAmended() {
			if (base.IsAmended()) return true;
			// A changed Owner counts as an amendment even if the base state is unchanged.
			if (v_Owner.IsAmended()) return true;
			return false;
		}
		
		public override void ReinitValues() {
			base.ReinitValues();
			v_Owner.Reinit();
    	}

		public override void ResetTransientValues() {
     		base.ResetTransientValues();
		}
		
		
		/// <summary>
		/// Writes the composites (single values only).
		/// This method should be overridden in derived classes.
		/// </summary>
		protected override void WriteSingleValueCompositions() {
			base.WriteSingleValueCompositions();
        }
	
		/// <summary>
		/// Deletes all aggregates in the database.
		/// <para/>
		/// This method is called by Delete() to cascades the request to the aggregate,
		/// it is not intended to be called directly.
		/// </summary>
		protected override void DeleteCompositions() {
			base.DeleteCompositions();
		}

		/// <summary>
		/// Invalidates all dynamic values.
		/// Can get overridden to free memory used for dynamic values (cached objects).
		/// Individual dynamic values can get refreshed (dynamicly reresolved) via GetXxx().
		/// This method must be called by RefreshValues() before RefreshDynamicValues().
		/// </summary>
		protected override void RefreshDynamicValues() {
			base.RefreshDynamicValues();
		 	// Clearing the cache makes the next read of Datenmigrationsaufgaben query the database
		 	// again.
		 	datenmigrationsaufgaben = null;
		}

		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
			base.UpdateObjectFromPersistentValues(value);
			// Owner is assigned only when the key is present; rows without an Owner column leave
			// the current reference unchanged.
			if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
		}
		
		protected override void AddUpdateAssignments(List<string> assignments) {
			base.AddUpdateAssignments(assignments);
 			// The assignment list and the parameter list below must name the same columns, or the
 			// update statement and its parameters no longer match.
 			AddUpdateAssignment(assignments, "Owner");
		}

		protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
			base.AddUpdateCommandParameters(parameters);
			// The parameter holds the Id of the referenced User, not its Loid.
			AddDbParameter(parameters, "Owner", v_Owner.Id);
		}

		/// <summary>
		/// Updates the receiver from the XML node in outbox format.
	 	/// - XML operation = Update:  the Loid instructs the update
	 	/// - XML operation = Insert:  the Id instructs the update in INITIAL mode, otherwise the Loid
		/// </summary>
		/// <param name="node">node to update the receiver from</param>
		public override void UpdateFromXml(XmlNode node) {
			base.UpdateFromXml(node);
			// Quiet mode covers all assignments from the XML, and the finally block ends it even
			// when parsing throws.
			StartQuietMode();
			try {
				// Child elements are applied in document order; names not listed in the switch are
				// ignored.
				foreach (XmlNode n in node.ChildNodes) {
					var t = n.InnerText;
					// This is null when the node has no attributes or no Loid attribute. It is
					// read for every child but used only by the Owner case.
					var Tloid = n.Attributes?["Loid"]?.Value;
					switch (n.Name) {
						case "Loid":
							// new Guid throws a FormatException on malformed text; empty text
							// keeps the current Loid.
							if (!string.IsNullOrEmpty(t)) Loid = new Guid(t);	
							// This runs for every Loid element, even an empty one, so the row is
							// written with whatever Loid the receiver already has before later
							// elements such as Owner are applied.
							UpdateObjectInDatabase(); // write now to make the Loid accessible for references
							break;
						case "Owner":
							// The owner is resolved from the Loid attribute, not from the inner
							// text. A missing or empty attribute clears Owner, and a malformed one
							// makes Guid.Parse throw.
							Owner = string.IsNullOrEmpty(Tloid) ? null : ObjectByValue<User>("Loid",Guid.Parse(Tloid));
							break;
					}
				}
			}
			finally {
				StopQuietMode();
			}
		}

		/// <summary>
		/// Writes the receiver to the XML writer.
		/// </summary>
		/// <param name="writer">XML writer</param>
		public override void WriteXml(XmlWriter writer) {
			base.WriteXml(writer);
	 		writer.WriteElement("Owner", Owner);
	 		writer.WriteElement("Datenmigrationsaufgaben", Datenmigrationsaufgaben?.Select(x=>x as Object).ToArray());
		}
		
		public DataObjects.VerwaltungVonDatenmigrationsaufgaben ToDataObject() {
			var dataObject = new DataObjects.VerwaltungVonDatenmigrationsaufgaben() {
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,

				Owner = Owner?.Loid,
			};
			// Tasks without a Loid are dropped, so this list can be shorter than
			// Datenmigrationsaufgaben. It is null when that property is null.
			dataObject.Datenmigrationsaufgaben = Datenmigrationsaufgaben?.Where(x => x.Loid != null).Select(x => (Guid)x.Loid).ToList();

			return dataObject;
		}

		/// <summary>
		/// Updates the receiver values from the data object ui (NancyFx).
		/// Does not update aggregated objects, these must get updated individually.
		/// Does only update foreign keys.
		/// </summary>
		/// <param name="from">Data object ui to copy values from</param>
		public void UpdateFromDataObject(DataObjects.VerwaltungVonDatenmigrationsaufgaben from) {
			// Id and SortKey are not copied from the data object, so they keep the receiver's
			// values.
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;

			// The owner is looked up by Loid. The aggregated task list is not touched here.
			Owner = ObjectByLoid<User>(from.Owner);
			}

		/// <summary>
		/// Returns the user friendly entity name for UI purposes.
		/// </summary>
		public override string EntityName {
			get { return "Verwaltung von Datenmigrationsaufgaben"; }
		}
		
		public static string GetColumnNamesAsString(string prefix) {
			// Example: the prefix "x" gives "x.[Id]", "x.[Loid]", and so on for each entry in
			// ColumnNames, joined by commas.
			return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}
	
		/// <summary>
		/// Creates a new, uninitialized receiver, belonging to
		/// repsective object model.
		/// </summary>
		/// <returns>new receiver</returns>
		public static new VerwaltungVonDatenmigrationsaufgaben NewObject() {
			return NewObject<VerwaltungVonDatenmigrationsaufgaben>() ;
		}
    			
    	/// <summary>
    	/// Returns a dictionary to map "Key" into Id, 
    	/// where Key = x.ToString() + " " + x.v_Id.ToTechnicalString()
    	/// in the optinally filtered population of all instances,
    	/// where the id is not null.
    	/// </summary>
    	/// <remarks>
    	/// Useful to fill the ItemId of combo boxes or check list boxes.
    	/// </remarks>
    	/// <param name="inverseAttributeName">where condition (optional)</param>
    	/// <param name="inverseAttributeTarget">where value (optional)</param>
    	/// <returns>loiD to string mapping</returns>
    	public static new IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) {
			// The qualifier is the target's Id only when the target is an Object; any other value,
			// or null, filters by a null qualifier.
			var qualifier = (inverseAttributeTarget as Object)?.Id;
			return 
				(string.IsNullOrEmpty(inverseAttributeName) ? 
					AllObjects<VerwaltungVonDatenmigrationsaufgaben>() : 
					ObjectsByValue<VerwaltungVonDatenmigrationsaufgaben>(inverseAttributeName, qualifier)
				).Where(x=>x.Id!=null).ToDictionary(x => $"{x.ToString()} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
    	}
		
		/// <summary>
		/// All objects of the class using the passed db settings. 
		/// Includes indirectly derived sub tables (e.g. in joined inheritance).
		/// The sorting defaults to the sort column.
		/// </summary>
		/// <param name="settings">optional database settings to be used</param>
		/// <returns>collection of all objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> AllObjects(DatabaseSettings settings = null) {
			return AllObjects<VerwaltungVonDatenmigrationsaufgaben>(settings);
		}

		/// <summary>
		/// All objects of the class using the passed db settings. 
		/// Includes indirectly derived sub tables (e.g. in joined inheritance).
		/// </summary>
		/// <param name="additionalJoins">additional joins used for this query</param>
		/// <param name="additionalConditions">additional where clause used for this query</param>
		/// <param name="knownUpTo">collection known up to this date</param>
		/// <param name="knownUpToId">collection known up to this id</param>
		/// <returns>collection of all objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
			// This returns at most ten rows, oldest UpdatedOn first. Id breaks ties, so rows with
			// equal timestamps keep a stable order between calls. additionalJoins and
			// additionalConditions are inserted as given. Because the where clause starts with
			// 1=1, each condition must begin with its own "and".
			return ObjectsUsingSql<VerwaltungVonDatenmigrationsaufgaben>(@$"select top 10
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
		/// Returns the object identified by the Id as VerwaltungVonDatenmigrationsaufgaben, or null if no such object exists.
		/// </summary>
		/// <param name="id">value of the property "Id", must be != null</param>
		/// <returns>[VerwaltungVonDatenmigrationsaufgaben]</returns>
		public static new VerwaltungVonDatenmigrationsaufgaben ObjectById(int? id, DatabaseSettings settings = null) {
			return ObjectById<VerwaltungVonDatenmigrationsaufgaben>(id, settings);
		}

		/// <summary>
		/// Returns the object identified by the LOID (Licence-wide-unique Object Identifier)
		/// as VerwaltungVonDatenmigrationsaufgaben, or null if no such object exists.
		/// </summary>
		/// <param name="loid">value of the property "Loid", must be != null</param>
		/// <param name="settings">database settings to use</param>
		/// <returns>[VerwaltungVonDatenmigrationsaufgaben]</returns>
		public static new VerwaltungVonDatenmigrationsaufgaben ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
			return ObjectByLoid<VerwaltungVonDatenmigrationsaufgaben>(loid, settings);
		}
		
		/// <summary>
		/// Gets first (or new created) user object.
		/// </summary>
		/// <returns>own object</returns>
		public static new VerwaltungVonDatenmigrationsaufgaben OwnObject() {
			return OwnObject<VerwaltungVonDatenmigrationsaufgaben>();
		}

		/// <summary>
		/// Returns a collection of objects by the value of the passed attribute.
		/// </summary>
		/// <param name="columnName">column name</param>
		/// <param name="value">value to search for, must not be null</param>
		/// <returns>collection of objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> ObjectsByValue(string columnName, bool? value) {
			return ObjectsByValue<VerwaltungVonDatenmigrationsaufgaben>(columnName, value);
		}
		
		/// <summary>
		/// Returns a collection of objects by the value of the passed attribute.
		/// </summary>
		/// <param name="columnName">column name</param>
		/// <param name="value">value to search for, must not be null</param>
		/// <returns>collection of objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> ObjectsByValue(string columnName, Guid? value) {
			return ObjectsByValue<VerwaltungVonDatenmigrationsaufgaben>(columnName, value);
		}
		
		/// <summary>
		/// Returns a collection of objects by the value of the passed attribute.
		/// </summary>
		/// <param name="columnName">column name</param>
		/// <param name="value">value to search for, must not be null</param>
		/// <returns>collection of objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> ObjectsByValue(string columnName, DateTime? value) {
			return ObjectsByValue<VerwaltungVonDatenmigrationsaufgaben>(columnName, value);
		}
		
		/// <summary>
		/// Returns a collection of objects by the value of the passed attribute.
		/// </summary>
		/// <param name="columnName">column name</param>
		/// <param name="value">value to search for, must not be null</param>
		/// <returns>collection of objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> ObjectsByValue(string columnName, int? value) {
			return ObjectsByValue<VerwaltungVonDatenmigrationsaufgaben>(columnName, value);
		}
		
		/// <summary>
		/// Returns a collection of objects by the value of the passed attribute.
		/// </summary>
		/// <param name="columnName">column name</param>
		/// <param name="value">value to search for, must not be null</param>
		/// <returns>collection of objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> ObjectsByValue(string columnName, decimal? value) {
			return ObjectsByValue<VerwaltungVonDatenmigrationsaufgaben>(columnName, value);
		}
		
		/// <summary>
		/// Returns a collection of objects by the value of the passed attribute.
		/// </summary>
		/// <param name="columnName">column name</param>
		/// <param name="value">value to search for, must not be null</param>
		/// <returns>collection of objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> ObjectsByValue(string columnName, string value) {
			return ObjectsByValue<VerwaltungVonDatenmigrationsaufgaben>(columnName, value);
		}
		
		/// <summary>
		/// Returns a collection of objects using the passed SQL statement.
		/// </summary>
		/// <param name="sql">sql select statement</param>
		/// <param name="settings">database settings to use</param>
		/// <returns>collection of objects</returns>
		public static new IList<VerwaltungVonDatenmigrationsaufgaben> ObjectsUsingSql(string sql, DatabaseSettings settings = null) {
			return ObjectsUsingSql<VerwaltungVonDatenmigrationsaufgaben>(sql, settings);
		}		

		public static string BuildSelectStatementUsingLike(string columnName, object value) {
			// A value that is not a string becomes null in the like condition.
			return BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgaben), new LikeCondition(columnName, value as string), false);
		}

		/// <summary>
		/// Builds a SELECT statement matching the passed condition.
		/// </summary>
		/// <param name="columnName">column name</param>
		/// <param name="value">value of the property</param>
		/// <returns>condition string</returns>
		public static string BuildSelectStatement(string columnName, object value) {
			return BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgaben), new EqualCondition(new EqualColumn(columnName), value), false);
		}

		/// <summary>
		/// Builds a SELECT statement matching the passed condition.
		/// </summary>
		/// <param name="condition">condition to match</param>
		/// <returns>statement string</returns>
		public static string BuildSelectStatement(SqlCondition condition) {
			// The cast to OrderByColumn selects the single-column overload when the argument is
			// null.
			return BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgaben), condition, (OrderByColumn)null, false);
		}
		
		/// <summary>
		/// Builds a SELECT statement matching the passed condition.
		/// </summary>
		/// <param name="condition">condition to match</param>
		/// <param name="orderByColumns">columns to sort by</param>
		/// <returns>statement string</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
			return BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgaben), condition, orderByColumns, null, false);
		}
		
		/// <summary>
		/// Builds a SELECT statement matching the passed condition.
		/// </summary>
		/// <param name="condition">condition to match</param>
		/// <param name="orderByColumns">columns to sort by</param>
		/// <param name="name">optional name of the rule to put as prepended comment</param>
		/// <returns>statement string</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
			// A null order column is passed as a null list rather than as an array holding null.
			return BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgaben), condition, orderByColumns != null ? new []{ orderByColumns } : null, name, false);
		}
		
		/// <summary>
		/// Builds a SELECT statement matching the passed condition.
		/// </summary>
		/// <param name="condition">condition to match</param>
		/// <param name="orderByColumns">columns to sort by</param>
		/// <returns>statement string</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
			return BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgaben), condition, orderByColumns, null, false);
		}
		
		/// <summary>
		/// Builds a SELECT statement matching the passed condition.
		/// </summary>
		/// <param name="condition">condition to match</param>
		/// <param name="orderByColumns">columns to sort by</param>
		/// <param name="tableNameInSql">optional table name to use in the sql</param>
		/// <returns>statement string</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
			return BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgaben), condition, orderByColumns, tableNameInSql, false);
		}
    }
}
