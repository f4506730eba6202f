/*
 * An abstract persistent entity for the MeineArbeitstage table. It stores three columns of its
 * own: Owner, a User reference kept by id, and the dates Von and Bis, each held in a value holder.
 * The Arbeitstage list and the computed values Anzeige, SummeSollStunden, SummeIstStunden and
 * Stundenkonto come from abstract getters that a subclass implements; they are cached in protected
 * fields until RefreshDynamicValues clears them. Loading, saving, XML and data-object conversion
 * all go through base-class hooks that handle the same three stored columns. The static helpers
 * forward to the generic base methods, fixing MeineArbeitstage as the type argument.
 */
using CsvHelper;
using CsvHelper.Configuration;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class MeineArbeitstageBase : Charis.Objects.Abstract.Object
    {
        public override string DbTableName => "MeineArbeitstage";

        public override string EntityName => "Meine Arbeitstage";

        /// <summary>
        /// Only the attribute name "Arbeitstage" yields a new Arbeitstag; any other name returns
        /// null.
        /// </summary>
        public override Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
        {
            if (attributeName == "Arbeitstage") return NewObject<Arbeitstag>();
            return null;
		}

        public abstract string ArbeitstageAktualisieren( IObjectAdministration admin);

        /// <summary>
        /// This and the next two actions hand the "Arbeitstage" attribute name to the
        /// administration object and always return null.
        /// </summary>
        public virtual string ArbeitstagAusArbeitstageÖffnen( IObjectAdministration admin) 
		{
			admin.ActivateSelectedRow("Arbeitstage");

			return null;
		}

        public virtual string ArbeitstagInArbeitstageAnlegen( IObjectAdministration admin) 
		{
			admin.AddRow("Arbeitstage");

			return null;
		}

        public virtual string ArbeitstagAusArbeitstageLöschen( IObjectAdministration admin) 
		{
			admin.DeleteSelectedRow("Arbeitstage");

			return null;
		}

        public int GetCompositionObjectsCount() => 1;

        /// <summary>
        /// Reports progress first, then lets the base class copy its part, and only then copies
        /// Owner, Von and Bis. The Arbeitstage list and the cached computed values are not copied.
        /// </summary>
        public virtual void DeepCopyFrom( MeineArbeitstage source, ProgressObserver progressObserver = null)
		{
		progressObserver?.IncrementCountAndUpdateMessage($"{source}" );
		base.DeepCopyFrom( source );
		StartQuietMode();
		// The finally block ends quiet mode even if an assignment throws. If source is null, the
		// ?. reads yield null for all three values.
		try
		{
			Owner = source?.Owner;
			Von = source?.Von;
			Bis = source?.Bis;
		}
		finally
		{
			StopQuietMode();
		}
		}

		public override void DeepLoad()
		{
		// The start time is taken before base.DeepLoad, so the logged duration includes the base
		// class load.
		DateTime startUtc = DateTime.Now;

		base.DeepLoad();

		StartQuietMode();
		
		try
		{
		// The discarded reads touch every stored property, so any work their getters do happens
		// now, inside quiet mode. Owner is a reference and is read directly instead of through
		// HasValue.
		_=Id.HasValue;
		_=Loid.HasValue;
		_=CreatedOn.HasValue;
		_=UpdatedOn.HasValue;
		_=SortKey.HasValue;
		_=Owner;
		_=Von.HasValue;
		_=Bis.HasValue;
		}
		finally
		{
		StopQuietMode();

		// Logging sits in the finally block, so the duration is logged even when loading throws.
		Log.LogDuration(MethodBase.GetCurrentMethod(), startUtc, ToString());
		}
		}

        static public readonly string TableName = "MeineArbeitstage";

		/// <summary>
		/// The order is base columns first, then Owner, Von and Bis. GetColumnNamesAsString builds
		/// the select list from this array.
		/// </summary>
		static public readonly string[] ColumnNames = {
		"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Von", "Bis" };

		static public readonly string[] AllColumnNames = {
		"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Von", "Bis" };

		static public readonly string[] CompositionPropertyNames = {
		 };

		static public readonly string IdentifyingAttributeName = "";

        /// <summary>
        /// These caches mean "not computed yet" when null. Because the properties use ??=, a getter
        /// that returns null is called again on every access.
        /// </summary>
        protected IList<Arbeitstag> arbeitstage = null;
        protected string anzeige = null;
        protected decimal? summeSollStunden = null;
        protected decimal? summeIstStunden = null;
        protected decimal? stundenkonto = null;

        public abstract IList<Arbeitstag> GetArbeitstage();
        public abstract string GetAnzeige();
        public abstract decimal? GetSummeSollStunden();
        public abstract decimal? GetSummeIstStunden();
        public abstract decimal? GetStundenkonto();
        
        /// <summary>
        /// The property names given to the holders match the column and dictionary keys used in
        /// UpdateObjectFromPersistentValues and in the save methods.
        /// </summary>
        protected MeineArbeitstageBase() {
            v_Owner = new ReferenceByIdValue<User>( this, "Owner" );
            v_Von = new DateValue( this, "Von" );
            v_Bis = new DateValue( this, "Bis" );
            }

        	public User Owner
		{
			get { return v_Owner._Value;  }
			// Owner is assigned only when object.Equals reports a change, whereas Von and Bis
			// always assign.
			set { if (!object.Equals(v_Owner._Value, value)) v_Owner._Value = value; }
		}

		public ReferenceByIdValue<User> v_Owner {get;}

		public IList<Arbeitstag> Arbeitstage
		{
			get { return arbeitstage ??= GetArbeitstage(); }
		}

		public DateTime?
			Von
		{
			get { return v_Von._Value;  }
			set { v_Von._Value = value; }
		}

		public DateValue v_Von {get;}

		public DateTime?
			Bis
		{
			get { return v_Bis._Value;  }
			set { v_Bis._Value = value; }
		}

		public DateValue v_Bis {get;}

		public string Anzeige { get { return anzeige ??= GetAnzeige();  } }

		public decimal? SummeSollStunden { get { return summeSollStunden ??= GetSummeSollStunden();  } }

		public decimal? SummeIstStunden { get { return summeIstStunden ??= GetSummeIstStunden();  } }

		public decimal? Stundenkonto { get { return stundenkonto ??= GetStundenkonto();  } }
		  /// <summary>
		  /// Adds nothing to the base behaviour.
		  /// </summary>
		  public override void OnAmended()
	  {
		base.OnAmended();

	  }

	  /// <summary>
	  /// Only the base state and the three stored holders count as amendments. The cached list and
	  /// the computed values never make the object amended.
	  /// </summary>
	  public override bool IsAmended()
	  {
		if (base.IsAmended()) return true;
	
		if(v_Owner.IsAmended()) return true;

		if(v_Von.IsAmended()) return true;

		if(v_Bis.IsAmended()) return true;

		return false;
		}

    /// <summary>
    /// Each stored holder is reinitialised after the base values.
    /// </summary>
    public override void ReinitValues()
	{
		base.ReinitValues();
		v_Owner.Reinit();
		v_Von.Reinit();
		v_Bis.Reinit();
	}

    public override void ResetTransientValues()
	{
		base.ResetTransientValues();
	}  

	
  		# region CompositionManipulation

	  protected override void WriteSingleValueCompositions()
	  {
		base.WriteSingleValueCompositions();
	  }

	  protected override void DeleteCompositions()
	  {
		base.DeleteCompositions();
	  }

	  #endregion

		/// <summary>
		/// Clearing all five caches makes the next property access call its abstract getter again.
		/// </summary>
		protected override void RefreshDynamicValues()
		{
		base.RefreshDynamicValues();
		arbeitstage = null;
		anzeige = null;
		summeSollStunden = null;
		summeIstStunden = null;
		stundenkonto = null;
		}

        /// <summary>
        /// Only keys present in the dictionary are assigned. Missing keys leave the current value
        /// untouched, and each assignment is made quietly.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
            base.UpdateObjectFromPersistentValues(value);

			if(value.ContainsKey("Owner")) v_Owner.AssignValueQuietly( value[ "Owner" ], "Owner" );
			if(value.ContainsKey("Von")) v_Von.AssignValueQuietly( value[ "Von" ], "Von" );
			if(value.ContainsKey("Bis")) v_Bis.AssignValueQuietly( value[ "Bis" ], "Bis" );
	    }

		#region Save

		/// <summary>
		/// These assignment names must match the parameter names added in
		/// AddUpdateCommandParameters.
		/// </summary>
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);

			AddUpdateAssignment(assignments, "Owner");
			AddUpdateAssignment(assignments, "Von");
			AddUpdateAssignment(assignments, "Bis");
		}

		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);

			// Owner is stored as the referenced object's numeric id, not as the object itself.
			AddDbParameter(parameters, "Owner", v_Owner.Id);
			AddDbParameter(parameters, "Von", Von);
			AddDbParameter(parameters, "Bis", Bis);
		}

		#endregion

		#region Xml In-/Export

		/// <summary>
		/// Aktualisiert dieses Objekt mit den Daten, die in der vorgegebenen XmlNode enthalten sind.
		/// </summary>
		/// <param name="node">Enthaelt die Daten, mit denen dieses Objekt aktualisiert wird.</param>
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);

			StartQuietMode();
			
			try
			{
                // Children are handled in document order, and unknown element names are ignored. A
                // "Loid" element writes to the database immediately through
                // UpdateObjectInDatabase.
                foreach(XmlNode child in node.ChildNodes)
				{
					string text = child.InnerText;
					string loid = child.Attributes?["Loid"]?.Value;

					switch (child.Name)
				    {
						case "Loid" :
							Loid = string.IsNullOrEmpty(text) ? null : new Guid(text);
							UpdateObjectInDatabase();
							break;
						case "Owner" :
							// Owner is resolved from the child's Loid attribute, not from its
							// text. Guid.Parse throws on malformed input, as do new Guid and
							// DateTime.Parse on the other branches.
							Owner = string.IsNullOrEmpty(loid) ? null : ObjectByValue<User>("Loid", Guid.Parse(loid));
							break;
						case "Von" :
							// Dates are parsed with the invariant culture, independent of the
							// machine's locale.
							Von = string.IsNullOrEmpty(text) ? null : DateTime.Parse(text, CultureInfo.InvariantCulture);
							break;
						case "Bis" :
							Bis = string.IsNullOrEmpty(text) ? null : DateTime.Parse(text, CultureInfo.InvariantCulture);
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
		/// Schreibt dieses Objekt in den als Parameter gegebenen Writer.
		/// </summary>
		/// <param name="writer">Der Writer, in den dieses Objekt geschrieben wird.</param>
		public override void WriteXml(XmlWriter writer)
		{	
			base.WriteXml(writer);

			// The computed elements written below are not read back by UpdateFromXml. Reading them
			// here also fills their caches.
			writer.WriteElement("Owner", Owner);
			writer.WriteElement("Arbeitstage", Arbeitstage?.Select(x => x as Charis.Objects.Abstract.Object)?.ToArray());
			writer.WriteElement("Von", Von);
			writer.WriteElement("Bis", Bis);

			writer.WriteElement("Anzeige", this.Anzeige);
			writer.WriteElement("SummeSollStunden", this.SummeSollStunden);
			writer.WriteElement("SummeIstStunden", this.SummeIstStunden);
			writer.WriteElement("Stundenkonto", this.Stundenkonto);
		}

		#endregion
        #region Data Transfer

        /// <summary>
        /// Erzeugt eine Kopie dieses Objekts als einfachen Datenträger, der Loid- und nicht Id-Referenzen enthält.
        /// </summary>
        /// <returns>Die Kopie dieses Objekts als einfacher Datenträger.</returns>
        public Panda.Objects.DataObjects.MeineArbeitstage ToDataObject()
        {
			// References become Loids. For example, three Arbeitstage, one of them with a null
			// Loid, produce a list of two Guids.
			Panda.Objects.DataObjects.MeineArbeitstage result = new Panda.Objects.DataObjects.MeineArbeitstage();
			result.Id = Id;
			result.Loid = Loid;
			result.CreatedOn = CreatedOn;
			result.UpdatedOn = UpdatedOn;
			result.SortKey = SortKey;

			result.Owner = Owner?.Loid;
			result.Arbeitstage = Arbeitstage?.Where(x => x.Loid != null)?.Select(x => x.Loid.Value)?.ToList();
			result.Von = Von;
			result.Bis = Bis;

			result.Anzeige = Anzeige;
			result.SummeSollStunden = SummeSollStunden;
			result.SummeIstStunden = SummeIstStunden;
			result.Stundenkonto = Stundenkonto;
			return result;
		}

		/// <summary>
        /// Aktualisiert dieses Objekt mit den gegebenen Daten.
        /// </summary>
        /// <param name="from">Die Aktualisierungsdaten für dieses Objekt.</param>
        public void UpdateFromDataObject(Panda.Objects.DataObjects.MeineArbeitstage from)
		{
			// Id and SortKey are not taken over, and the Arbeitstage list and computed values in
			// from are ignored. Owner is looked up by its Loid.
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;

			Owner = ObjectByLoid<User>( from.Owner );
		Von = from.Von;
		Bis = from.Bis;
		}

        #endregion

		#region Static Methods

		public static string GetColumnNamesAsString(string prefix)
		{
		// With prefix "x", each column becomes x.[Id], x.[Loid] and so on, joined by
		// ToCommaSeparatedString.
		return ColumnNames.Select( name => prefix + ".[" + name + "]" ).ToCommaSeparatedString();
		}
			
		public static MeineArbeitstage NewObject() => NewObject<MeineArbeitstage>();

		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
		// Without an inverse attribute name, all objects are listed. Otherwise only those whose
		// column equals the target's Id are listed, and a target that is not an Object yields a
		// null id.
		int? id = ( inverseAttributeTarget as Charis.Objects.Abstract.Object )?.Id;

		// Objects without an Id are skipped, so the ?? 0 fallback never applies. ToDictionary
		// throws if two objects produce the same key text.
		return (string.IsNullOrEmpty(inverseAttributeName)
		? AllObjects<MeineArbeitstage>()
		: ObjectsByValue<MeineArbeitstage>(inverseAttributeName, id) )
		.Where( x => x.Id != null).ToDictionary( x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0 );
		}

		public static IList<MeineArbeitstage> AllObjects(DatabaseSettings settings = null) => AllObjects<MeineArbeitstage>(settings);

		public static IList<MeineArbeitstage> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
			  // additionalConditions is inserted verbatim after 1=1, so it has to begin with a
			  // connective such as "and". Ordering by UpdatedOn and then Id matches the two
			  // knownUpTo values passed to GetKnownUpToSqlCondition. At most ten rows are
			  // returned.
			  return ObjectsUsingSql<MeineArbeitstage>($@"select top 10
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo,knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc" );}

		public static MeineArbeitstage ObjectById(int? id, DatabaseSettings settings = null) => ObjectById<MeineArbeitstage>(id, settings);
		public static MeineArbeitstage ObjectByLoid(Guid? loid, DatabaseSettings settings = null) => ObjectByLoid<MeineArbeitstage>(loid, settings);

		public static MeineArbeitstage OwnObject() => OwnObject<MeineArbeitstage>();

		public static IList<MeineArbeitstage> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<MeineArbeitstage>(columnName, value);
		public static IList<MeineArbeitstage> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<MeineArbeitstage>(columnName, value);
		public static IList<MeineArbeitstage> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<MeineArbeitstage>(columnName, value);
		public static IList<MeineArbeitstage> ObjectsByValue(string columnName, int? value) => ObjectsByValue<MeineArbeitstage>(columnName, value);
		public static IList<MeineArbeitstage> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<MeineArbeitstage>(columnName, value);
		public static IList<MeineArbeitstage> ObjectsByValue(string columnName, string value) => ObjectsByValue<MeineArbeitstage>(columnName, value);

		public static IList<MeineArbeitstage> ObjectsUsingSql(string sql, DatabaseSettings settings = null) => ObjectsUsingSql<MeineArbeitstage>(sql, settings);

		/// <summary>
		/// A value that is not a string reaches LikeCondition as null.
		/// </summary>
		public static string BuildSelectStatementUsingLike(string columnName, object value) => BuildSelectStatement(typeof(MeineArbeitstage), new LikeCondition(columnName, value as string));

		public static string BuildSelectStatement(string columnName, object value) => BuildSelectStatement(typeof(MeineArbeitstage),
		  new EqualCondition(new EqualColumn(columnName), value));

		public static string BuildSelectStatement(SqlCondition condition) => BuildSelectStatement(typeof(MeineArbeitstage), condition);

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) => BuildSelectStatement(typeof(MeineArbeitstage), condition, orderByColumns);

		/// <summary>
		/// A single order-by column is wrapped in a one-element array, and null stays null.
		/// </summary>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) => BuildSelectStatement(typeof(MeineArbeitstage), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name);

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) => BuildSelectStatement(typeof(MeineArbeitstage), condition, orderByColumns);

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) => BuildSelectStatement(typeof(MeineArbeitstage), condition, orderByColumns, tableNameInSql);
		#endregion

    }
}
