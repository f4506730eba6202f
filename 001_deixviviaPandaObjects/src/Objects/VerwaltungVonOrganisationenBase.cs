using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using CsvHelper;
using System.Data.Common;
using System.Net.Mail;
using de.ixvivia.Charis.Conf.Tracing;
using System.Reflection;
using System.Collections;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using System.Linq.Expressions;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Interfaces;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

// Use consistent accessor definitions   
#pragma warning disable CS0108

namespace de.ixvivia.Panda.Objects.Objects
{
	/// <summary>
	/// Baseclass
	/// <br/>
	/// Represents a row in the database table <c>[VerwaltungVonOrganisationen]</c>
	/// <br/>
	/// Generated code: Modifications will be lost
	/// </summary>
	public abstract class VerwaltungVonOrganisationenBase : de.ixvivia.Charis.Objects.Abstract.Object
	{
		public static readonly string TableName = "VerwaltungVonOrganisationen";
		public static readonly string[] ColumnNames = new string[]{"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff" };
		public static readonly string[] AllColumnNames = new string[]{"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff" };
		public static readonly string[] CompositionPropertyNames = new string[]{  };
		public static readonly string IdentifyingAttributeName = "";

		public override string DbTableName
		{
			get
			{
				return "VerwaltungVonOrganisationen";
			}
		}

		/// <summary>
		/// (UTF8) 50 char
		/// </summary> 
		public User Owner { 
			  get { return v_Owner._Value; } 
			  // The equality check avoids reassigning an equal User, so setting the same owner
			  // again does not go through the value setter. Suchbegriff has no such check.
			  set { if (!Equals(v_Owner._Value, value)) v_Owner._Value = value; } 
        }

		/// <summary>
		/// Wert für <see cref="Owner" />
		/// </summary> 
		public ReferenceByIdValue<User> v_Owner
		{
  			  get;
		}

		/// <summary>
		/// (UTF8) 50 char
		/// </summary> 
		public string Suchbegriff { get { return v_Suchbegriff._Value; } set { v_Suchbegriff._Value = value; } }

		/// <summary>
		/// Wert für <see cref="Suchbegriff" />
		/// </summary> 
		public StringValue v_Suchbegriff
		{
  			  get;
		}

		/// <summary />
		public string Anzeige { get { return anzeige == null ? anzeige = GetAnzeige() : anzeige; } }
		protected string anzeige;

		public abstract string GetAnzeige();

		/// <summary>
		/// Virtual composition to <see cref="Organisation" />
		/// <br/>One to many
		/// </summary>
		public IList<Organisation> Organisationen { get { return organisationen == null ? organisationen = GetOrganisationen() : organisationen; } }
		protected IList<Organisation> organisationen;

		public abstract IList<Organisation> GetOrganisationen();

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.AddObjectFor"/>
		public override de.ixvivia.Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
		{
			// Only "Organisationen" creates a child object; any other attribute name yields null.
			if (attributeName == "Organisationen") return NewObject<Organisation>();
			return null;
		}

		/// <summary> Methode im Aktionskatalog 'VerwaltungVonOrganisationen' zur Ausführung durch den Benutzer über eine GUI</summary>
		public virtual string OrganisationAusOrganisationenÖffnen(IObjectAdministration admin)
		{
			// Every GUI action works on the "Organisationen" grid of the admin view and returns
			// null.
			admin.ActivateSelectedRow("Organisationen");
			return null;
		}

		/// <summary> Methode im Aktionskatalog 'VerwaltungVonOrganisationen' zur Ausführung durch den Benutzer über eine GUI</summary>
		public virtual string OrganisationInOrganisationenAnlegen(IObjectAdministration admin)
		{
			admin.AddRow("Organisationen", true);
			return null;
		}

		/// <summary> Methode im Aktionskatalog 'VerwaltungVonOrganisationen' zur Ausführung durch den Benutzer über eine GUI</summary>
		public virtual string OrganisationAusOrganisationenLöschen(IObjectAdministration admin)
		{
			admin.DeleteSelectedRow("Organisationen");
			return null;
		}

		/// <summary> Methode im Aktionskatalog 'VerwaltungVonOrganisationen' zur Ausführung durch den Benutzer über eine GUI</summary>
		public virtual string OrganisationAusOrganisationenNachOben(IObjectAdministration admin)
		{
			admin.MoveUpSelectedRow("Organisationen");
			return null;
		}

