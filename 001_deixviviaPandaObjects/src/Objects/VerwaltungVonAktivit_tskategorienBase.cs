/*
 * Base persistence logic for a management record that holds one owning User and exposes the full
 * list of activity categories. Owner lives in a ReferenceByIdValue wrapper, and every life-cycle
 * override routes through it: amendment checks, reinit, loading from persistent values, update
 * parameters, XML and data-object conversion. Aktivitätskategorien is not among the column names;
 * its getter loads the list lazily and caches it until RefreshDynamicValues clears the cache. The
 * row-action methods hand the attribute name "Aktivitätskategorien" to IObjectAdministration. The
 * static members forward to the generic Object query helpers with this concrete type filled in.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Data.Common;
using System.Xml;
using System.Xml.Serialization;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Attributes;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class VerwaltungVonAktivitätskategorienBase: Object
	{
		static public readonly string TableName = "VerwaltungVonAktivitätskategorien";
		
		/// <summary>
		/// Column list used by GetColumnNamesAsString to build select lists; AllColumnNames holds
		/// the same six names here.
		/// </summary>
		static public readonly string[] ColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
		
		static public readonly string[] AllColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
		
		/// <summary>
		/// Empty, so no property of this type is listed here as a composition.
		/// </summary>
		static public readonly string[] CompositionPropertyNames = new string[0];
		
		public override string DbTableName { get { return TableName; } }
		
		public override Object AddObjectFor(string attributeName)
		{
			// The string comparison is exact and case-sensitive; any other name, including null,
			// falls through to return null.
			if(attributeName == "Aktivitätskategorien")
				return NewObject<Aktivitätskategorie>();
			
			return null;
		}
		
		/// <summary>
		/// Open a new window to view and edit the object Aktivitätskategorie which is multi-referenced in the composition Aktivitätskategorien.
		/// </summary>
		/// <param name="admin">The object administration.</param>
		/// <returns>The URL of the page that should be requested or null in case no redirection is desired.</returns>
		public virtual string AktivitätskategorieAusAktivitätskategorienÖffnen(IObjectAdministration admin)
		{
			// The same attribute name string appears in AddObjectFor, UpdateFromXml and WriteXml,
			// so a rename has to change all of them.
			admin.ActivateSelectedRow("Aktivitätskategorien");
			return null;
		}
		/// <summary>
		/// Insert a new object Aktivitätskategorie into the composition Aktivitätskategorien.
		/// </summary>
		/// <param name="admin">The object administration.</param>
		/// <returns>The URL of the page that should be requested or null in case no redirection is desired.</returns>
		public virtual string AktivitätskategorieInAktivitätskategorienAnlegen(IObjectAdministration admin)
		{
			admin.AddRow("Aktivitätskategorien", true);
			return null;
		}
		/// <summary>
		/// Delete the object Aktivitätskategorie which is multi-referenced in the composition Aktivitätskategorien.
		/// </summary>
		/// <param name="admin">The object administration.</param>
		/// <returns>The URL of the page that should be requested or null in case no redirection is desired.</returns>
		public virtual string AktivitätskategorieAusAktivitätskategorienLöschen(IObjectAdministration admin)
		{
			admin.DeleteSelectedRow("Aktivitätskategorien");
			return null;
		}
		/// <summary>
		/// Move up the object Aktivitätskategorie which is multi-referenced in the composition Aktivitätskategorien.
		/// </summary>
		/// <param name="admin">The object administration.</param>
		/// <returns>The URL of the page that should be requested or null in case no redirection is desired.</returns>
		public virtual string AktivitätskategorieAusAktivitätskategorienNachOben(IObjectAdministration admin)
		{
			admin.MoveUpSelectedRow("Aktivitätskategorien");
			return null;
		}
		/// <summary>
		/// Move down the object Aktivitätskategorie which is multi-referenced in the composition Aktivitätskategorien.
		/// </summary>
		/// <param name="admin">The object administration.</param>
		/// <returns>The URL of the page that should be requested or null in case no redirection is desired.</returns>
		public virtual string AktivitätskategorieAusAktivitätskategorienNachUnten(IObjectAdministration admin)
		{
			admin.MoveDownSelectedRow("Aktivitätskategorien");
			return null;
		}
		
		/// <summary>
		/// Returns a constant 1 whatever the object's state.
		/// </summary>
		public int GetCompositionObjectsCount()
		{
			return 1;
		}
		
		public virtual void DeepCopyFrom(VerwaltungVonAktivitätskategorien source, ProgressObserver progressObserver = null)
		{
			// With a null source the observer receives a null message.
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			base.DeepCopyFrom(source);
			// The finally block ends quiet mode even when the Owner setter throws, so the object
			// is not left quiet.
			StartQuietMode();
			try
			{
				// Only Owner is copied here; a null source sets Owner to null, and the category
				// list is not copied.
				Owner = source?.Owner;
			}
			finally
			{
				StopQuietMode();
			}
		}
		
		public override void DeepLoad()
		{
			// The start time is taken before base.DeepLoad, so the logged duration includes the
			// base work.
			DateTime startTime = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try
			{
				// Each read goes through a value wrapper or the Owner getter, and the result is
				// discarded.
				_ = Id.HasValue;
				_ = Loid.HasValue;
				_ = CreatedOn.HasValue;
				_ = UpdatedOn.HasValue;
				_ = SortKey.HasValue;
				_ = Owner;
			}
			finally
			{
				StopQuietMode();
				// Sits in the finally block, so the duration is logged even when loading throws.
				MethodBase method = MethodBase.GetCurrentMethod();
				if(method != null) Log.LogDuration(method, startTime, ToString(), null);
			}
		}
		
		protected VerwaltungVonAktivitätskategorienBase(): base()
		{
			// The wrapper must exist before anything reads or writes Owner, because both accessors
			// and the later overrides dereference v_Owner.
			v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
		}
		
		/// <summary>
		/// The login of the person, which owns this aktivitaetskategorien-management
		/// </summary>
		public User Owner
		{
			get { return v_Owner._Value; }
			// The static Equals handles null on either side; when the new value equals the current
			// one, the wrapper is not touched.
			set { if (!Equals(v_Owner._Value, value)) v_Owner._Value = value; }
		}
		public ReferenceByIdValue<User> v_Owner { get; }
		
		/// <summary>
		/// All activity categories.
		/// </summary>
		public IList<Aktivitätskategorie> Aktivitätskategorien { get { return aktivitätskategorien ?? ( aktivitätskategorien = AktivitätskategorieBase.AllObjects(DbSettings) ); } }
		/// <summary>
		/// Null means the list is not loaded yet. The getter fills it from
		/// AktivitätskategorieBase.AllObjects with this object's DbSettings, so it holds all
		/// categories, with no filter by Owner. If that call returns null, the getter loads again
		/// on the next access.
		/// </summary>
		protected IList<Aktivitätskategorie> aktivitätskategorien = null;
		
		public override void OnAmended()
		{
			base.OnAmended();
		}
		
		public override bool IsAmended()
		{
			// The base state is checked first and Owner second; either being amended makes the
			// whole object amended.
			if(base.IsAmended()) return true;
			
			if(v_Owner.IsAmended()) return true;
			
			return false;
		}
		
		public override void ReinitValues()
		{
			base.ReinitValues();
			// Reinitialises the Owner wrapper after the base values, keeping it in step with them.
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
			// Dropping the cache makes the next Aktivitätskategorien access load the list again.
			aktivitätskategorien = null;
		}
		
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// When the dictionary lacks an "Owner" key, the current Owner stays as it is;
			// otherwise the value is assigned quietly.
			if(value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
		}
		
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			// The column name here must pair with the parameter name added in
			// AddUpdateCommandParameters.
			AddUpdateAssignment(assignments, "Owner");
		}
		
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// The stored value is v_Owner.Id, the referenced user's Id, not its Loid.
			AddDbParameter(parameters, "Owner", v_Owner.Id);
		}
		
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
				foreach(XmlNode child in node.ChildNodes)
				{
					// Loid is read from the element text, while Owner is read from the child's
					// Loid attribute.
					string newStringValue = child.InnerText;
					string newValueListEntryCode = child.Attributes?["Loid"]?.Value;
					switch(child.Name)
					{
						// Empty text leaves Loid unchanged; text that is not a GUID makes the Guid
						// constructor throw a FormatException.
						case "Loid": if(!String.IsNullOrEmpty(newStringValue)) Loid = new Guid(newStringValue); break;
						// A missing or empty Loid attribute sets Owner to null; a malformed one
						// makes Guid.Parse throw.
						case "Owner": Owner = string.IsNullOrEmpty(newValueListEntryCode) ? (User)null : ObjectByValue<User>("Loid", Guid.Parse(newValueListEntryCode)); break;
						// Category elements are ignored on input, as are child names without a
						// case.
						case "Aktivitätskategorien": break;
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
			writer.WriteElement("Owner", Owner);
			// Reading Aktivitätskategorien here loads the category list if it is not loaded yet.
			writer.WriteElement("Aktivitätskategorien", Aktivitätskategorien?.Select(x => x as Object).ToArray());
		}
		
		public Panda.Objects.DataObjects.VerwaltungVonAktivitätskategorien ToDataObject()
		{
			// Owner is reduced to its Loid. Categories without a Loid are dropped: three
			// categories, one lacking a Loid, give a list of two GUIDs.
			var result = new Panda.Objects.DataObjects.VerwaltungVonAktivitätskategorien {
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				Owner = Owner?.Loid,
				Aktivitätskategorien = Aktivitätskategorien?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList()
			};
			return result;
			
		}
		
		public void UpdateFromDataObject(Panda.Objects.DataObjects.VerwaltungVonAktivitätskategorien from)
		{
			// Only Loid, the two timestamps and Owner are taken over; Id, SortKey and the category
			// list are not. Owner is looked up by Loid.
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Owner = ObjectByLoid<User>(from.Owner);
		}
		
		public override string EntityName
		{
			get { return "Verwaltung von Aktivitätskategorien"; }
		}
		
		static public string GetColumnNamesAsString(string prefix)
		{
			// With prefix "x" each name becomes x.[Id], x.[Loid] and so on, joined by
			// ToCommaSeparatedString.
			return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}
		
		static public VerwaltungVonAktivitätskategorien NewObject()
		{
			return NewObject<VerwaltungVonAktivitätskategorien>();
		}
		
		static public IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// inverseLoid holds the target's Id, or null when the target is not an Object.
			int? inverseLoid = (inverseAttributeTarget as Object)?.Id;
			// Without an attribute name all objects are used; otherwise only those whose attribute
			// matches inverseLoid. Objects without an Id are skipped, and each key joins ToString
			// with the technical Id. ToDictionary throws if two keys coincide.
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<VerwaltungVonAktivitätskategorien>() : ObjectsByValue<VerwaltungVonAktivitätskategorien>(inverseAttributeName, inverseLoid)).Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> AllObjects(DatabaseSettings? settings = null)
		{
			return AllObjects<VerwaltungVonAktivitätskategorien>(settings);
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most 10 rows, sorted by UpdatedOn and then Id. additionalConditions is
			// placed straight after 1=1, so it must begin with its own connective such as and.
			string sql = $@"select top 10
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
			return ObjectsUsingSql<VerwaltungVonAktivitätskategorien>(sql);
		}
		
		static public VerwaltungVonAktivitätskategorien? ObjectById(int? id, DatabaseSettings? settings = null)
		{
			return ObjectById<VerwaltungVonAktivitätskategorien>(id, settings);
		}
		
		static public VerwaltungVonAktivitätskategorien? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
		{
			return ObjectByLoid<VerwaltungVonAktivitätskategorien>(loid, settings);
		}
		
		static public VerwaltungVonAktivitätskategorien OwnObject()
		{
			return OwnObject<VerwaltungVonAktivitätskategorien>();
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> ObjectsByValue(string columnName, bool? value)
		{
			return ObjectsByValue<VerwaltungVonAktivitätskategorien>(columnName, value);
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> ObjectsByValue(string columnName, Guid? value)
		{
			return ObjectsByValue<VerwaltungVonAktivitätskategorien>(columnName, value);
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> ObjectsByValue(string columnName, DateTime? value)
		{
			return ObjectsByValue<VerwaltungVonAktivitätskategorien>(columnName, value);
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> ObjectsByValue(string columnName, int? value)
		{
			return ObjectsByValue<VerwaltungVonAktivitätskategorien>(columnName, value);
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> ObjectsByValue(string columnName, decimal? value)
		{
			return ObjectsByValue<VerwaltungVonAktivitätskategorien>(columnName, value);
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> ObjectsByValue(string columnName, string value)
		{
			return ObjectsByValue<VerwaltungVonAktivitätskategorien>(columnName, value);
		}
		
		static public IList<VerwaltungVonAktivitätskategorien> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
		{
			return ObjectsUsingSql<VerwaltungVonAktivitätskategorien>(sql, settings);
		}
		
		static public string BuildSelectStatementUsingLike(string columnName, object value)
		{
			// value is cast with as, so a non-string value becomes a null LIKE operand.
			return BuildSelectStatement(typeof(VerwaltungVonAktivitätskategorien), new LikeCondition(columnName, value as string));
		}
		
		static public string BuildSelectStatement(string columnName, object value)
		{
			return BuildSelectStatement(typeof(VerwaltungVonAktivitätskategorien), new EqualCondition(new EqualColumn(columnName), value));
		}
		
		static public string BuildSelectStatement(SqlCondition condition)
		{
			return BuildSelectStatement(typeof(VerwaltungVonAktivitätskategorien), condition, (OrderByColumn)null);
		}
		
		static public string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns)
		{
			return BuildSelectStatement(typeof(VerwaltungVonAktivitätskategorien), condition, orderByColumns, null);
		}
		
		static public string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string? name)
		{
			// A single order column is wrapped in a one-element array; null passes through as
			// null.
			return BuildSelectStatement(typeof(VerwaltungVonAktivitätskategorien), condition, orderByColumns == null ? null : new [] { (OrderByColumn)orderByColumns }, name);
		}
		
		static public string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns)
		{
			return BuildSelectStatement(typeof(VerwaltungVonAktivitätskategorien), condition, orderByColumns, null);
		}
		
		static public string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql)
		{
			return BuildSelectStatement(typeof(VerwaltungVonAktivitätskategorien), condition, orderByColumns, tableNameInSql);
		}
		
		static public readonly string IdentifyingAttributeName = "";
	}
}
