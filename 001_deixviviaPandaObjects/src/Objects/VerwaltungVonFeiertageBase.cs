/*
 * Defines the abstract base of a persisted entity that carries an owner, a year, a search term, a
 * display text computed on demand and a list of holiday objects. Each stored field sits in a value
 * wrapper, and the overrides walk those wrappers for change tracking, reinitialising, loading from
 * persistent values and building update statements. The same three fields are read and written
 * through XML and through a separate data-object type. The static helpers pass the concrete
 * VerwaltungVonFeiertage type to the generic Object queries, so callers get typed lists without
 * naming the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Reflection;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Subclasses supply GetAnzeige and GetFeiertage; the rest of the persistence and mapping work
    /// for the stored columns happens here.
    /// </summary>
    public abstract class VerwaltungVonFeiertageBase : Object
    {
        public static readonly string TableName = "VerwaltungVonFeiertage";
        /// <summary>
        /// These names feed GetColumnNamesAsString and must match the names given to the value
        /// wrappers and the update parameters below.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "Jahr",
            "Suchbegriff",
        };
        public static readonly string[] AllColumnNames = new string[] {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "Jahr",
            "Suchbegriff",
        };
        public static readonly string IdentifyingAttributeName = "";
        public static readonly string[] CompositionPropertyNames = new string[] {
        };
        /// <summary>
        /// These caches are filled lazily by Anzeige and Feiertage and emptied by
        /// RefreshDynamicValues.
        /// </summary>
        protected string anzeige;
        protected IList<Feiertag> feiertage;
        /// <summary>
        /// The setter only writes when Equals fails, so assigning the same owner leaves v_Owner
        /// alone; Jahr and Suchbegriff always assign.
        /// </summary>
        public User Owner { get { return v_Owner._Value; } set { if (!Equals(v_Owner._Value, value)) { v_Owner._Value = value; } } }
        public ReferenceByIdValue<User> v_Owner { get; }
        public int? Jahr { get { return v_Jahr._Value; } set { v_Jahr._Value = value; } }
        public IntegerValue v_Jahr { get; }
        public string Suchbegriff { get { return v_Suchbegriff._Value; } set { v_Suchbegriff._Value = value; } }
        public StringValue v_Suchbegriff { get; }
        /// <summary>
        /// Because ??= only fills on null, a GetAnzeige that returns null is called again on every
        /// read.
        /// </summary>
        public string Anzeige { get { return anzeige ??= GetAnzeige(); } }
        public IList<Feiertag> Feiertage { get { return feiertage ??= GetFeiertage(); } }
        public override string DbTableName => "VerwaltungVonFeiertage";
        /// <summary>
        /// Only "Feiertage" yields a new object; any other attribute name gives null.
        /// </summary>
        public override Object AddObjectFor(string attributeName)
        {
            if (attributeName == "Feiertage")
            {
                return NewObject<Feiertag>();
            }
            return null;
        }
        public abstract string GetAnzeige();
        public abstract IList<Feiertag> GetFeiertage();
        /// <summary>
        /// These five actions forward to the administration view with the "Feiertage" attribute and
        /// return null.
        /// </summary>
        public virtual string FeiertagAusFeiertageÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Feiertage");
            return null;
        }
        public virtual string FeiertagInFeiertageAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Feiertage", true);
            return null;
        }
        public virtual string FeiertagAusFeiertageLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Feiertage");
            return null;
        }
        public virtual string FeiertagAusFeiertageNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Feiertage");
            return null;
        }
        public virtual string FeiertagAusFeiertageNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Feiertage");
            return null;
        }
        /// <summary>
        /// The count is fixed at 1 regardless of how many holidays the list holds.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            return 1;
        }
        /// <summary>
        /// The progress message is reported before copying. Inside quiet mode, a null source sets
        /// all three own fields to null through the null-conditional reads.
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonFeiertage source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            StartQuietMode();
            try
            {
                Owner = source?.Owner;
                Jahr = source?.Jahr;
                Suchbegriff = source?.Suchbegriff;
            }
            finally
            {
                StopQuietMode();
            }
        }
        /// <summary>
        /// Elapsed time is measured from start and logged in the finally block, so it is recorded
        /// even if base.DeepLoad throws.
        /// </summary>
        public override void DeepLoad()
        {
            DateTime start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                // These checks have empty bodies and change nothing.
                if (Id.HasValue) { }
                if (Loid.HasValue) { }
                if (CreatedOn.HasValue) { }
                if (UpdatedOn.HasValue) { }
                if (SortKey.HasValue) { }
                if (Owner != null) { }
                if (Jahr != null) { }
                if (!string.IsNullOrEmpty(Suchbegriff)) { }
            }
            finally
            {
                StopQuietMode();
                var method = MethodInfo.GetCurrentMethod();
                if (method != null)
                {
                    Log.LogDuration(method, start, ToString());
                }
            }
        }
        /// <summary>
        /// Each wrapper gets the column name it maps to; those names must match the keys in
        /// UpdateObjectFromPersistentValues and the parameter names below.
        /// </summary>
        protected VerwaltungVonFeiertageBase()
        {
            v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
            v_Jahr = new IntegerValue(this, "Jahr");
            v_Suchbegriff = new StringValue(this, "Suchbegriff");
        }
        public override void OnAmended()
        {
            base.OnAmended();
        }
        /// <summary>
        /// Checks stop at the first amended part, base first, then Owner, Jahr and Suchbegriff.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }
            if (v_Owner.IsAmended())
            {
                return true;
            }
            if (v_Jahr.IsAmended())
            {
                return true;
            }
            if (v_Suchbegriff.IsAmended())
            {
                return true;
            }
            return false;
        }
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Owner.Reinit();
            v_Jahr.Reinit();
            v_Suchbegriff.Reinit();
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
        /// Clearing both caches makes the next Anzeige or Feiertage read call the abstract getters
        /// again.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            anzeige = null;
            feiertage = null;
        }
        /// <summary>
        /// Only keys present in the dictionary are assigned, so a partial row leaves the other
        /// fields at their current values.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            if (value.ContainsKey("Owner"))
            {
                v_Owner.AssignValueQuietly(value["Owner"], "Owner");
            }
            if (value.ContainsKey("Jahr"))
            {
                v_Jahr.AssignValueQuietly(value["Jahr"], "Jahr");
            }
            if (value.ContainsKey("Suchbegriff"))
            {
                v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");
            }
        }
        /// <summary>
        /// Each column added here needs a matching parameter in AddUpdateCommandParameters.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Owner");
            AddUpdateAssignment(assignments, "Jahr");
            AddUpdateAssignment(assignments, "Suchbegriff");
        }
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // The owner is stored by its Id from the reference wrapper, not as the object.
            AddDbParameter(parameters, "Owner", v_Owner.Id);
            AddDbParameter(parameters, "Jahr", Jahr);
            AddDbParameter(parameters, "Suchbegriff", Suchbegriff);
        }
        /// <summary>
        /// Child elements are matched by name and others are ignored. Assignments run in quiet
        /// mode, which the finally block always ends.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    var value = child.InnerText;
                    switch (child.Name)
                    {
                        case "Loid":
                            // An empty Loid becomes null, and the object is written to the
                            // database right away, unlike the other cases.
                            Loid = !string.IsNullOrEmpty(value) ? new Guid(value) : (Guid?)null;
                            UpdateObjectInDatabase();
                            break;
                        case "Owner":
                            // The owner is resolved from the element's Loid attribute, not its
                            // text; a missing or empty attribute clears Owner, and a malformed
                            // Guid makes Guid.Parse throw.
                            var loidAsStringOfOwner = child.Attributes?["Loid"]?.Value;
                            Owner = !string.IsNullOrEmpty(loidAsStringOfOwner) ? ObjectByValue<User>("Loid", Guid.Parse(loidAsStringOfOwner)) : null;
                            break;
                        case "Jahr":
                            // Invariant culture parses "<Jahr>7</Jahr>" as 7 on any machine
                            // locale; empty text gives null and non-numeric text throws.
                            Jahr = !string.IsNullOrEmpty(value) ? Int32.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : (int?)null;
                            break;
                        case "Suchbegriff":
                            Suchbegriff = value;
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
        /// Anzeige and Feiertage are written as well, but UpdateFromXml has no case for them, so
        /// they are not read back.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Owner", Owner);
            writer.WriteElement("Jahr", Jahr);
            writer.WriteElement("Suchbegriff", Suchbegriff);
            writer.WriteElement("Anzeige", Anzeige);
            // A null holiday list passes null instead of an empty array.
            writer.WriteElement("Feiertage", Feiertage?.Select((x) => x as Object).ToArray());
        }
        public DataObjects.VerwaltungVonFeiertage ToDataObject()
        {
            var dataObject = new DataObjects.VerwaltungVonFeiertage
            {
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = this.CreatedOn,
                UpdatedOn = this.UpdatedOn,
                SortKey = this.SortKey,
            };
            // References become Loids in the data object: an owner without a Loid maps to null.
            dataObject.Owner = (Owner as Object)?.Loid;
            dataObject.Jahr = this.Jahr;
            dataObject.Suchbegriff = this.Suchbegriff;
            dataObject.Anzeige = this.Anzeige;
            // Holidays without a Loid are dropped, so three holidays with one lacking a Loid give
            // a list of two Guids.
            dataObject.Feiertage = this.Feiertage?.Where((x) => x.Loid.HasValue).Select((x) => x.Loid.Value).ToList();
            return dataObject;
        }
        /// <summary>
        /// Id, SortKey, Anzeige and Feiertage are not taken from the data object; Owner is looked
        /// up by its Loid.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonFeiertage from)
        {
            this.Loid = from.Loid;
            this.CreatedOn = from.CreatedOn;
            this.UpdatedOn = from.UpdatedOn;
            Owner = ObjectByLoid<User>(from.Owner);
            this.Jahr = from.Jahr;
            this.Suchbegriff = from.Suchbegriff;
        }
        public override string EntityName => "Verwaltung von Feiertage";
        public static string GetColumnNamesAsString(string prefix)
        {
            // With prefix "x" each name becomes "x.[Id]", "x.[Loid]" and so on, joined
            // comma-separated.
            return ColumnNames.Select((name) => $"{prefix}.[{name}]").ToCommaSeparatedString();
        }
        public new static VerwaltungVonFeiertage NewObject()
        {
            return (VerwaltungVonFeiertage)Object.NewObject<VerwaltungVonFeiertage>();
        }
        /// <summary>
        /// With no attribute name all objects are used; otherwise objects whose column equals the
        /// target's Id, which is null when the target is not an Object. Objects without an Id are
        /// skipped, and duplicate display keys make ToDictionary throw.
        /// </summary>
        public new static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var id = (inverseAttributeTarget as Object)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<VerwaltungVonFeiertage>() : ObjectsByValue<VerwaltungVonFeiertage>(inverseAttributeName, id)).Where((x) => x.Id.HasValue).ToDictionary((x) => $"{x} {x.v_Id.ToTechnicalString()}", (x) => x.Id ?? default);
        }
        public new static IList<VerwaltungVonFeiertage> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<VerwaltungVonFeiertage>(settings);
        }
        /// <summary>
        /// Sorting by UpdatedOn and then Id gives a stable order, so the known-up-to condition can
        /// continue after the last batch of ten. The extra joins and conditions are inserted as raw
        /// SQL, and because they follow "1=1" the conditions must begin with a connective such as
        /// "and".
        /// </summary>
        public new static IList<VerwaltungVonFeiertage> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // select all objects from the database, for incremental change distribution. Limited to the first 10 results
            string select = $@"select top 10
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
            return ObjectsUsingSql<VerwaltungVonFeiertage>(select);
        }
        public new static VerwaltungVonFeiertage ObjectById(int? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<VerwaltungVonFeiertage>(id, settings);
        }
        public new static VerwaltungVonFeiertage ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<VerwaltungVonFeiertage>(loid, settings);
        }
        public new static VerwaltungVonFeiertage OwnObject()
        {
            return Object.OwnObject<VerwaltungVonFeiertage>(null);
        }
        public new static IList<VerwaltungVonFeiertage> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<VerwaltungVonFeiertage>(columnName, value);
        }
        public new static IList<VerwaltungVonFeiertage> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<VerwaltungVonFeiertage>(columnName, value);
        }
        public new static IList<VerwaltungVonFeiertage> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<VerwaltungVonFeiertage>(columnName, value);
        }
        public new static IList<VerwaltungVonFeiertage> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<VerwaltungVonFeiertage>(columnName, value);
        }
        public new static IList<VerwaltungVonFeiertage> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<VerwaltungVonFeiertage>(columnName, value);
        }
        public new static IList<VerwaltungVonFeiertage> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<VerwaltungVonFeiertage>(columnName, value);
        }
        public new static IList<VerwaltungVonFeiertage> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<VerwaltungVonFeiertage>(sql, settings);
        }
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string becomes null through the as cast.
            return BuildSelectStatement(typeof(VerwaltungVonFeiertage), new LikeCondition(columnName, value as string), false);
        }
        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(VerwaltungVonFeiertage), new EqualCondition(new EqualColumn(columnName), value), false);
        }
        public new static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(VerwaltungVonFeiertage), condition, (OrderByColumn)null, false);
        }
        public new static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonFeiertage), condition, orderByColumns, null, false);
        }
        public new static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array; null stays null.
            return BuildSelectStatement(typeof(VerwaltungVonFeiertage), condition, orderByColumns is null ? null : new[] { orderByColumns }, name, false);
        }
        public new static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonFeiertage), condition, orderByColumns, null, false);
        }
        public new static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(VerwaltungVonFeiertage), condition, orderByColumns, tableNameInSql, false);
        }
    }
}