		/// <summary> Methode im Aktionskatalog 'VerwaltungVonOrganisationen' zur Ausführung durch den Benutzer über eine GUI</summary>
		public virtual string OrganisationAusOrganisationenNachUnten(IObjectAdministration admin)
		{
			admin.MoveDownSelectedRow("Organisationen");
			return null;
		}

		/// <summary>Returns the number of non-trivial properties, used for generating lists of all VerwaltungVonOrganisationen including composition columns.</summary>
		public int GetCompositionObjectsCount()
		{
			// This counts the single virtual composition, Organisationen, and must match the
			// composition properties shown here.
			return 1;
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.DeepCopyFrom"/>
		public virtual void DeepCopyFrom(VerwaltungVonOrganisationen source, ProgressObserver progressObserver = null)
		{
			// The progress message is taken before the base copy, so it is reported even if the
			// copy fails.
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			base.DeepCopyFrom(source);
			StartQuietMode();
			// Quiet mode covers only the assignments, and finally ends it even if a copy throws.
			// With a null source both properties become null rather than being left unchanged.
			try
			{
				Owner = source?.Owner;
				Suchbegriff = source?.Suchbegriff;
			}
			finally
			{
				StopQuietMode();
			}
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.DeepLoad"/>
		public override void DeepLoad()
		{
			var startTime = System.DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try
			{
				// Each property is read only for its side effect of being loaded; the locals are
				// never used. A new persistent property needs its own line here or DeepLoad will
				// not touch it.
				var i = Id;
				var l = Loid;
				var o = CreatedOn;
				var u = UpdatedOn;
				var s = SortKey;
				var _Owner = Owner;
				var _Suchbegriff = Suchbegriff;
			}
			finally
			{
				StopQuietMode();
				var method = MethodBase.GetCurrentMethod();
				// Duration is logged even when loading throws, because this runs in finally.
				if (method != null) Log.LogDuration(method, startTime, ToString());
			}
		}


		/// <summary>
		/// The value holders are created here so the property accessors never see null. The "false"
		/// passed for Owner is a constructor option whose meaning is defined inside
		/// ReferenceByIdValue.
		/// </summary>
		protected VerwaltungVonOrganisationenBase():base()
		{
			v_Owner =  new ReferenceByIdValue<User>(this, "Owner", false);
			v_Suchbegriff =  new StringValue(this, "Suchbegriff");
		}

		public override void OnAmended()
		{
			base.OnAmended();
		}


		public override bool IsAmended()
		{
			if (base.IsAmended()) return true;
			// Any amended persistent value marks the whole object as amended. A new column needs a
			// check here, or changes to it will not count as amendments.
			if (v_Owner.IsAmended()) return true;
			if (v_Suchbegriff.IsAmended()) return true;

			return false;
		}


		public override void ReinitValues()
		{
			base.ReinitValues();
			// This must list the same values as IsAmended.
			v_Owner.Reinit();
			v_Suchbegriff.Reinit();

		}

		public override void ResetTransientValues()
		{
			base.ResetTransientValues();
		}

		/// <summary>
		/// Inserts of <see cref="Object"/> that are statically a <see cref="Values.SingleReferenceOnPartnerSendingSingleValue"/><br/>
		/// These need to happen only after the new object has been written to the <see cref="Database"/> (so that its Id exists for the row to be written into the database)
		/// </summary>
		protected override void WriteSingleValueCompositions()
		{
			base.WriteSingleValueCompositions();
		}

		protected override void DeleteCompositions()
		{
			base.DeleteCompositions();
		}


		/// <summary>This method will be called after the state of an object is restored from the database and after a new object has been created. It is showing how dynamic value like virtual compositions can be initialized</summary>
		protected override void  RefreshDynamicValues()
		{
			base.RefreshDynamicValues();
			// The cached display text and the organisation list are dropped here, so the next read
			// of Anzeige or Organisationen calls the abstract getter again. Without this they
			// would keep showing values from before a reload.
			anzeige=null;
			organisationen=null;
		}


		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.UpdateObjectFromPersistentValues"/>>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// Keys that are absent leave the current value unchanged, so a partial dictionary
			// updates only the columns it contains.
			if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
			if (value.ContainsKey("Suchbegriff")) v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");
		}


		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.AddUpdateAssignments"/>>
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			// The order and names here must match AddUpdateCommandParameters, because each
			// assignment refers to a parameter with the same column name.
			AddUpdateAssignment(assignments, "Owner");
			AddUpdateAssignment(assignments, "Suchbegriff");
		}


		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.AddUpdateCommandParameters"/>>
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// Owner is stored by its Id through the reference value, not by the User object.
			AddDbParameter(parameters, "Owner", v_Owner.Id);
			AddDbParameter(parameters, "Suchbegriff", Suchbegriff);
		}

