/*
 * Maps the AktivitätTätigkeit table, a link row that refers to one Aktivität and one Tätigkeit,
 * onto an object with change tracking, database update support, XML import and export, data-object
 * conversion and static query helpers. Both references are stored in ReferenceByIdValue holders
 * created in the constructor. Amend checks, reinitialisation, update assignments and update
 * parameters all go through these holders. Imports and copies make their assignments between
 * StartQuietMode and StopQuietMode, with the stop in a finally block. The static finders and SQL
 * builders pass through to the generic methods of Charis.Objects.Abstract.Object, typed as
 * AktivitätTätigkeit.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Panda.Objects.DataObjects;

namespace de.ixvivia.Panda.Objects.Objects 
{
    ///<summary>
    /// Aktivität_Tätigkeit
    ///</summary>
	public abstract class AktivitätTätigkeitBase : Charis.Objects.Abstract.Object
	{
        public static readonly string TableName = "AktivitätTätigkeit";
        /// <summary>
        /// GetColumnNamesAsString builds select lists from this array, so its order sets the column
        /// order of generated SQL.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Aktivität", "Tätigkeit" };
		public static readonly string[] AllColumnNames = new string[] {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Aktivität", "Tätigkeit" };
        /// <summary>
        /// No property of this type is listed as a composition; both references are created with
        /// isComposition false.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = [];
		public static readonly string IdentifyingAttributeName = "";
        public override string DbTableName => AktivitätTätigkeit.TableName;
		public int GetCompositionObjectsCount()
		{
			return 1;
		}
        /// <summary>
        /// Progress is reported before the copy, using the source's ToString. The base copy runs
        /// first, and then the Tätigkeit reference is assigned in quiet mode. A null source makes
        /// the null-conditional assign null.
        /// </summary>
        public virtual void DeepCopyFrom(AktivitätTätigkeit source, ProgressObserver progressObserver = null)
        {
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            StartQuietMode();
            try {
                this.Tätigkeit = source?.Tätigkeit;
             } finally {
                StopQuietMode();
            }
        }

		public override void DeepLoad()
		{			
			// The start time is taken before base.DeepLoad, so the logged duration covers the base
			// work as well.
			DateTime starTime = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try {
				// Each getter is called only so that whatever it fetches is pulled in; the values
				// read are thrown away.
				bool x;
				x = this.Id.HasValue;
				x = this.Loid.HasValue;
				x = this.CreatedOn.HasValue;
				x = this.UpdatedOn.HasValue;
				x = this.SortKey.HasValue;
				var v1 = Aktivität;
				var v2 = Tätigkeit;
			} finally {
				StopQuietMode();
				// The duration is logged only when reflection returns the current method, and it
				// is logged even if a getter throws, because this runs in finally.
				MethodBase methodBase= System.Reflection.MethodBase.GetCurrentMethod();
				if(methodBase != null)
					Charis.Conf.Tracing.Log.LogDuration(methodBase, starTime, ToString());
			}
		}

        /// <summary>
        /// The holders must exist before any property access, since every accessor and override
        /// below dereferences them. Each holder is given the column name it maps to.
        /// </summary>
        protected AktivitätTätigkeitBase () : base()
        {
            this.v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität", false /*isComposition*/);
            this.v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this, "Tätigkeit", false /*isComposition*/);
        }
		public Aktivität Aktivität
		{
			get {
				return v_Aktivität._Value;
			}
			set {
			    // The holder is only written when the value really differs, so assigning an equal
			    // Aktivität leaves the holder untouched.
			    if(!Equals(v_Aktivität._Value, value)) {
					v_Aktivität._Value = value;
	            }
			  }
		}
        public ReferenceByIdValue<Aktivität> v_Aktivität { get; }
		public Tätigkeit Tätigkeit
		{
			get {
				return v_Tätigkeit._Value;
			}
			set {
			    // The same rule as for Aktivität: an equal value does not reach the holder.
			    if(!Equals(v_Tätigkeit._Value, value)) {
					v_Tätigkeit._Value = value;
	            }
			  }
		}
        public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }

        /// <summary>
        /// The amendment is passed on to the referenced Aktivität when one is set; the Tätigkeit
        /// reference is not notified here.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
            Aktivität?.OnAmended();
        }

        /// <summary>
        /// The object counts as amended if the base or either reference holder reports a change.
        /// Checking stops at the first true result.
        /// </summary>
        public override bool IsAmended()
        {
            if(base.IsAmended())
                return true;
            if(v_Aktivität.IsAmended())
                return true;
            if(v_Tätigkeit.IsAmended())
                return true;
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            this.v_Aktivität.Reinit();
            this.v_Tätigkeit.Reinit();
        }

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        protected override void WriteSingleValueCompositions() {

            base.WriteSingleValueCompositions();
        }

        protected override void DeleteCompositions() {
            base.DeleteCompositions();

        }

        /// <summary>
        /// After the base refresh, only the Aktivität reference is refreshed again.
        /// </summary>
        protected override  void RefreshDynamicValues() {
            base.RefreshDynamicValues();
            this.Aktivität?.Refresh();
        }

        /// <summary>
        /// Only the keys present in the dictionary are applied. For example, a dictionary holding
        /// just "Tätigkeit" updates that reference and leaves Aktivität as it was.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
            base.UpdateObjectFromPersistentValues(value);
			if(value.ContainsKey("Aktivität")) {
				 this.v_Aktivität.AssignValueQuietly(value["Aktivität"], nameof(this.Aktivität));
			}
			if(value.ContainsKey("Tätigkeit")) {
				 this.v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], nameof(this.Tätigkeit));
			}
            }

        /// <summary>
        /// The assignment names here must match the parameter names added in
        /// AddUpdateCommandParameters, one for one.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments) {
            base.AddUpdateAssignments(assignments);
            this.AddUpdateAssignment(assignments, "Aktivität");
            this.AddUpdateAssignment(assignments, "Tätigkeit");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
            base.AddUpdateCommandParameters(parameters);
            // The parameter carries the holder's Id, not the referenced object, which matches the
            // by-id storage of the column.
            this.AddDbParameter(parameters, "Aktivität", this.v_Aktivität.Id);
            this.AddDbParameter(parameters, "Tätigkeit", this.v_Tätigkeit.Id);
        }

        public override void UpdateFromXml(XmlNode node) {
            base.UpdateFromXml(node);
            StartQuietMode();
            try {
                // Child elements are matched by name; any unknown element is ignored.
                foreach(XmlNode childNode in  node.ChildNodes) {
                    string v = childNode.InnerText;
                    // A missing Loid attribute yields null here, and the reference cases below
                    // then set the property to null.
                    var lo = childNode.Attributes?["Loid"]?.Value;
                    switch(childNode.Name) {

                        case "Loid":
                        // An empty Loid element is skipped; a malformed one throws from the Guid
                        // constructor.
                        if(!string.IsNullOrEmpty(v))
                            Loid = new Guid(v);
                        break;
                        case "Aktivität":
                        // The lookup tries the Loid attribute first and then falls back to a
                        // Bezeichnung match. For example, <Aktivität Loid="…">Name</Aktivität>
                        // with no object for that Loid searches for Bezeichnung = "Name".
                        // Guid.Parse throws on a malformed attribute.
                        Aktivität = string.IsNullOrEmpty(lo)? null : ObjectByValue<Aktivität>("Loid", Guid.Parse(lo)) ?? ObjectByValue<Aktivität>("Bezeichnung", v);
                        break;
                        case "Tätigkeit":
                        Tätigkeit = string.IsNullOrEmpty(lo)? null : ObjectByValue<Tätigkeit>("Loid", Guid.Parse(lo)) ?? ObjectByValue<Tätigkeit>("Bezeichnung", v);
                        break;
                    }
                }
                // The database write happens while quiet mode is still on. If parsing throws
                // earlier, the write is skipped, but quiet mode is still stopped.
                UpdateObjectInDatabase();
            } finally {
                StopQuietMode();
            }
        }

        /// <summary>
        /// The element names written here are the same names that UpdateFromXml switches on.
        /// </summary>
        public override void WriteXml(XmlWriter writer) {
            base.WriteXml(writer);
            XmlWriterExtension.WriteElement(writer, "Aktivität", Aktivität);
            XmlWriterExtension.WriteElement(writer, "Tätigkeit", Tätigkeit);
        }

        /// <summary>
        /// Both references are flattened to their Loid, so an unset reference becomes null.
        /// </summary>
        public DataObjects.AktivitätTätigkeit ToDataObject() {
            return new DataObjects.AktivitätTätigkeit
            {
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = this.CreatedOn,
                UpdatedOn = this.UpdatedOn,
                SortKey = this.SortKey,
                Aktivität = Aktivität?.Loid,
                Tätigkeit = Tätigkeit?.Loid};
        }

        /// <summary>
        /// The references are resolved again from their Loids through ObjectByLoid.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.AktivitätTätigkeit from) {
            this.Loid = from.Loid;
            this.CreatedOn = (DateTime?) from.CreatedOn;
            this.UpdatedOn = (DateTime?) from.UpdatedOn;
            this.Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
            this.Tätigkeit = ObjectByLoid<Tätigkeit>(from.Tätigkeit);
        }

        public override string EntityName { get { return "Aktivität_Tätigkeit"; } }
        /// <summary>
        /// For example, the prefix "x" yields x.[Id], x.[Loid] and so on, one entry per ColumnNames
        /// item in array order, joined by ToCommaSeparatedString.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix) {
		    return  ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}

        public static AktivitätTätigkeit NewObject() {
            return NewObject<AktivitätTätigkeit>();
        }
        /// <summary>
        /// Without an attribute name, all objects are taken. Otherwise the objects are filtered to
        /// those whose column equals the target's Id; that Id is null when the target is not an
        /// Object. Rows without an Id are skipped. Each key joins ToString with the technical Id
        /// text, and ToDictionary throws on duplicate keys.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null ,object inverseAttributeTarget = null) {
            var inverseId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName)? AllObjects() : ObjectsByValue(inverseAttributeName, inverseId)).Where(x=>x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x=> x.Id.GetValueOrDefault());
        }
        public static IList<AktivitätTätigkeit> AllObjects(DatabaseSettings settings = null) {
            return Charis.Objects.Abstract.Object.AllObjects<AktivitätTätigkeit>(settings);
        }
        public static AktivitätTätigkeit ObjectById(int? id, DatabaseSettings settings = null) {
            return Charis.Objects.Abstract.Object.ObjectById<AktivitätTätigkeit>(id, settings);

        }
        public static AktivitätTätigkeit ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
            return Charis.Objects.Abstract.Object.ObjectByLoid<AktivitätTätigkeit>(loid, settings);

        }
        public static AktivitätTätigkeit OwnObject() {
            return Charis.Objects.Abstract.Object.OwnObject<AktivitätTätigkeit>();

        }
        public static IList<AktivitätTätigkeit> ObjectsByValue(string columnName, bool? value) {
            return Charis.Objects.Abstract.Object.ObjectsByValue<AktivitätTätigkeit>(columnName, value);

        }
        public static IList<AktivitätTätigkeit> ObjectsByValue(string columnName, Guid? value) {
            return Charis.Objects.Abstract.Object.ObjectsByValue<AktivitätTätigkeit>(columnName, value);

        }
        public static IList<AktivitätTätigkeit> ObjectsByValue(string columnName, DateTime? value) {
            return Charis.Objects.Abstract.Object.ObjectsByValue<AktivitätTätigkeit>(columnName, value);

        }
        public static IList<AktivitätTätigkeit> ObjectsByValue(string columnName, int? value) {
            return Charis.Objects.Abstract.Object.ObjectsByValue<AktivitätTätigkeit>(columnName, value);

        }
        public static IList<AktivitätTätigkeit> ObjectsByValue(string columnName, decimal? value) {
            return Charis.Objects.Abstract.Object.ObjectsByValue<AktivitätTätigkeit>(columnName, value);

        }
        public static IList<AktivitätTätigkeit> ObjectsByValue(string columnName, string value) {
            return Charis.Objects.Abstract.Object.ObjectsByValue<AktivitätTätigkeit>(columnName, value);

        }
        public static IList<AktivitätTätigkeit> ObjectsUsingSql(string sql, DatabaseSettings settings = null) {
            return Charis.Objects.Abstract.Object.ObjectsUsingSql<AktivitätTätigkeit>(sql, settings);
        }

		/// <summary>
		/// Returns at most 10 rows, ordered by UpdatedOn and then Id. additionalJoins and
		/// additionalConditions are spliced in as raw SQL text, and since the conditions follow
		/// "1=1" they need their own leading connective.
		/// </summary>
		public static IList<AktivitätTätigkeit> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
			return Charis.Objects.Abstract.Object.ObjectsUsingSql<AktivitätTätigkeit>($@"select top 10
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
		/// The value is cast with "as string", so a value that is not a string reaches
		/// LikeCondition as null.
		/// </summary>
		public static  string BuildSelectStatementUsingLike(string columnName, object value) {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(Objects.AktivitätTätigkeit), new LikeCondition(columnName, value as string));

        }
        public static string BuildSelectStatement(string columnName, object value) {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(Objects.AktivitätTätigkeit), new EqualCondition(new EqualColumn(columnName), value));

        }
        public static string BuildSelectStatement(SqlCondition condition) {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(Objects.AktivitätTätigkeit), condition);

        }
        public static string BuildSelectStatement(SqlCondition condition,  OrderByColumn orderByColumns) {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(Objects.AktivitätTätigkeit), condition, orderByColumns);

        }
        /// <summary>
        /// A single order column is wrapped in a one-element array, and null is passed on as null.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(Objects.AktivitätTätigkeit), condition, orderByColumns == null 
                     ? null 
                     : new[] { orderByColumns }, name);

        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(Objects.AktivitätTätigkeit), condition, orderByColumns);

        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(Objects.AktivitätTätigkeit), condition, orderByColumns, tableNameInSql);

        }

	}
}
