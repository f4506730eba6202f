/*
 * Holds a time-entry overview object with eight stored attributes: owner, search term,
 * organisation, activity, task, a date range and a show-all flag. Each attribute lives in a value
 * container, and a derived class supplies candidate lists, entries and totals through abstract
 * getters. Static helpers pass this type to the generic Object queries and SQL builders. Instance
 * overrides connect the containers to the base lifecycle: loading persistent values, detecting
 * amendments, building update parameters, deep copying and deep loading. Computed values are
 * cached on first read and cleared by RefreshDynamicValues. XML and data-object export include
 * both stored and computed values, but import reads back only stored attributes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.Common;
using System.Linq;
using System.Xml;
using System.Web;
using System.Text.Json.Serialization;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Command;
using de.ixvivia.Charis.Objects.ConditionalValues;
using de.ixvivia.Charis.Objects.ControllerApi.Model;
using de.ixvivia.Charis.Objects.MultipleValues;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf.Tracing;

using de.ixvivia.Panda.Objects.DataObjects;

using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Abstract base whose concrete type is MeineZeiterfassungseinträge. The static helpers pass
    /// that type to the generic Object methods, so every query and every new object they produce is
    /// of the derived class.
    /// </summary>
    public abstract class MeineZeiterfassungseinträgeBase : Object
    {
        /// <summary>
        /// Backing caches for the lazily computed properties further down. Null means not yet
        /// computed, so a computation that itself returns null is called again on every read.
        /// RefreshDynamicValues resets all ten fields.
        /// </summary>
        protected IList<Aktivität> möglicheAktivitäten;
        protected IList<Tätigkeit> möglicheTätigkeiten;
        protected string anzeige;
        protected IList<Zeiterfassungseintrag> zeiterfassungseinträge;
        /// <summary>
        /// Nullable decimals so that null can serve as the not-yet-computed marker. As a result, a
        /// real total of null cannot be cached.
        /// </summary>
        protected decimal? summeFakturierbareStunden;
        protected decimal? anteilFakturierbareStunden;
        protected decimal? summeNichtFakturierbareStunden;
        protected decimal? anteilNichtFakturierbareStunden;
        protected decimal? summeStunden;
        protected decimal? summeWert;

        /// <summary>
        /// Computations supplied by the derived class. They are called only from the caching
        /// properties, so each runs at most once between refreshes unless it returns null.
        /// </summary>
        public abstract IList<Aktivität> GetMöglicheAktivitäten();
        public abstract IList<Tätigkeit> GetMöglicheTätigkeiten();
        public abstract string GetAnzeige();
        public abstract IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();
        public abstract decimal? GetSummeFakturierbareStunden();
        public abstract decimal? GetAnteilFakturierbareStunden();
        public abstract decimal? GetSummeNichtFakturierbareStunden();
        public abstract decimal? GetAnteilNichtFakturierbareStunden();
        public abstract decimal? GetSummeStunden();
        public abstract decimal? GetSummeWert();

        #region IObject

        /// <summary>
        /// The table name equals the derived class name, so renaming that class changes the table
        /// that the SQL in AllObjects reads from.
        /// </summary>
        public static readonly string TableName = nameof(MeineZeiterfassungseinträge);

        /// <summary>
        /// Instance-side counterpart of TableName with the same value, so static SQL and base-class
        /// persistence address the same table.
        /// </summary>
        public override string DbTableName => nameof(MeineZeiterfassungseinträge);

        #region IObject.PropertyNames

        // Empty array instead of null to avoid NullReferenceExceptions on concatenations, e.g. AllColumnNames used for reading all attributes of an object from table:
        public static readonly string[] ColumnNames = new string[] {
            nameof(Id),
            nameof(Loid),
            nameof(CreatedOn),
            nameof(UpdatedOn),
            nameof(SortKey),
            nameof(Owner),
            nameof(Suchbegriff),
            nameof(Organisation),
            nameof(Aktivität),
            nameof(Tätigkeit),
            nameof(DatumVon),
            nameof(DatumBis),
            nameof(AlleAnzeigen),
      };
        /// <summary>
        /// Identical to ColumnNames here. GetColumnNamesAsString reads ColumnNames, so a new
        /// persistent attribute must be added to both arrays, to the constructor and to the
        /// Consistency overrides under the same name.
        /// </summary>
        public static readonly string[] AllColumnNames = new string[] {
            nameof(Id),
            nameof(Loid),
            nameof(CreatedOn),
            nameof(UpdatedOn),
            nameof(SortKey),
            nameof(Owner),
            nameof(Suchbegriff),
            nameof(Organisation),
            nameof(Aktivität),
            nameof(Tätigkeit),
            nameof(DatumVon),
            nameof(DatumBis),
            nameof(AlleAnzeigen),
      };
        /// <summary>
        /// Empty because this object stores no compositions, which matches the empty composition
        /// regions and the plain forwarding in DeleteCompositions.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[] {
      };
        public static readonly string IdentifyingAttributeName = "";

    /// <summary>
    /// Qualifies and brackets every column with the alias, then joins all thirteen through
    /// ToCommaSeparatedString for use in a select list. For example, prefix x turns Id and Loid
    /// into x.[Id] and x.[Loid].
    /// </summary>
    public static string GetColumnNamesAsString(string prefix) =>
        ColumnNames
            .Select(name => prefix + ".[" + name + "]")
            .ToCommaSeparatedString();

    public static MeineZeiterfassungseinträge NewObject() => Object.NewObject<MeineZeiterfassungseinträge>();
    /// <summary>
    /// Builds a key-to-Id map. With no inverse attribute name it uses all rows; otherwise it uses
    /// the rows whose named column matches the target's Id, and that Id is null if the target is
    /// not an Object. Rows without an Id are dropped. Each key is ToString followed by the
    /// technical Id string, so two objects with the same text still get different keys.
    /// ToDictionary throws if two keys collide anyway.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) =>
        (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, (inverseAttributeTarget as Object)?.Id))
            .Where(x => x.Id.HasValue)
            .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());

    /// <summary>
    /// Loads every row of this type; settings is passed through to the generic loader unchanged.
    /// </summary>
    public static IList<MeineZeiterfassungseinträge> AllObjects(DatabaseSettings settings = null) =>
      Object.AllObjects<MeineZeiterfassungseinträge>(settings);
    /// <summary>
    /// Returns at most ten rows per call, oldest UpdatedOn first, with Id breaking ties.
    /// additionalJoins follows the alias x, and additionalConditions follows where 1=1, so
    /// conditions must start with and. For example, "and x.Owner = 5" yields where 1=1 and x.Owner
    /// = 5. Both strings are pasted into the SQL text as they are, followed by the condition built
    /// from knownUpTo and knownUpToId.
    /// </summary>
    public static IList<MeineZeiterfassungseinträge> AllObjects(
            string additionalJoins,
            string additionalConditions,
            DateTime? knownUpTo,
            int? knownUpToId) =>
        ObjectsUsingSql(
$@"select top 10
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
    x.Id asc"
        );

    /// <summary>
    /// Single-object lookups by Id, Loid or ownership delegate to the generic Object methods with
    /// this type. settings is forwarded unchanged.
    /// </summary>
    public static MeineZeiterfassungseinträge ObjectById(int? id, DatabaseSettings settings = null) =>
      Object.ObjectById<MeineZeiterfassungseinträge>(id, settings);
    public static MeineZeiterfassungseinträge ObjectByLoid(Guid? loid, DatabaseSettings settings = null) =>
      Object.ObjectByLoid<MeineZeiterfassungseinträge>(loid, settings);
    public static MeineZeiterfassungseinträge OwnObject() =>
      Object.OwnObject<MeineZeiterfassungseinträge>();

        /// <summary>
        /// One overload per value type, so each call binds to the typed generic lookup. Each
        /// overload passes the column name and value unchanged to Object.ObjectsByValue for this
        /// type. KeyIdMap uses the int? overload because it passes an Id.
        /// </summary>
        public static IList<MeineZeiterfassungseinträge> ObjectsByValue(string columnName, bool? value) =>
            Object.ObjectsByValue<MeineZeiterfassungseinträge>(columnName, value);
        public static IList<MeineZeiterfassungseinträge> ObjectsByValue(string columnName, Guid? value) =>
            Object.ObjectsByValue<MeineZeiterfassungseinträge>(columnName, value);
        public static IList<MeineZeiterfassungseinträge> ObjectsByValue(string columnName, DateTime? value) =>
            Object.ObjectsByValue<MeineZeiterfassungseinträge>(columnName, value);
        public static IList<MeineZeiterfassungseinträge> ObjectsByValue(string columnName, int? value) =>
            Object.ObjectsByValue<MeineZeiterfassungseinträge>(columnName, value);
        public static IList<MeineZeiterfassungseinträge> ObjectsByValue(string columnName, decimal? value) =>
            Object.ObjectsByValue<MeineZeiterfassungseinträge>(columnName, value);
        public static IList<MeineZeiterfassungseinträge> ObjectsByValue(string columnName, string value) =>
            Object.ObjectsByValue<MeineZeiterfassungseinträge>(columnName, value);

    /// <summary>
    /// Runs caller-supplied SQL and materialises the rows as this type. AllObjects with joins and
    /// conditions builds its statement and sends it through here.
    /// </summary>
    public static IList<MeineZeiterfassungseinträge> ObjectsUsingSql(string sql, DatabaseSettings settings = null) =>
        Object.ObjectsUsingSql<MeineZeiterfassungseinträge>(sql, settings);

    /// <summary>
    /// The value is cast with as string, so a non-string value reaches LikeCondition as null.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object value) =>
      Object.BuildSelectStatement(typeof(MeineZeiterfassungseinträge), new LikeCondition(columnName, value as string));
        /// <summary>
        /// Equality counterpart of the like variant: the column is wrapped in EqualColumn, and the
        /// value is passed as an object without conversion.
        /// </summary>
        public static string BuildSelectStatement(string columnName, object value) =>
            Object.BuildSelectStatement(
                    typeof(MeineZeiterfassungseinträge),
                    new EqualCondition(new EqualColumn(columnName), value));

            public static string BuildSelectStatement(SqlCondition condition) =>
                        Object.BuildSelectStatement(typeof(MeineZeiterfassungseinträge), condition);
            public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) =>
                        Object.BuildSelectStatement(typeof(MeineZeiterfassungseinträge), condition, orderByColumns);
            /// <summary>
            /// Wraps a single order column in a one-element array, or passes null when none is
            /// given, so this overload uses the list-based builder with a table name.
            /// </summary>
            public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) =>
                        Object.BuildSelectStatement(typeof(MeineZeiterfassungseinträge), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
            public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) =>
                        Object.BuildSelectStatement(typeof(MeineZeiterfassungseinträge), condition, orderByColumns);
            public static string BuildSelectStatement(
                            SqlCondition condition,
                            IList<OrderByColumn> orderByColumns,
                            string tableNameInSql) =>
                 Object.BuildSelectStatement(typeof(MeineZeiterfassungseinträge), condition, orderByColumns, tableNameInSql);
            #endregion IObject

            #region ValueContainer

            #endregion ValueContainer

            #region Attribute containers

            #region Owner

        /// <summary>
        /// Reference setters write the container only when the new object differs by Equals.
        /// Assigning the current value therefore leaves the container and its amendment state
        /// untouched.
        /// </summary>
        public User Owner
        {
            get => v_Owner._Value;
            set
            {
                if (!Equals(v_Owner._Value, value))
                {
                    v_Owner._Value = value;
                }
            }
        }

        /// <summary>
        /// Container for the referenced user. AddUpdateCommandParameters writes its Id rather than
        /// the object to the database.
        /// </summary>
        public ReferenceByIdValue<User> v_Owner { get; }

            #endregion Owner

            #region Suchbegriff

        /// <summary>
        /// Plain value setters assign unconditionally; any change handling is left to the
        /// StringValue container.
        /// </summary>
        public string Suchbegriff
        {
            get => v_Suchbegriff._Value;
            set => v_Suchbegriff._Value = value;
        }

        public StringValue v_Suchbegriff { get; }

            #endregion Suchbegriff

            #region Organisation

        public Organisation Organisation
        {
            get => v_Organisation._Value;
            set
            {
                if (!Equals(v_Organisation._Value, value))
                {
                    v_Organisation._Value = value;
                }
            }
        }

        /// <summary>
        /// Reference container for the organisation. XML import can also resolve it by Anzeige when
        /// the Loid finds nothing.
        /// </summary>
        public ReferenceByIdValue<Organisation> v_Organisation { get; }

            #endregion Organisation

            #region Aktivität

        /// <summary>
        /// Candidates for Aktivität, computed once by the derived class. UpdateFromXml also
        /// resolves imported activities within this list, so if the list is null, an imported
        /// activity becomes null.
        /// </summary>
        public IList<Aktivität> MöglicheAktivitäten
        {
            get { return möglicheAktivitäten ?? (möglicheAktivitäten = GetMöglicheAktivitäten()); }
        }
        public Aktivität Aktivität
        {
            get => v_Aktivität._Value;
            set
            {
                if (!Equals(v_Aktivität._Value, value))
                {
                    v_Aktivität._Value = value;
                }
            }
        }

        /// <summary>
        /// Holds only the selected activity. The candidate list above is computed rather than
        /// stored, and it is exported but never read back.
        /// </summary>
        public ReferenceByIdValue<Aktivität> v_Aktivität { get; }

            #endregion Aktivität

            #region Tätigkeit

        /// <summary>
        /// Candidates for Tätigkeit, cached the same way and used the same way by the XML import.
        /// </summary>
        public IList<Tätigkeit> MöglicheTätigkeiten
        {
            get { return möglicheTätigkeiten ?? (möglicheTätigkeiten = GetMöglicheTätigkeiten()); }
        }
        public Tätigkeit Tätigkeit
        {
            get => v_Tätigkeit._Value;
            set
            {
                if (!Equals(v_Tätigkeit._Value, value))
                {
                    v_Tätigkeit._Value = value;
                }
            }
        }

        public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }

            #endregion Tätigkeit

            #region DatumVon

        /// <summary>
        /// Start and end of the date range. Both are optional and stored, copied and imported
        /// independently of each other.
        /// </summary>
        public DateTime? DatumVon
        {
            get => v_DatumVon._Value;
            set => v_DatumVon._Value = value;
        }

        public DateValue v_DatumVon { get; }

            #endregion DatumVon

            #region DatumBis

        public DateTime? DatumBis
        {
            get => v_DatumBis._Value;
            set => v_DatumBis._Value = value;
        }

        public DateValue v_DatumBis { get; }

            #endregion DatumBis

            #region AlleAnzeigen

        /// <summary>
        /// Nullable, so a missing flag is distinct from false. XML import maps an empty element to
        /// null.
        /// </summary>
        public bool? AlleAnzeigen
        {
            get => v_AlleAnzeigen._Value;
            set => v_AlleAnzeigen._Value = value;
        }

        public BooleanValue v_AlleAnzeigen { get; }

            #endregion AlleAnzeigen

            #endregion Attribute containers

            #region DynamicAttributes

            #endregion DynamicAttributes

            #region SingleValueCompositions

        /// <summary>
        /// Same caching pattern as the other computed properties, written with an explicit early
        /// return.
        /// </summary>
        public string Anzeige
        {
            get
            {
                if (anzeige != null) { return anzeige; }
                anzeige = GetAnzeige();
                return anzeige;
            }
        }
        /// <summary>
        /// Entries of the overview, computed by the derived class. These are also the rows that the
        /// open, add and delete commands act on by this property's name.
        /// </summary>
        public IList<Zeiterfassungseintrag> Zeiterfassungseinträge
        {
            get { return zeiterfassungseinträge ?? (zeiterfassungseinträge = GetZeiterfassungseinträge()); }
        }
        /// <summary>
        /// For example, if GetSummeFakturierbareStunden returns 7.5, that value is kept until
        /// RefreshDynamicValues. If it returns null, the next read calls it again.
        /// </summary>
        public decimal? SummeFakturierbareStunden
        {
            get
            {
                if (summeFakturierbareStunden != null) { return summeFakturierbareStunden; }
                summeFakturierbareStunden = GetSummeFakturierbareStunden();
                return summeFakturierbareStunden;
            }
        }
        public decimal? AnteilFakturierbareStunden
        {
            get
            {
                if (anteilFakturierbareStunden != null) { return anteilFakturierbareStunden; }
                anteilFakturierbareStunden = GetAnteilFakturierbareStunden();
                return anteilFakturierbareStunden;
            }
        }
        public decimal? SummeNichtFakturierbareStunden
        {
            get
            {
                if (summeNichtFakturierbareStunden != null) { return summeNichtFakturierbareStunden; }
                summeNichtFakturierbareStunden = GetSummeNichtFakturierbareStunden();
                return summeNichtFakturierbareStunden;
            }
        }
        public decimal? AnteilNichtFakturierbareStunden
        {
            get
            {
                if (anteilNichtFakturierbareStunden != null) { return anteilNichtFakturierbareStunden; }
                anteilNichtFakturierbareStunden = GetAnteilNichtFakturierbareStunden();
                return anteilNichtFakturierbareStunden;
            }
        }
        public decimal? SummeStunden
        {
            get
            {
                if (summeStunden != null) { return summeStunden; }
                summeStunden = GetSummeStunden();
                return summeStunden;
            }
        }
        public decimal? SummeWert
        {
            get
            {
                if (summeWert != null) { return summeWert; }
                summeWert = GetSummeWert();
                return summeWert;
            }
        }

            #endregion SingleValueCompositions

            #region MultipleValueCompositions

            #endregion MultipleValueCompositions

            #region Missing derived classes

            #endregion Missing derived classes

            #region IdentifyingAttributeValues

            #endregion IdentifyingAttributeValues
            #endregion Attribute containers

            #region Lifetime

        /// <summary>
        /// Creates every value container up front with this object and its property name. The same
        /// names serve as column names, persistent-value keys, update assignments and parameter
        /// names in the Consistency methods.
        /// </summary>
        protected MeineZeiterfassungseinträgeBase()
        {
            v_Owner = new ReferenceByIdValue<User>(this, nameof(Owner));
            v_Suchbegriff = new StringValue(this, nameof(Suchbegriff));
            v_Organisation = new ReferenceByIdValue<Organisation>(this, nameof(Organisation));
            v_Aktivität = new ReferenceByIdValue<Aktivität>(this, nameof(Aktivität));
            v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this, nameof(Tätigkeit));
            v_DatumVon = new DateValue(this, nameof(DatumVon));
            v_DatumBis = new DateValue(this, nameof(DatumBis));
            v_AlleAnzeigen = new BooleanValue(this, nameof(AlleAnzeigen));
        }

        #endregion Lifetime

        #region Consistency

        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Reports a change as soon as the base or any one container reports one. Containers are
        /// checked in declaration order, and the first amended one ends the scan.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) { return true; }
    
            if (v_Owner.IsAmended()) { return true; }
            if (v_Suchbegriff.IsAmended()) { return true; }
            if (v_Organisation.IsAmended()) { return true; }
            if (v_Aktivität.IsAmended()) { return true; }
            if (v_Tätigkeit.IsAmended()) { return true; }
            if (v_DatumVon.IsAmended()) { return true; }
            if (v_DatumBis.IsAmended()) { return true; }
            if (v_AlleAnzeigen.IsAmended()) { return true; }

            return false;
        }

        /// <summary>
        /// Resets the base values first, then mirrors the container list from IsAmended. A
        /// container left out here would keep its state after reinitialisation.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
    
            v_Owner.Reinit();
            v_Suchbegriff.Reinit();
            v_Organisation.Reinit();
            v_Aktivität.Reinit();
            v_Tätigkeit.Reinit();
            v_DatumVon.Reinit();
            v_DatumBis.Reinit();
            v_AlleAnzeigen.Reinit();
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
        /// Drops all ten cached computed values, so the next read of each property recomputes
        /// through the derived class. Stored attributes are not touched.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            möglicheAktivitäten = null;
            möglicheTätigkeiten = null;
            anzeige = null;
            zeiterfassungseinträge = null;
            summeFakturierbareStunden = null;
            anteilFakturierbareStunden = null;
            summeNichtFakturierbareStunden = null;
            anteilNichtFakturierbareStunden = null;
            summeStunden = null;
            summeWert = null;
        }

        /// <summary>
        /// Assigns only the keys present in the dictionary, so a partial row leaves the other
        /// attributes as they were. Each container receives the raw value together with its
        /// attribute name.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            if (value.ContainsKey(nameof(Owner))) v_Owner.AssignValueQuietly(value[nameof(Owner)], nameof(Owner));
            if (value.ContainsKey(nameof(Suchbegriff))) v_Suchbegriff.AssignValueQuietly(value[nameof(Suchbegriff)], nameof(Suchbegriff));
            if (value.ContainsKey(nameof(Organisation))) v_Organisation.AssignValueQuietly(value[nameof(Organisation)], nameof(Organisation));
            if (value.ContainsKey(nameof(Aktivität))) v_Aktivität.AssignValueQuietly(value[nameof(Aktivität)], nameof(Aktivität));
            if (value.ContainsKey(nameof(Tätigkeit))) v_Tätigkeit.AssignValueQuietly(value[nameof(Tätigkeit)], nameof(Tätigkeit));
            if (value.ContainsKey(nameof(DatumVon))) v_DatumVon.AssignValueQuietly(value[nameof(DatumVon)], nameof(DatumVon));
            if (value.ContainsKey(nameof(DatumBis))) v_DatumBis.AssignValueQuietly(value[nameof(DatumBis)], nameof(DatumBis));
            if (value.ContainsKey(nameof(AlleAnzeigen))) v_AlleAnzeigen.AssignValueQuietly(value[nameof(AlleAnzeigen)], nameof(AlleAnzeigen));
        }

        /// <summary>
        /// Adds one assignment per stored attribute after the base ones. These line up by name with
        /// the parameters added in AddUpdateCommandParameters.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);

            AddUpdateAssignment(assignments, nameof(Owner));
            AddUpdateAssignment(assignments, nameof(Suchbegriff));
            AddUpdateAssignment(assignments, nameof(Organisation));
            AddUpdateAssignment(assignments, nameof(Aktivität));
            AddUpdateAssignment(assignments, nameof(Tätigkeit));
            AddUpdateAssignment(assignments, nameof(DatumVon));
            AddUpdateAssignment(assignments, nameof(DatumBis));
            AddUpdateAssignment(assignments, nameof(AlleAnzeigen));
        }

        /// <summary>
        /// References are written as the container's Id rather than the referenced object; plain
        /// values are passed as they are. Null values reach AddDbParameter unchanged.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, nameof(Owner), v_Owner.Id);
            AddDbParameter(parameters, nameof(Suchbegriff), Suchbegriff);
            AddDbParameter(parameters, nameof(Organisation), v_Organisation.Id);
            AddDbParameter(parameters, nameof(Aktivität), v_Aktivität.Id);
            AddDbParameter(parameters, nameof(Tätigkeit), v_Tätigkeit.Id);
            AddDbParameter(parameters, nameof(DatumVon), DatumVon);
            AddDbParameter(parameters, nameof(DatumBis), DatumBis);
            AddDbParameter(parameters, nameof(AlleAnzeigen), AlleAnzeigen);
        }

            #endregion Consistency

            #region ReferenceImplementations
        /// <summary>
        /// Row commands for the Zeiterfassungseinträge list. Each forwards to the administration
        /// with the list's property name and returns null.
        /// </summary>
        public virtual string ZeiterfassungseintragAusZeiterfassungseinträgeÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow(nameof(Zeiterfassungseinträge));
            return null;
        }
        public virtual string ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(IObjectAdministration admin)
        {
            admin.AddRow(nameof(Zeiterfassungseinträge), true);
            return null;
        }
        public virtual string ZeiterfassungseintragAusZeiterfassungseinträgeLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow(nameof(Zeiterfassungseinträge));
            return null;
        }

        // Every time a new composition is added here, assure that it is also added when cloning an object with deepCopyFrom
        public override Object AddObjectFor(string attributeName)
        {
            // Maps a list property name to a new element of its item type. Any other name,
            // including a stored attribute name, returns null.
            switch (attributeName)
            {
                case nameof(MöglicheAktivitäten):
                    return NewObject<Aktivität>();
                case nameof(MöglicheTätigkeiten):
                    return NewObject<Tätigkeit>();
                case nameof(Zeiterfassungseinträge):
                    return NewObject<Zeiterfassungseintrag>();
            }
            return null;
        }
            #endregion ReferenceImplementations
        #region CompositionCounting

        /// <summary>
        /// No compositions are stored, so the count covers only this object and is always 1.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            int result = 1;
            return result;
        }

        #endregion CompositionCounting

        #region Copy

        /// <summary>
        /// Copies base values and all eight stored attributes inside quiet mode. The finally block
        /// ends quiet mode even when a setter throws. With a null source, every copied attribute
        /// becomes null. Cached computed values are not copied.
        /// </summary>
        public virtual void DeepCopyFrom(
            MeineZeiterfassungseinträge source,
            ProgressObserver progressObserver = null)
        {
            // Progress is reported before copying. With a null source, null is passed as the
            // message.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            StartQuietMode();
            try
            {
                Owner = source?.Owner;
                Suchbegriff = source?.Suchbegriff;
                Organisation = source?.Organisation;
                Aktivität = source?.Aktivität;
                Tätigkeit = source?.Tätigkeit;
                DatumVon = source?.DatumVon;
                DatumBis = source?.DatumBis;
                AlleAnzeigen = source?.AlleAnzeigen;
            }
            finally { StopQuietMode(); }
        }
        
        #endregion Copy

        #region Deeploading

        public override void DeepLoad()
        {
            // Time is taken before base.DeepLoad, so the logged duration includes the base work.
            var start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                // Reads every stored property once and discards the result, so each getter runs
                // while quiet mode is on. Computed properties are not read here.
                _ = Id;
                _ = Loid;
                _ = CreatedOn;
                _ = UpdatedOn;
                _ = SortKey;
                _ = Owner;
                _ = Suchbegriff;
                _ = Organisation;
                _ = Aktivität;
                _ = Tätigkeit;
                _ = DatumVon;
                _ = DatumBis;
                _ = AlleAnzeigen;

                                #region SingleValueCompositions

                #endregion SingleValueCompositions

                #region MultipleValueCompositions

                #endregion MultipleValueCompositions
            }
            finally
            {
                StopQuietMode();
                // Logged in finally, so the duration is recorded even when loading fails.
                MethodBase.GetCurrentMethod()?.LogDuration(start, ToString());
            }
        }

            #endregion Deeploading

            #region Xml
        /// <summary>
        /// Applies child elements by name in document order. Elements with other names, including
        /// the computed values that WriteXml emits, are ignored. Quiet mode wraps the loop and ends
        /// in finally.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try
            {
                foreach (XmlNode n in node.ChildNodes)
                {
                    var innerText = n.InnerText;
                    // Null when the element has no attributes or no Loid attribute. Reference
                    // cases treat that like an empty value and assign null.
                    var loidAttribute = n.Attributes?[nameof(Object.Loid)]?.Value;
            
                    switch (n.Name)
                    {
                        case nameof(Object.Loid):
                            // An empty Loid element clears the Loid; any other text must be a
                            // valid Guid, or the constructor throws. The object is written to the
                            // database immediately, before later elements are applied.
                            Loid = string.IsNullOrEmpty(innerText) ? (Guid?)null : new Guid(innerText);
                            UpdateObjectInDatabase();
                            break;
                        case nameof(Owner):
                            // Guid.Parse throws on a malformed Loid attribute. The user is looked
                            // up by that Loid, and the element text is not used.
                            Owner = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<User>(nameof(Object.Loid), Guid.Parse(loidAttribute));
                            break;
                        case nameof(Suchbegriff):
                            Suchbegriff = innerText;
                            break;
                        case nameof(Organisation):
                            // Looks up by Loid first and, if that finds nothing, by Anzeige equal
                            // to the element text. Without a Loid attribute the text is not
                            // consulted and the organisation becomes null.
                            Organisation = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<Organisation>(nameof(Object.Loid), Guid.Parse(loidAttribute)) ?? ObjectByValue<Organisation>(nameof(Organisation.Anzeige), innerText);
                            break;
                        case nameof(Aktivität):
                            // Resolves within MöglicheAktivitäten rather than the database, first
                            // by Loid and then by Bezeichnung equal to the text. As with
                            // Organisation, the text fallback runs only when a Loid attribute is
                            // present. Reading the list may trigger GetMöglicheAktivitäten.
                            Aktivität = string.IsNullOrEmpty(loidAttribute) ? null : MöglicheAktivitäten?.FirstOrDefault(x => Guid.Parse(loidAttribute) == x.Loid) ?? MöglicheAktivitäten?.FirstOrDefault(x => x.Bezeichnung == innerText);
                            break;
                        case nameof(Tätigkeit):
                            // Same two-step lookup as Aktivität, within MöglicheTätigkeiten.
                            Tätigkeit = string.IsNullOrEmpty(loidAttribute) ? null : MöglicheTätigkeiten?.FirstOrDefault(x => Guid.Parse(loidAttribute) == x.Loid) ?? MöglicheTätigkeiten?.FirstOrDefault(x => x.Bezeichnung == innerText);
                            break;
                        case nameof(DatumVon):
                            // Parsed with the invariant culture, so the same text gives the same
                            // date on machines with different regional settings.
                            DatumVon = string.IsNullOrEmpty(innerText) ? (DateTime?)null : DateTime.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case nameof(DatumBis):
                            DatumBis = string.IsNullOrEmpty(innerText) ? (DateTime?)null : DateTime.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case nameof(AlleAnzeigen):
                            // bool.Parse accepts True or False in any letter case and throws on
                            // other text.
                            AlleAnzeigen = string.IsNullOrEmpty(innerText) ? (bool?)null : bool.Parse(innerText);
                            break;
                    }
                }
            }
            finally { StopQuietMode(); }
        
        }

        /// <summary>
        /// Writes base data, then the stored attributes with each candidate list before its
        /// selection, then the computed values. Reading MöglicheAktivitäten, Anzeige, the entries
        /// and the sums here computes any value not yet cached. Each list is copied to an array,
        /// and a null list passes null.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement(nameof(Owner), Owner);
            writer.WriteElement(nameof(Suchbegriff), Suchbegriff);
            writer.WriteElement(nameof(Organisation), Organisation);
            writer.WriteElement(nameof(MöglicheAktivitäten), MöglicheAktivitäten?.Select(x => x).ToArray());
            writer.WriteElement(nameof(Aktivität), Aktivität);
            writer.WriteElement(nameof(MöglicheTätigkeiten), MöglicheTätigkeiten?.Select(x => x).ToArray());
            writer.WriteElement(nameof(Tätigkeit), Tätigkeit);
            writer.WriteElement(nameof(DatumVon), DatumVon);
            writer.WriteElement(nameof(DatumBis), DatumBis);
            writer.WriteElement(nameof(AlleAnzeigen), AlleAnzeigen);
            writer.WriteElement(nameof(Anzeige), Anzeige);
            writer.WriteElement(nameof(Zeiterfassungseinträge), Zeiterfassungseinträge?.Select(x => x).ToArray());
            writer.WriteElement(nameof(SummeFakturierbareStunden), SummeFakturierbareStunden);
            writer.WriteElement(nameof(AnteilFakturierbareStunden), AnteilFakturierbareStunden);
            writer.WriteElement(nameof(SummeNichtFakturierbareStunden), SummeNichtFakturierbareStunden);
            writer.WriteElement(nameof(AnteilNichtFakturierbareStunden), AnteilNichtFakturierbareStunden);
            writer.WriteElement(nameof(SummeStunden), SummeStunden);
            writer.WriteElement(nameof(SummeWert), SummeWert);
        }

            #endregion Xml

            #region DataObjects

        /// <summary>
        /// Converts to a flat data object. References become Loids, and lists become Loid lists
        /// that skip entries without a Loid. Every computed property is read, so any value not yet
        /// cached is computed.
        /// </summary>
        public DataObjects.MeineZeiterfassungseinträge ToDataObject() =>
             new DataObjects.MeineZeiterfassungseinträge
             {
                 Id = Id,
                 Loid = Loid,
                 CreatedOn = CreatedOn,
                 UpdatedOn = UpdatedOn,
                 SortKey = SortKey,
                 Owner = Owner?.Loid,
                 Suchbegriff = Suchbegriff,
                 Organisation = Organisation?.Loid,
                 MöglicheAktivitäten = MöglicheAktivitäten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                 Aktivität = Aktivität?.Loid,
                 MöglicheTätigkeiten = MöglicheTätigkeiten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                 Tätigkeit = Tätigkeit?.Loid,
                 DatumVon = DatumVon,
                 DatumBis = DatumBis,
                 AlleAnzeigen = AlleAnzeigen,
                 Anzeige = Anzeige,
                 Zeiterfassungseinträge = Zeiterfassungseinträge?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                 SummeFakturierbareStunden = SummeFakturierbareStunden,
                 AnteilFakturierbareStunden = AnteilFakturierbareStunden,
                 SummeNichtFakturierbareStunden = SummeNichtFakturierbareStunden,
                 AnteilNichtFakturierbareStunden = AnteilNichtFakturierbareStunden,
                 SummeStunden = SummeStunden,
                 SummeWert = SummeWert
             };

        /// <summary>
        /// Applies only Loid, the timestamps and the stored attributes. Id, SortKey, the lists and
        /// the computed values in the data object are ignored. References are resolved again
        /// through ObjectByLoid from the Loids that ToDataObject produces.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.MeineZeiterfassungseinträge from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Owner = Object.ObjectByLoid<User>(from.Owner);
            Suchbegriff = from.Suchbegriff;
            Organisation = Object.ObjectByLoid<Organisation>(from.Organisation);
            Aktivität = Object.ObjectByLoid<Aktivität>(from.Aktivität);
            Tätigkeit = Object.ObjectByLoid<Tätigkeit>(from.Tätigkeit);
            DatumVon = from.DatumVon;
            DatumBis = from.DatumBis;
            AlleAnzeigen = from.AlleAnzeigen;
        }

        #endregion DataObjects

        #region Miscellaneous

        /// <summary>
        /// Fixed display name of the entity, independent of the stored data.
        /// </summary>
        public override string EntityName
        {
            get { return "Meine Zeiterfassungseinträge"; }
        }

        #endregion Miscellaneous
    }
}