		/// <summary>Updates the values of this object from the child elements of the specified XML node</summary>
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					var value = child.InnerText;
					var loid = child.Attributes?["Loid"]?.Value;
					switch (child.Name)
					{
						// An empty Loid element is ignored, so importing a node without a Loid
						// keeps the current one. When a Loid is given, the new value is written to
						// the database at once, before the remaining child elements are applied.
						case "Loid": if (!string.IsNullOrEmpty(value))
							{
								Loid = new System.Guid(value);
								UpdateObjectInDatabase();
							}
							break;


						// Most other properties
						case "Owner": Owner = string.IsNullOrEmpty(loid) ? null: ObjectByValue<User>("Loid", Guid.Parse(loid)); break;
						case "Suchbegriff": Suchbegriff = value; break;
					}
				}
			}
			finally
			{
				StopQuietMode();
			}
		}


		/// <summary>Writes the values of this object to the specified XML writer</summary>
		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
			writer.WriteElement("Owner", Owner);
			writer.WriteElement("Suchbegriff", Suchbegriff);
			// Anzeige and Organisationen are written out but never read back by UpdateFromXml,
			// because they are derived values.
			writer.WriteElement("Anzeige", Anzeige);
			// With a null list, null is passed here rather than an empty array.
			writer.WriteElement("Organisationen", Organisationen?.Select(x => x as Object).ToArray());
		}


		/// <summary> Returns an object an object of the DataObjects classets which does not have object references and therefore can be easily serialized</summary>
		public DataObjects.VerwaltungVonOrganisationen ToDataObject()
		{
			return new DataObjects.VerwaltungVonOrganisationen()
			{
				Id = this.Id,
				Loid = this.Loid,
				CreatedOn = this.CreatedOn,
				UpdatedOn = this.UpdatedOn,
				SortKey = this.SortKey,
				Owner  = Owner?.Loid,
				Suchbegriff  = Suchbegriff,
				Anzeige = Anzeige,
				Organisationen = Organisationen?.Where(x=>x.Loid.HasValue).Select(x=>x.Loid.Value).ToList(),
			};
		}

		/// <summary>Updates a object <see cref="VerwaltungVonOrganisationen"/> from an object of the DataObjects classets</summary>
		public void UpdateFromDataObject(DataObjects.VerwaltungVonOrganisationen from)
		{
			// Id and SortKey are not taken over, so the object keeps its own database identity.
			// Owner is looked up by Loid; a null or unknown Loid sets it to whatever ObjectByLoid
			// returns.
			this.Loid = from.Loid;
			this.CreatedOn = from.CreatedOn;
			this.UpdatedOn = from.UpdatedOn;
			Owner = ObjectByLoid<User>(from.Owner);
			Suchbegriff = from.Suchbegriff;
		}


		public override string EntityName
		{
			get
			{
				return "Verwaltung von Organisationen";
			}
		}


		public static string GetColumnNamesAsString(string prefix)
		{
			// For example, the prefix "x" gives "x.[Id], x.[Loid], ..." with every entry of
			// ColumnNames in order.
			return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}


		/// <summary>Factory method. All object creations should by performed by calling this method instead of direct instantiation. Exceptions are object creations in extending object creation methods</summary>
		public static VerwaltungVonOrganisationen NewObject()
		{
			return Object.NewObject<VerwaltungVonOrganisationen>();
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.KeyIdMap"/>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			var id = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
			// Without an inverse attribute all rows are returned. Otherwise rows are matched on
			// the target's Id, which is null when the target is not an Object.
			var list = string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, id);
			// Keys combine ToString with the technical Id, so that rows with the same display text
			// still get distinct keys. Rows without an Id are skipped.
			return list.Where(x=>x.Id.HasValue).ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => x.Id.GetValueOrDefault());
		}


		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.AllObjects"/>>  
		public static IList<VerwaltungVonOrganisationen> AllObjects(DatabaseSettings settings = null)
		{
			return Object.AllObjects<VerwaltungVonOrganisationen>(settings);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.AllObjects"/>
		public static IList<VerwaltungVonOrganisationen> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)  {
		    // Pages through rows in a stable order: at most 10 rows per call, oldest UpdatedOn
		    // first with Id breaking ties, so a caller can pass the last row's UpdatedOn and Id
		    // back as knownUpTo/knownUpToId to get the next batch. additionalJoins and
		    // additionalConditions are pasted into the SQL text as they are, so a condition must
		    // start with its own "and".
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
			return ObjectsUsingSql<VerwaltungVonOrganisationen>(sql);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectByID"/>
		public static VerwaltungVonOrganisationen ObjectById(int? id, DatabaseSettings settings = null)
		{
			return Object.ObjectById<VerwaltungVonOrganisationen>(id, settings);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectByLoid"/>
		public static VerwaltungVonOrganisationen ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
		{
			return Object.ObjectByLoid<VerwaltungVonOrganisationen>(loid, settings);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.OwnObject"/>
		public static VerwaltungVonOrganisationen OwnObject()
		{
			return Object.OwnObject<VerwaltungVonOrganisationen>();
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue"/>
		public static IList<VerwaltungVonOrganisationen> ObjectsByValue(string columnName, bool? value)
		{
			return Object.ObjectsByValue<VerwaltungVonOrganisationen>(columnName, value);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue"/>
		public static IList<VerwaltungVonOrganisationen> ObjectsByValue(string columnName, Guid? value)
		{
			return Object.ObjectsByValue<VerwaltungVonOrganisationen>(columnName, value);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue"/>
		public static IList<VerwaltungVonOrganisationen> ObjectsByValue(string columnName, DateTime? value)
		{
			return Object.ObjectsByValue<VerwaltungVonOrganisationen>(columnName, value);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue"/>
		public static IList<VerwaltungVonOrganisationen> ObjectsByValue(string columnName, int? value)
		{
			return Object.ObjectsByValue<VerwaltungVonOrganisationen>(columnName, value);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue"/>
		public static IList<VerwaltungVonOrganisationen> ObjectsByValue(string columnName, decimal? value)
		{
			return Object.ObjectsByValue<VerwaltungVonOrganisationen>(columnName, value);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue"/>
		public static IList<VerwaltungVonOrganisationen> ObjectsByValue(string columnName, string value)
		{
			return Object.ObjectsByValue<VerwaltungVonOrganisationen>(columnName, value);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.ObjectsUsingSql"/>
		public static IList<VerwaltungVonOrganisationen> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
		{
			return Object.ObjectsUsingSql<VerwaltungVonOrganisationen>(sql, settings);
		}
 
		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.BuildSelectStatement(Type, string, object)"/>
		public static string BuildSelectStatementUsingLike(string columnName, object value)
		{
			// A value that is not a string becomes null in the LIKE condition.
			return BuildSelectStatement(typeof(VerwaltungVonOrganisationen), new LikeCondition(columnName, value as string), false);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.BuildSelectStatement(Type, string, object)"/>
		public static string BuildSelectStatement(string columnName, object value)
		{
			return BuildSelectStatement(typeof(VerwaltungVonOrganisationen), new EqualCondition(new EqualColumn(columnName), value), false);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.BuildSelectStatement(Type, string, object)"/>
		public static string BuildSelectStatement(SqlCondition condition)
		{
			return BuildSelectStatement(typeof(VerwaltungVonOrganisationen), condition, (OrderByColumn)null, false);
		}
		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.BuildSelectStatement(Type, SqlCondition, OrderByColumn)"/>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return BuildSelectStatement(typeof(VerwaltungVonOrganisationen), condition, orderByColumns, null, false);
		}


		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.BuildSelectStatement(Type, SqlCondition, OrderByColumn, string)"/>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
		{
			return BuildSelectStatement(typeof(VerwaltungVonOrganisationen), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name, false);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.BuildSelectStatement(Type, SqlCondition, OrderByColumn[])"/>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return BuildSelectStatement(typeof(VerwaltungVonOrganisationen), condition, orderByColumns, null, false);
		}

		/// <inheritdoc cref="de.ixvivia.Charis.Objects.Abstract.Object.BuildSelectStatement(Type, SqlCondition, OrderByColumn[], string, bool)"/>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		{
			return BuildSelectStatement(typeof(VerwaltungVonOrganisationen), condition, orderByColumns, tableNameInSql, false);
		}


	}
}
