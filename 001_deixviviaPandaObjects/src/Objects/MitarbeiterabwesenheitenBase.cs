/*
 * Abstract base for an entity stored in the table Mitarbeiterabwesenheiten. It keeps four
 * references (Mitarbeiter, Typ, Art, Status) and two dates (Von, Bis) in value holders, and five
 * derived values that subclasses compute through the abstract Get methods; those values are cached
 * until RefreshDynamicValues clears them. Stored values come in from database rows, XML, data
 * objects or a deep copy. They go out through the update column and parameter lists, WriteXml and
 * ToDataObject. The static helpers pass the concrete type Mitarbeiterabwesenheiten to the generic
 * query and SQL-building methods of Object.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{

    public abstract class MitarbeiterabwesenheitenBase : Object
    {
        protected IList<Abwesenheitsart> erlaubteArten;
        protected string anzeige;
        protected IList<Abwesenheit> abwesenheiten;
        protected decimal? summeEffektiveSollstunden;
        protected decimal? summeEffektiveArbeitstage;

        public override string DbTableName
        {
            get
            {
                return "Mitarbeiterabwesenheiten";
            }
        }

        /// <summary>
        /// Returns a new, empty element object for the two list attributes, ErlaubteArten and
        /// Abwesenheiten; any other name, including a different spelling or case, yields null.
        /// </summary>
        public override Object AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "ErlaubteArten":
                    return Object.NewObject<Abwesenheitsart>();
                case "Abwesenheiten":
                    return Object.NewObject<Abwesenheit>();
                default: return null;
            }
        }

        /// <summary>
        /// Subclasses compute the derived values here; the matching properties below cache whatever
        /// these return.
        /// </summary>
        public abstract IList<Abwesenheitsart> GetErlaubteArten();
        public abstract string GetAnzeige();
        public abstract IList<Abwesenheit> GetAbwesenheiten();
        public abstract decimal? GetSummeEffektiveSollstunden();
        public abstract decimal? GetSummeEffektiveArbeitstage();

        
        
        
        /// <summary>
        /// Opens, adds or deletes rows of the Abwesenheiten list through the administration object;
        /// the attribute name passed must match the one AddObjectFor handles. Each action returns
        /// null.
        /// </summary>
        public virtual string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Abwesenheiten");
            
            
            return null;
        }
        public virtual string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Abwesenheiten", true);
            
            
            return null;
        }
        public virtual string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Abwesenheiten");
            
            
            return null;
        }

		/// <summary>
		/// Always returns 1; no composition properties are listed in CompositionPropertyNames.
		/// </summary>
		public int GetCompositionObjectsCount() {
			int count = 1;
			return count;
		}
		
		/// <summary>
		/// Copies the base state and then only Typ, Art, Status, Von and Bis; Mitarbeiter is left
		/// as it was. With a null source each of the five is set to null, and the progress observer
		/// gets a null message.
		/// </summary>
		public virtual void DeepCopyFrom(Mitarbeiterabwesenheiten source, ProgressObserver progressObserver = null) {
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			
			base.DeepCopyFrom(source);
			
			// The assignments run in quiet mode, and the finally block calls StopQuietMode even if
			// an assignment throws.
			StartQuietMode();
			
			try {
          		Typ = source?.Typ;
          		Art = source?.Art;
          		Status = source?.Status;
          		Von = source?.Von;
          		Bis = source?.Bis;
			}
			finally {
				StopQuietMode();
			}
		}
		
		/// <summary>
		/// Reads every persistent value once and discards it, so whatever work their getters do
		/// happens now rather than later; the derived, cached values are not touched. The elapsed
		/// time since t is logged in the finally block, even on failure.
		/// </summary>
		public override void DeepLoad() {
			var t = DateTime.Now;
			
			base.DeepLoad();
			
			StartQuietMode();
			
			try {
				_ = Id.HasValue;
				_ = Loid.HasValue;
				_ = CreatedOn.HasValue;
				_ = UpdatedOn.HasValue;
				_ = SortKey.HasValue;
				_ = Mitarbeiter;
				_ = Typ;
				_ = Art;
				_ = Status;
				_ = Von.HasValue;
				_ = Bis.HasValue;
			}
			finally {
				StopQuietMode();
				
				var method = System.Reflection.MethodBase.GetCurrentMethod();
				if (method != null) {
					Log.LogDuration(method, t, this.ToString());
				}
			}
		}

        /// <summary>
        /// Creates the six value holders, each bound to this object and to its column name; every
        /// property below reads through them, so they must exist before any access.
        /// </summary>
        protected MitarbeiterabwesenheitenBase():base()
        {
            v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false);
            v_Typ = new ReferenceByIdValue<Abwesenheitsartstyp>(this, "Typ", false);
            v_Art = new ReferenceByIdValue<Abwesenheitsart>(this, "Art", false);
            v_Status = new ReferenceByIdValue<Abwesenheitsstatus>(this, "Status", false);
            v_Von = new DateValue(this, "Von");
            v_Bis = new DateValue(this, "Bis");
        }

        
        public Mitarbeiter Mitarbeiter
        {
            get { return v_Mitarbeiter._Value; }
            // Reference setters compare with Object.Equals first, so assigning the current value
            // leaves the holder untouched. The date setters for Von and Bis assign
            // unconditionally.
            set { if (!Object.Equals(v_Mitarbeiter._Value, value)) { v_Mitarbeiter._Value = value; } }
        }
        public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter
        {
            get;
        }
        public Abwesenheitsartstyp Typ
        {
            get { return v_Typ._Value; }
            set { if (!Object.Equals(v_Typ._Value, value)) { v_Typ._Value = value; } }
        }
        public ReferenceByIdValue<Abwesenheitsartstyp> v_Typ
        {
            get;
        }
        public IList<Abwesenheitsart> ErlaubteArten
        {
            // Lazy cache: the first read calls GetErlaubteArten and keeps the result. A null
            // result is not cached, so it is recomputed on every read. The same pattern holds for
            // Anzeige, Abwesenheiten and the two sums.
            get { return erlaubteArten ?? (erlaubteArten = GetErlaubteArten()); }
        }
        public Abwesenheitsart Art
        {
            get { return v_Art._Value; }
            set { if (!Object.Equals(v_Art._Value, value)) { v_Art._Value = value; } }
        }
        public ReferenceByIdValue<Abwesenheitsart> v_Art
        {
            get;
        }
        public Abwesenheitsstatus Status
        {
            get { return v_Status._Value; }
            set { if (!Object.Equals(v_Status._Value, value)) { v_Status._Value = value; } }
        }
        public ReferenceByIdValue<Abwesenheitsstatus> v_Status
        {
            get;
        }

        public DateTime? Von
        {
            get { return v_Von._Value; }
            set { v_Von._Value = value; }
        }

        public DateValue v_Von
        {
            get;
        }

        public DateTime? Bis
        {
            get { return v_Bis._Value; }
            set { v_Bis._Value = value; }
        }

        public DateValue v_Bis
        {
            get;
        }


        public string Anzeige
        {
            get { return anzeige ?? (anzeige = GetAnzeige()); }
        }


        public IList<Abwesenheit> Abwesenheiten
        {
            get { return abwesenheiten ?? (abwesenheiten = GetAbwesenheiten()); }
        }

        public decimal? SummeEffektiveSollstunden
        {
            // For the nullable sums, a null result is likewise computed again on each access; a
            // value of 0 is cached.
            get { return summeEffektiveSollstunden ?? (summeEffektiveSollstunden = GetSummeEffektiveSollstunden()); }
        }


        public decimal? SummeEffektiveArbeitstage
        {
            get { return summeEffektiveArbeitstage ?? (summeEffektiveArbeitstage = GetSummeEffektiveArbeitstage()); }
        }

        
        #region State

        /// <summary>
        /// Passes the amendment on to the referenced Mitarbeiter, if any.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
            Mitarbeiter?.OnAmended();
        }

        /// <summary>
        /// True if the base or any of the six stored value holders is amended; the derived values
        /// never count.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) { return true; }
            if (v_Mitarbeiter.IsAmended()) { return true; }
            if (v_Typ.IsAmended()) { return true; }
            if (v_Art.IsAmended()) { return true; }
            if (v_Status.IsAmended()) { return true; }
            if (v_Von.IsAmended()) { return true; }
            if (v_Bis.IsAmended()) { return true; }
            return false;
        }       
        
        /// <summary>
        /// Reinitialises the same six holders that IsAmended checks. A new stored attribute must be
        /// added to both methods.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Mitarbeiter.Reinit();
            v_Typ.Reinit();
            v_Art.Reinit();
            v_Status.Reinit();
            v_Von.Reinit();
            v_Bis.Reinit();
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

        #endregion

        
        #region Values

        /// <summary>
        /// Drops all five cached derived values so the next read recomputes them through the Get
        /// methods, and refreshes the referenced Mitarbeiter.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            erlaubteArten = null;
            anzeige = null;
            abwesenheiten = null;
            summeEffektiveSollstunden = null;
            summeEffektiveArbeitstage = null;
            Mitarbeiter?.Refresh();
            
        }

        #endregion

        #region Database

        /// <summary>
        /// Applies only the keys present in the row dictionary; a missing key leaves that value
        /// unchanged, while a key present with a null value is still passed to the holder.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

			if(value.ContainsKey("Mitarbeiter")) { v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter"); }
			if(value.ContainsKey("Typ")) { v_Typ.AssignValueQuietly(value["Typ"], "Typ"); }
			if(value.ContainsKey("Art")) { v_Art.AssignValueQuietly(value["Art"], "Art"); }
			if(value.ContainsKey("Status")) { v_Status.AssignValueQuietly(value["Status"], "Status"); }
			if(value.ContainsKey("Von")) { v_Von.AssignValueQuietly(value["Von"], "Von"); }
			if(value.ContainsKey("Bis")) { v_Bis.AssignValueQuietly(value["Bis"], "Bis"); }
        }

        /// <summary>
        /// Lists the six column names for the update statement; each name needs a parameter of the
        /// same name in AddUpdateCommandParameters.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
			AddUpdateAssignment(assignments, "Mitarbeiter");
			AddUpdateAssignment(assignments, "Typ");
			AddUpdateAssignment(assignments, "Art");
			AddUpdateAssignment(assignments, "Status");
			AddUpdateAssignment(assignments, "Von");
			AddUpdateAssignment(assignments, "Bis");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // References are written as the holder's Id, dates as their DateTime value.
            AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
            AddDbParameter(parameters, "Typ", v_Typ.Id);
            AddDbParameter(parameters, "Art", v_Art.Id);
            AddDbParameter(parameters, "Status", v_Status.Id);
            AddDbParameter(parameters, "Von", Von);
            AddDbParameter(parameters, "Bis", Bis);
        }

        #endregion
        #region XML

        /// <summary>
        /// Reads child elements by name and ignores unknown ones, including the derived values that
        /// WriteXml emits. All assignments run in quiet mode, ended in the finally block.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();

            try
            {
              	foreach (XmlNode child in node.ChildNodes)
              	{
                    string childValue = child.InnerText;
                    var loidAttribute = child.Attributes?["Loid"]?.Value;

                    switch (child.Name)
                    {
                  		case "Loid":
                			Loid = !string.IsNullOrEmpty(childValue) ? new Guid(childValue) : (Guid?)null;
                			// Setting Loid from XML immediately calls UpdateObjectInDatabase,
                			// before the remaining children are processed.
                			UpdateObjectInDatabase();
                			break;
                  		case "Mitarbeiter":
							// A reference is resolved only when the element carries a non-empty
							// Loid attribute: first by that Loid, then by the element text against
							// Anzeige. Without the attribute the reference becomes null even if
							// text is present. Guid.Parse throws FormatException on a malformed
							// attribute.
							Mitarbeiter = !string.IsNullOrEmpty(loidAttribute) ? (Object.ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(loidAttribute)) ??                                                                    Object.ObjectByValue<Mitarbeiter>("Anzeige", childValue)) : null;
                  			break;
                  		case "Typ":
							// Same lookup as Mitarbeiter, but the text fallback compares against
							// Bezeichnung.
							Typ = !string.IsNullOrEmpty(loidAttribute) ? (Object.ObjectByValue<Abwesenheitsartstyp>("Loid", Guid.Parse(loidAttribute)) ??                                                                    Object.ObjectByValue<Abwesenheitsartstyp>("Bezeichnung", childValue)) : null;
                  			break;
                  		case "Art":
							// Art is searched only within ErlaubteArten, not among all objects.
							// With no allowed kinds, or no match by Loid or Bezeichnung, it
							// becomes null.
							Art = !string.IsNullOrEmpty(loidAttribute) ? (ErlaubteArten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ??                                                                    ErlaubteArten?.FirstOrDefault(x => Equals(x.Bezeichnung, childValue))) : null;
                  			break;
                  		case "Status":
							// Same lookup, with the text fallback compared against Name.
							Status = !string.IsNullOrEmpty(loidAttribute) ? (Object.ObjectByValue<Abwesenheitsstatus>("Loid", Guid.Parse(loidAttribute)) ??                                                                    Object.ObjectByValue<Abwesenheitsstatus>("Name", childValue)) : null;
                  			break;
                  		case "Von":
							// Dates are parsed with the invariant culture, so the text must not
							// depend on the current culture; empty text gives null. An unparsable
							// date throws FormatException.
							Von = !string.IsNullOrEmpty(childValue) ? DateTime.Parse(childValue, System.Globalization.CultureInfo.InvariantCulture) : (DateTime?)null;
                  			break;
                  		case "Bis":
							Bis = !string.IsNullOrEmpty(childValue) ? DateTime.Parse(childValue, System.Globalization.CultureInfo.InvariantCulture) : (DateTime?)null;
                  			break;
                     }
                }
            } finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Writes the stored values together with all derived ones. Reading ErlaubteArten, Anzeige,
        /// Abwesenheiten and the sums here fills their caches as a side effect.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
			writer.WriteElement("Mitarbeiter", Mitarbeiter);
			writer.WriteElement("Typ", Typ);
			writer.WriteElement("ErlaubteArten", ErlaubteArten?.Select(x => x as Object).ToArray());
			writer.WriteElement("Art", Art);
			writer.WriteElement("Status", Status);
			writer.WriteElement("Von", Von);
			writer.WriteElement("Bis", Bis);
			writer.WriteElement("Anzeige", Anzeige);
			writer.WriteElement("Abwesenheiten", Abwesenheiten?.Select(x => x as Object).ToArray());
			writer.WriteElement("SummeEffektiveSollstunden", SummeEffektiveSollstunden);
			writer.WriteElement("SummeEffektiveArbeitstage", SummeEffektiveArbeitstage);
        }
        #endregion

		/// <summary>
		/// Flattens references to their Loid. List elements without a Loid are dropped, so the
		/// lists may be shorter than the cached ones.
		/// </summary>
		public DataObjects.Mitarbeiterabwesenheiten ToDataObject() {
			return new DataObjects.Mitarbeiterabwesenheiten {
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				Mitarbeiter = Mitarbeiter?.Loid,
				Typ = Typ?.Loid,
				ErlaubteArten = ErlaubteArten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
				Art = Art?.Loid,
				Status = Status?.Loid,
				Von = Von,
				Bis = Bis,
				Anzeige = Anzeige,
				Abwesenheiten = Abwesenheiten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
				SummeEffektiveSollstunden = SummeEffektiveSollstunden,
				SummeEffektiveArbeitstage = SummeEffektiveArbeitstage,
			};
		}
		/// <summary>
		/// Sets neither Id nor SortKey. References are looked up by Loid, and the setters skip the
		/// assignment when the found object already matches.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.Mitarbeiterabwesenheiten from) {
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Mitarbeiter = Object.ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
			Typ = Object.ObjectByLoid<Abwesenheitsartstyp>(from.Typ);
			Art = Object.ObjectByLoid<Abwesenheitsart>(from.Art);
			Status = Object.ObjectByLoid<Abwesenheitsstatus>(from.Status);
			Von = from.Von;
			Bis = from.Bis;
		}
		
		public override string EntityName => "Mitarbeiterabwesenheiten";
		
		/// <summary>
		/// Prefixes and brackets each column, e.g. prefix "x" turns Id into x.[Id], and joins them
		/// with ToCommaSeparatedString.
		/// </summary>
		public static string GetColumnNamesAsString(string prefix) {
			return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}
		
		public static Mitarbeiterabwesenheiten NewObject() {
			return Object.NewObject<Mitarbeiterabwesenheiten>();
		}
		
		/// <summary>
		/// Without an inverse attribute name it maps all objects; otherwise it filters by the
		/// target's Id through the int? overload of ObjectsByValue. Objects without an Id are
		/// skipped. Each key is the object's text plus its technical Id, and ToDictionary throws if
		/// two keys are equal.
		/// </summary>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) {
			var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
			return (string.IsNullOrEmpty(inverseAttributeName)
					? AllObjects()
					: ObjectsByValue(inverseAttributeName, inverseAttributeTargetId)
				)?
				.Where(x => x.Id != null)
				.ToDictionary(
					x => x + " " + x.v_Id.ToTechnicalString(),
					x => x.Id ?? 0
				);
		}

		public static IList<Mitarbeiterabwesenheiten> AllObjects(DatabaseSettings settings = null) {
			return Object.AllObjects<Mitarbeiterabwesenheiten>(settings);
		}

		/// <summary>
		/// Returns one batch of at most 10 rows, ordered by UpdatedOn and then Id, starting after
		/// the position given by knownUpTo and knownUpToId. The joins and conditions are inserted
		/// verbatim, and because the conditions follow "1=1", they must begin with a connective
		/// such as "and".
		/// </summary>
		public static IList<Mitarbeiterabwesenheiten> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
			return Object.ObjectsUsingSql<Mitarbeiterabwesenheiten>(@$"select top 10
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
		
		public static Mitarbeiterabwesenheiten ObjectById(int? id, DatabaseSettings settings = null) {
			return Object.ObjectById<Mitarbeiterabwesenheiten>(id, settings);
		}

		public static Mitarbeiterabwesenheiten ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
			return Object.ObjectByLoid<Mitarbeiterabwesenheiten>(loid, settings);
		}

		public static Mitarbeiterabwesenheiten OwnObject() {
			return Object.OwnObject<Mitarbeiterabwesenheiten>();
		}

		public static IList<Mitarbeiterabwesenheiten> ObjectsByValue(string columnName, bool? value) {
			return Object.ObjectsByValue<Mitarbeiterabwesenheiten>(columnName, value);
		}
		
		public static IList<Mitarbeiterabwesenheiten> ObjectsByValue(string columnName, Guid? value) {
			return Object.ObjectsByValue<Mitarbeiterabwesenheiten>(columnName, value);
		}
		
		public static IList<Mitarbeiterabwesenheiten> ObjectsByValue(string columnName, DateTime? value) {
			return Object.ObjectsByValue<Mitarbeiterabwesenheiten>(columnName, value);
		}
		
		public static IList<Mitarbeiterabwesenheiten> ObjectsByValue(string columnName, int? value) {
			return Object.ObjectsByValue<Mitarbeiterabwesenheiten>(columnName, value);
		}
		
		public static IList<Mitarbeiterabwesenheiten> ObjectsByValue(string columnName, decimal? value) {
			return Object.ObjectsByValue<Mitarbeiterabwesenheiten>(columnName, value);
		}
		
		public static IList<Mitarbeiterabwesenheiten> ObjectsByValue(string columnName, string value) {
			return Object.ObjectsByValue<Mitarbeiterabwesenheiten>(columnName, value);
		}

		public static IList<Mitarbeiterabwesenheiten> ObjectsUsingSql(string sql, DatabaseSettings settings = null) {
			return Object.ObjectsUsingSql<Mitarbeiterabwesenheiten>(sql, settings);
		}

		/// <summary>
		/// Both column arrays list the same eleven columns, in the same order as the persistent
		/// values handled above.
		/// </summary>
		public static readonly string TableName = "Mitarbeiterabwesenheiten";
		
		public static readonly string[] ColumnNames = {
			"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "Typ", "Art", "Status", "Von", "Bis"
		};
		
		public static readonly string[] AllColumnNames = {
			"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "Typ", "Art", "Status", "Von", "Bis"
		};
		
		public static readonly string[] CompositionPropertyNames = {
		};

		public static readonly string IdentifyingAttributeName = "";
		
		/// <summary>
		/// Non-string values become null through the "as string" cast before the LIKE condition is
		/// built.
		/// </summary>
		public static string BuildSelectStatementUsingLike(string columnName, object value) {
			return Object.BuildSelectStatement(typeof(Mitarbeiterabwesenheiten), new SqlHelper.LikeCondition(columnName, value as string));
		}

		public static string BuildSelectStatement(string columnName, object value) {
			return Object.BuildSelectStatement(typeof(Mitarbeiterabwesenheiten), new SqlHelper.EqualCondition(new SqlHelper.EqualColumn(columnName), value));
		}
		
		public static string BuildSelectStatement(SqlHelper.SqlCondition condition) {
			return Object.BuildSelectStatement(typeof(Mitarbeiterabwesenheiten), condition, (SqlHelper.OrderByColumn)null);
		}
		
		public static string BuildSelectStatement(SqlHelper.SqlCondition condition, SqlHelper.OrderByColumn orderByColumns) {
			return Object.BuildSelectStatement(typeof(Mitarbeiterabwesenheiten), condition, orderByColumns);
		}
	
		/// <summary>
		/// Wraps a single order column in a one-element array; a null column is passed on as null
		/// rather than as an empty array.
		/// </summary>
		public static string BuildSelectStatement(SqlHelper.SqlCondition condition, SqlHelper.OrderByColumn orderByColumns, string name) {
			return Object.BuildSelectStatement(typeof(Mitarbeiterabwesenheiten), condition, orderByColumns is null ? null : new [] { orderByColumns }, name);
		}

		public static string BuildSelectStatement(SqlHelper.SqlCondition condition, IList<SqlHelper.OrderByColumn> orderByColumns) {
			return Object.BuildSelectStatement(typeof(Mitarbeiterabwesenheiten), condition, orderByColumns);
		}

		public static string BuildSelectStatement(SqlHelper.SqlCondition condition, IList<SqlHelper.OrderByColumn> orderByColumns, string tableNameInSql) {
			return Object.BuildSelectStatement(typeof(Mitarbeiterabwesenheiten), condition, orderByColumns, tableNameInSql);
		}
	}
}
