/*
 * A persistent entity base mapped to the VerwaltungVonLeistungsnachweise table, holding four
 * stored values (Owner, Organisation, Aktivität, Suchbegriff) in value wrappers created by the
 * constructor. Two lists and a display text are not stored; subclasses compute them through
 * abstract getters, the results are cached lazily, and RefreshDynamicValues clears the cache.
 * Stored values reach the database through the matching pair AddUpdateAssignments and
 * AddUpdateCommandParameters and come back through UpdateObjectFromPersistentValues. The class
 * also converts to and from XML and a flat data object. Static helpers pass the concrete
 * VerwaltungVonLeistungsnachweise type to the generic query methods of the base class.
 */
using System.Collections.Generic;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;
using CsvHelper.Configuration;
using System.Xml;
using System.Data.Common;
using de.ixvivia.Charis.Conf;
using System.Data.SqlTypes;
using System.Linq;
using de.ixvivia.Charis.Conf.Tracing;
using System.Reflection;
using de.ixvivia.Charis.Objects.SqlHelper;
using System;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.Querying;
using de.ixvivia.Charis.Collections;

namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class VerwaltungVonLeistungsnachweiseBase : de.ixvivia.Charis.Objects.Abstract.Object {
		public static readonly string TableName = "VerwaltungVonLeistungsnachweise";
		/// <summary>
		/// Only stored columns appear here; MöglicheAktivitäten, Anzeige and Leistungsnachweise are
		/// computed, so they are absent from both arrays and from every SQL select list built from
		/// ColumnNames.
		/// </summary>
		public static readonly string[] ColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Organisation", "Aktivität", "Suchbegriff" };
		public static readonly string[] AllColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Organisation", "Aktivität", "Suchbegriff" };
		public static readonly string[] CompositionPropertyNames = new string[] {  };
		public static readonly string IdentifyingAttributeName = "";
		/// <summary>
		/// Cache for MöglicheAktivitäten; null means not yet computed, and RefreshDynamicValues
		/// sets it back to null.
		/// </summary>
		protected IList<Aktivität> möglicheAktivitäten;
		protected string anzeige;
		protected IList<Leistungsnachweis> leistungsnachweise;
		/// <summary>
		/// Subclasses supply the computed values; the property getters below call these on first
		/// access and cache the result.
		/// </summary>
		public abstract IList<Aktivität> GetMöglicheAktivitäten();
		public abstract string GetAnzeige();
		public abstract IList<Leistungsnachweis> GetLeistungsnachweise();
		public override string DbTableName => TableName;
		/// <summary>
		/// Maps each list attribute name to a fresh instance of its element type; any other name
		/// returns null, including the single-reference attributes. The match is exact and
		/// case-sensitive.
		/// </summary>
		public override de.ixvivia.Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
		{
			switch (attributeName)
			{
				case "MöglicheAktivitäten":
										return NewObject<Aktivität>();
				case "Leistungsnachweise":
										return NewObject<Leistungsnachweis>();
				default:
					return null;
			}
		}
		/// <summary>
		/// Asks the administration UI to activate the row selected in the Leistungsnachweise list;
		/// the null result is returned in every case.
		/// </summary>
		public virtual string LeistungsnachweisAusLeistungsnachweiseÖffnen(de.ixvivia.Charis.Interfaces.IObjectAdministration admin)
		{
			admin.ActivateSelectedRow("Leistungsnachweise");
			return null;
		}
		public int GetCompositionObjectsCount()
		{
			int result = 1;
		    return result;
		}
		/// <summary>
		/// Reports progress before copying anything, then copies the base state, then copies the
		/// four stored values. The referenced User, Organisation and Aktivität objects are assigned
		/// as they are, not cloned; the computed lists are not copied and are recomputed by their
		/// getters.
		/// </summary>
		public virtual void DeepCopyFrom(Panda.Objects.Objects.VerwaltungVonLeistungsnachweise source, ProgressObserver progressObserver = null)
		{
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			base.DeepCopyFrom(source);
			// The finally block always ends quiet mode, even when an assignment throws.
			this.StartQuietMode();
		    try
			{
				this.Owner = source?.Owner;
				this.Organisation = source?.Organisation;
				this.Aktivität = source?.Aktivität;
				this.Suchbegriff = source?.Suchbegriff;
			}
			finally
			{
				this.StopQuietMode();
			}
		}
		/// <summary>
		/// Reads every stored property and discards the value, so each getter, and any lazy work
		/// inside the value wrappers, runs here rather than on a later access; the elapsed time is
		/// logged even when loading throws.
		/// </summary>
		public override void DeepLoad()
		{
			var startTime = DateTime.Now;
			base.DeepLoad();
			this.StartQuietMode();
		    try
			{
				_ = this.Id.HasValue;
				_ = this.Loid.HasValue;
				_ = this.CreatedOn.HasValue;
				_ = this.UpdatedOn.HasValue;
				_ = this.SortKey.HasValue;
				_ = this.Owner;
				_ = this.Organisation;
				_ = this.Aktivität;
				_ = this.Suchbegriff;
			}
			finally
			{
				this.StopQuietMode();
				var s = MethodBase.GetCurrentMethod();
				// startTime was taken before base.DeepLoad, so the logged duration includes the
				// base load.
				if (s != null) de.ixvivia.Charis.Conf.Tracing.Log.LogDuration(s, startTime, this.ToString());
			}
		}
		/// <summary>
		/// Each wrapper gets its column name; the same names are used as keys in
		/// UpdateObjectFromPersistentValues and as parameter names in AddUpdateCommandParameters.
		/// </summary>
		protected VerwaltungVonLeistungsnachweiseBase()
		{
			this.v_Owner = new ReferenceByIdValue<User>(this, "Owner");
			this.v_Organisation = new ReferenceByIdValue<Organisation>(this, "Organisation");
			this.v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität");
			this.v_Suchbegriff = new StringValue(this, "Suchbegriff");
		}
		/// <summary>
		/// The reference setters skip the assignment when object.Equals finds the new value equal
		/// to the current one. The Suchbegriff setter, by contrast, always assigns.
		/// </summary>
		public User Owner { get => this.v_Owner._Value; set { if (!object.Equals(this.v_Owner._Value, value)) { this.v_Owner._Value = value; } } }
		public ReferenceByIdValue<User> v_Owner { get; }
		public Organisation Organisation { get => this.v_Organisation._Value; set { if (!object.Equals(this.v_Organisation._Value, value)) { this.v_Organisation._Value = value; } } }
		public ReferenceByIdValue<Organisation> v_Organisation { get; }
		/// <summary>
		/// A null result from GetMöglicheAktivitäten is not cached, so the abstract method runs
		/// again on every access until it returns a list; Anzeige and Leistungsnachweise behave the
		/// same way.
		/// </summary>
		public IList<Aktivität> MöglicheAktivitäten { get => this.möglicheAktivitäten ?? (this.möglicheAktivitäten = GetMöglicheAktivitäten()); }
		public Aktivität Aktivität { get => this.v_Aktivität._Value; set { if (!object.Equals(this.v_Aktivität._Value, value)) { this.v_Aktivität._Value = value; } } }
		public ReferenceByIdValue<Aktivität> v_Aktivität { get; }
		public string Suchbegriff { get => this.v_Suchbegriff._Value; set { this.v_Suchbegriff._Value = value; } }
		public StringValue v_Suchbegriff { get; }
		public string Anzeige { get { if (this.anzeige != null) return this.anzeige; this.anzeige = GetAnzeige(); return this.anzeige; } }
		public IList<Leistungsnachweis> Leistungsnachweise { get => this.leistungsnachweise ?? (this.leistungsnachweise = GetLeistungsnachweise()); }
		public override void OnAmended()
		{
			base.OnAmended();
		}
		/// <summary>
		/// Only the base state and the four wrappers count as changes; the cached computed values
		/// never make the object amended.
		/// </summary>
		public override bool IsAmended()
		{
			if (base.IsAmended()) return true;
			if (this.v_Owner.IsAmended()) return true;
			if (this.v_Organisation.IsAmended()) return true;
			if (this.v_Aktivität.IsAmended()) return true;
			if (this.v_Suchbegriff.IsAmended()) return true;
			return false;
		}
		/// <summary>
		/// Base values are reset first, then each wrapper of this class.
		/// </summary>
		public override void ReinitValues()
		{
			base.ReinitValues();
			this.v_Owner.Reinit();
			this.v_Organisation.Reinit();
			this.v_Aktivität.Reinit();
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
		/// <summary>
		/// Only the computed caches are cleared; stored values stay as they are, and the next
		/// getter access recomputes each cache.
		/// </summary>
		protected override void RefreshDynamicValues()
		{
			base.RefreshDynamicValues();
			this.möglicheAktivitäten = null;
			this.anzeige = null;
			this.leistungsnachweise = null;
		}
		/// <summary>
		/// A key missing from the dictionary leaves the current value unchanged; a key that is
		/// present assigns its raw value quietly.
		/// </summary>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			if (value.ContainsKey("Owner"))
				this.v_Owner.AssignValueQuietly(value["Owner"], "Owner");
			if (value.ContainsKey("Organisation"))
				this.v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
			if (value.ContainsKey("Aktivität"))
				this.v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
			if (value.ContainsKey("Suchbegriff"))
				this.v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");
		}
		/// <summary>
		/// The assignment names must match the parameter names in AddUpdateCommandParameters one to
		/// one; adding a column requires both, plus ColumnNames.
		/// </summary>
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			this.AddUpdateAssignment(assignments, "Owner");
			this.AddUpdateAssignment(assignments, "Organisation");
			this.AddUpdateAssignment(assignments, "Aktivität");
			this.AddUpdateAssignment(assignments, "Suchbegriff");
		}
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// References are written as the wrapper's integer Id, not as the object's Loid.
			this.AddDbParameter(parameters, "Owner", this.v_Owner.Id);
			this.AddDbParameter(parameters, "Organisation", this.v_Organisation.Id);
			this.AddDbParameter(parameters, "Aktivität", this.v_Aktivität.Id);
			this.AddDbParameter(parameters, "Suchbegriff", this.Suchbegriff);
		}
		/// <summary>
		/// Child elements are handled in document order and unknown element names are ignored. When
		/// a Loid element is reached, the object is written to the database at once with the fields
		/// assigned up to that point.
		/// </summary>
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			this.StartQuietMode();
		    try
			{
				foreach (XmlNode childNode in node.ChildNodes)
				{
					var innerText = childNode.InnerText;
					var loidAttribute = childNode.Attributes?["Loid"]?.Value;
					switch (childNode.Name)
					{
						case "Loid":
							if (!string.IsNullOrEmpty(innerText))
							{
								base.Loid = new Guid(innerText);
								this.UpdateObjectInDatabase();
							}
							break;
						case "Owner":
							// Owner is resolved only by the Loid attribute; without one it becomes
							// null even if the element has text. A malformed Guid makes Guid.Parse
							// throw.
							this.Owner = string.IsNullOrEmpty(loidAttribute) ? null : Charis.Objects.Abstract.Object.ObjectByValue<User>("Loid", Guid.Parse(loidAttribute));
							break;
						case "Organisation":
							// The lookup by Anzeige equal to the element text is a fallback that
							// runs only when a Loid attribute exists but finds no Organisation.
							this.Organisation = string.IsNullOrEmpty(loidAttribute) ? null : Charis.Objects.Abstract.Object.ObjectByValue<Organisation>("Loid", Guid.Parse(loidAttribute)) ?? Charis.Objects.Abstract.Object.ObjectByValue<Organisation>("Anzeige", innerText);
							break;
						case "Aktivität":
							// Aktivität must come from MöglicheAktivitäten: first by Loid, then by
							// Bezeichnung. For example, an unknown Loid with the text "Beratung"
							// selects the entry whose Bezeichnung is "Beratung". An empty list
							// skips Guid.Parse entirely.
							this.Aktivität = string.IsNullOrEmpty(loidAttribute) ? null : MöglicheAktivitäten?.FirstOrDefault(x => object.Equals(Guid.Parse(loidAttribute), x.Loid)) ?? MöglicheAktivitäten?.FirstOrDefault(x => object.Equals(x.Bezeichnung, innerText));
							break;
						case "Suchbegriff":
							this.Suchbegriff = innerText;
							break;
					}
				}
			}
			finally
			{
				this.StopQuietMode();
			}
		}
		/// <summary>
		/// Writing triggers the lazy computation of all three caches. MöglicheAktivitäten, Anzeige
		/// and Leistungsnachweise are written but ignored by UpdateFromXml.
		/// </summary>
		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
			writer.WriteElement("Owner", this.Owner);
			writer.WriteElement("Organisation", this.Organisation);
			writer.WriteElement("MöglicheAktivitäten", MöglicheAktivitäten?.Select(x => (Charis.Objects.Abstract.Object)x).ToArray());
			writer.WriteElement("Aktivität", this.Aktivität);
			writer.WriteElement("Suchbegriff", this.Suchbegriff);
			writer.WriteElement("Anzeige", this.Anzeige);
			writer.WriteElement("Leistungsnachweise", Leistungsnachweise?.Select(x => (Charis.Objects.Abstract.Object)x).ToArray());
		}
		/// <summary>
		/// References are flattened to their Loids. List members without a Loid are dropped, and a
		/// null list stays null rather than becoming empty.
		/// </summary>
		public DataObjects.VerwaltungVonLeistungsnachweise ToDataObject()
		{
			return new DataObjects.VerwaltungVonLeistungsnachweise
			{
				Id = this.Id,
				Loid = this.Loid,
				CreatedOn = this.CreatedOn,
				UpdatedOn = this.UpdatedOn,
				SortKey = this.SortKey,
				Owner = this.Owner?.Loid,
				Organisation = this.Organisation?.Loid,
				MöglicheAktivitäten = MöglicheAktivitäten?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
				Aktivität = this.Aktivität?.Loid,
				Suchbegriff = this.Suchbegriff,
				Anzeige = this.Anzeige,
				Leistungsnachweise = Leistungsnachweise?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList()
			};
		}
		/// <summary>
		/// Id, SortKey and the computed values are not taken over; the reference Loids are resolved
		/// back to objects through ObjectByLoid.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.VerwaltungVonLeistungsnachweise from)
		{
			this.Loid = from.Loid;
			this.CreatedOn = from.CreatedOn;
			this.UpdatedOn = from.UpdatedOn;
			this.Owner = Charis.Objects.Abstract.Object.ObjectByLoid<User>(from.Owner);
			this.Organisation = Charis.Objects.Abstract.Object.ObjectByLoid<Organisation>(from.Organisation);
			this.Aktivität = Charis.Objects.Abstract.Object.ObjectByLoid<Aktivität>(from.Aktivität);
			this.Suchbegriff = from.Suchbegriff;
		}
		public override string EntityName => "Verwaltung von Leistungsnachweise";
		public static new string GetColumnNamesAsString(string prefix)
		{
			// With prefix "x" this yields a comma-separated list such as x.[Id] through
			// x.[Suchbegriff], with each name in brackets so that names like Aktivität work in
			// SQL.
			return ColumnNames.Select(name => (prefix + ".[" + name + "]")).ToCommaSeparatedString();
		}
		///<summary>Erzeugt ein neue Instanz vom Typ VerwaltungVonLeistungsnachweise.</summary>
		///<returns>Neue Instanz vom Typ VerwaltungVonLeistungsnachweise.</returns>
		public static new VerwaltungVonLeistungsnachweise NewObject() { return (VerwaltungVonLeistungsnachweise)Charis.Objects.Abstract.Object.NewObject<VerwaltungVonLeistungsnachweise>(); }
		public static new IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// With no inverse attribute, all objects are used; otherwise only objects whose column
			// equals the target's Id, which is null if the target is not a framework Object.
			// Objects without an Id are skipped. The key is ToString plus the technical Id text,
			// and duplicate keys make ToDictionary throw.
			return ((string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id)).Where(x => x.Id.HasValue).ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => x.Id.GetValueOrDefault()));
		}
		public static new IList<VerwaltungVonLeistungsnachweise> AllObjects(de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
		{
			return Charis.Objects.Abstract.Object.AllObjects<VerwaltungVonLeistungsnachweise>(settings);
		}
		public static new IList<VerwaltungVonLeistungsnachweise> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most 10 rows, oldest UpdatedOn first with Id breaking ties, and the
			// known-up-to condition continues after the last row already seen. Because the joins
			// and conditions are inserted as text after 1=1, each condition must begin with a
			// connective such as "and".
			return Charis.Objects.Abstract.Object.ObjectsUsingSql<VerwaltungVonLeistungsnachweise>($@"select top 10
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
		///<summary>Objekt mit der angegebenen Id.</summary>
		///<param name="id">Die Id als Integer.</param>
		///<returns>Das Objekt mit der angegebenen Id.</returns>
		public static new VerwaltungVonLeistungsnachweise ObjectById(int? id, de.ixvivia.Charis.Conf.DatabaseSettings settings = null) { return Charis.Objects.Abstract.Object.ObjectById<VerwaltungVonLeistungsnachweise>(id, settings); }
		///<summary>Objekt mit der angegebenen Loid.</summary>
		///<remarks>Eine Loid ist ein Datenbanktechnischer 16-Byte-Schlüssel.</remarks>
		///<param name="loid">Die System-Id als Guid.</param>
		///<returns>Das Objekt mit der angegebenen Loid.</returns>
		public static new VerwaltungVonLeistungsnachweise ObjectByLoid(Guid? loid, de.ixvivia.Charis.Conf.DatabaseSettings settings = null) { return Charis.Objects.Abstract.Object.ObjectByLoid<VerwaltungVonLeistungsnachweise>(loid, settings); }
		///<summary>Das dem aktuellen Nutzer zugeordnete Objekt.</summary>
		///<returns>Das Nutzerobjekt.</returns>
		public static new VerwaltungVonLeistungsnachweise OwnObject() { return Charis.Objects.Abstract.Object.OwnObject<VerwaltungVonLeistungsnachweise>(); }
		/// <summary>
		/// One overload per value type lets the generic base build a typed comparison for the given
		/// column.
		/// </summary>
		public static new IList<VerwaltungVonLeistungsnachweise> ObjectsByValue(string columnName, bool? value) { return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonLeistungsnachweise>(columnName, value); }
		public static new IList<VerwaltungVonLeistungsnachweise> ObjectsByValue(string columnName, Guid? value) { return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonLeistungsnachweise>(columnName, value); }
		public static new IList<VerwaltungVonLeistungsnachweise> ObjectsByValue(string columnName, DateTime? value) { return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonLeistungsnachweise>(columnName, value); }
		public static new IList<VerwaltungVonLeistungsnachweise> ObjectsByValue(string columnName, int? value) { return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonLeistungsnachweise>(columnName, value); }
		public static new IList<VerwaltungVonLeistungsnachweise> ObjectsByValue(string columnName, decimal? value) { return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonLeistungsnachweise>(columnName, value); }
		public static new IList<VerwaltungVonLeistungsnachweise> ObjectsByValue(string columnName, string value) { return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonLeistungsnachweise>(columnName, value); }
		public static new IList<VerwaltungVonLeistungsnachweise> ObjectsUsingSql(string sql, de.ixvivia.Charis.Conf.DatabaseSettings settings = null) { return Charis.Objects.Abstract.Object.ObjectsUsingSql<VerwaltungVonLeistungsnachweise>(sql, settings); }
		/// <summary>
		/// The value is cast with as string, so any value that is not a string becomes null in the
		/// LIKE condition.
		/// </summary>
		public static string BuildSelectStatementUsingLike(string columnName, object value) { return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonLeistungsnachweise), new LikeCondition(columnName, value as string)); }
		public static string BuildSelectStatement(string columnName, object value) { return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonLeistungsnachweise), new EqualCondition(new EqualColumn(columnName), value)); }
		public static string BuildSelectStatement(SqlCondition condition) { return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonLeistungsnachweise), condition); }
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) { return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonLeistungsnachweise), condition, orderByColumns); }
		/// <summary>
		/// The single order column is wrapped in an array; a null column is passed on as null
		/// rather than as an empty array.
		/// </summary>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) { return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonLeistungsnachweise), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name); }
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) { return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonLeistungsnachweise), condition, orderByColumns); }
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) { return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonLeistungsnachweise), condition, orderByColumns, tableNameInSql); }
	}
}
