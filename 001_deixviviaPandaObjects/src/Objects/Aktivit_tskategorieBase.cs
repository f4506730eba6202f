/*
 * A persistent entity that maps to one table with a single string column, Bezeichnung, and owns a
 * multi-valued composition of child objects that point back to it through their
 * "Aktivitätskategorie" column. The child list is loaded lazily, cached in a field and dropped
 * again by RefreshDynamicValues. Copying, XML import and deletion all replace or reconcile the
 * child rows in the database alongside the parent. Bulk assignments run between StartQuietMode and
 * StopQuietMode, with the stop call in a finally block. The static members forward to the generic
 * Object helpers with the concrete Aktivitätskategorie type, or assemble SQL from the column
 * lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.Data;
using System.Data.Common;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using DO = de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class AktivitätskategorieBase : de.ixvivia.Charis.Objects.Abstract.Object
    {
        public override string DbTableName
        {
            get { return "Aktivitätskategorie"; }
        }
        public override string ToString()
        {
            // Falls back to the base text when no Bezeichnung is set; KeyIdMap builds its
            // dictionary keys from this result.
            if (Bezeichnung != null) {
                return Bezeichnung.ToString();
            }
            return base.ToString();
        }
        public override Object AddObjectFor(string attributeName)
        {
            // Only "ErlaubteTätigkeiten" yields a new child bound to this object through the
            // "Aktivitätskategorie" column; any other attribute name returns null.
            switch (attributeName) {
                case "ErlaubteTätigkeiten": return NewComposition<AktivitätskategorieTätigkeit>("Aktivitätskategorie");
                default: return null;
            }
        }

        public int GetCompositionObjectsCount()
        {
            // The object counts itself as 1 and adds each child's own count, so two children that
            // each report 1 give 3. The ?? 0 covers a null list.
            int count = 1;
            count += ErlaubteTätigkeiten?.Sum(x => x.GetCompositionObjectsCount()) ?? 0;
            return count;
        }

        public virtual void DeepCopyFrom(Aktivitätskategorie source, de.ixvivia.Charis.Tools.ProgressObserver progressObserver = null)
        {
            // Progress is reported before copying, using the source's display text.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            // Copy non composition attributes
            base.DeepCopyFrom(source);
            StartQuietMode();
            try {
                // With a null source, Bezeichnung becomes null and no children are copied.
                Bezeichnung = source?.Bezeichnung;
                // Overwrite multi value compositions
                DeleteAllErlaubteTätigkeiten();
                CopyErlaubteTätigkeitenFrom(source?.ErlaubteTätigkeiten, progressObserver);
            } finally {
                StopQuietMode();
            }
        }

        public void DeleteAllErlaubteTätigkeiten()
        {
            if (ErlaubteTätigkeiten == null) { return; }
            // Each child row is deleted in the database, but the cached list itself is left as it
            // is.
            foreach (var composition in ErlaubteTätigkeiten) {
                composition.DeleteInDatabase();
            }
        }

        public void CopyErlaubteTätigkeitenFrom(IList<AktivitätskategorieTätigkeit> sourceComps, de.ixvivia.Charis.Tools.ProgressObserver progressObserver = null)
        {
            // A null source list copies nothing and leaves the current children as they are.
            if (sourceComps == null) { return; }
            foreach (var sourceComp in sourceComps) {
                var composition = NewComposition<AktivitätskategorieTätigkeit>("Aktivitätskategorie");
                composition.DeepCopyFrom(sourceComp, progressObserver);
                // The parent link is set after the deep copy, so this object overrides whatever
                // link the copy carried over from the source child.
                composition.Aktivitätskategorie = this as Aktivitätskategorie;
                // Each copy is written straight away with forceCreate set, one database write per
                // source child.
                composition.WriteToDatabase(forceCreate: true);
            }
        }

        public override void DeepLoad()
        {
            // Start time for the duration entry logged in the finally block, which is written even
            // if loading throws.
            var first = System.DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try {
                var id = base.Id;
                var loid = base.Loid;
                var createdOn = base.CreatedOn;
                var updatedOn = base.UpdatedOn;
                var sortKey = base.SortKey;
                var Bezeichnung = this.Bezeichnung;
                // Reading ErlaubteTätigkeiten loads the children if they aren't cached, then each
                // child is deep loaded in turn.
                foreach (var composition in ErlaubteTätigkeiten) {
                    composition.DeepLoad();
                }
            }
            finally {
                StopQuietMode();
                de.ixvivia.Charis.Conf.Tracing.Log.LogDuration(System.Reflection.MethodBase.GetCurrentMethod(), first, this.ToString());
            }
        }

        protected AktivitätskategorieBase()
        {
            // The value wrapper is bound to this object and to the column name "Bezeichnung"; it
            // must exist before the property, IsAmended or ReinitValues touch it.
            v_Bezeichnung = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Bezeichnung");
        }

        public string Bezeichnung
        {
            // Reads and writes go through v_Bezeichnung, so a change is tracked there and reported
            // by IsAmended.
            get { return v_Bezeichnung._Value; }
            set { v_Bezeichnung._Value = value; }
        }

        public de.ixvivia.Charis.Objects.Values.StringValue v_Bezeichnung { get; }

        /// <summary>
        /// Child cache. Null means the children aren't loaded yet; the getter then queries the
        /// children whose "Aktivitätskategorie" equals this Id, using DbSettings, and keeps the
        /// result.
        /// </summary>
        protected IList<AktivitätskategorieTätigkeit> erlaubteTätigkeiten;
        public IList<AktivitätskategorieTätigkeit> ErlaubteTätigkeiten {
            get { return erlaubteTätigkeiten ?? (erlaubteTätigkeiten = ObjectsByValue<AktivitätskategorieTätigkeit>("Aktivitätskategorie", Id, DbSettings)); }
        }

        public override void OnAmended()
        {
            base.OnAmended();
        }

        public override bool IsAmended()
        {
            // Only the base values and Bezeichnung count as changes; edits inside the children
            // aren't checked here.
            if (base.IsAmended()) {
                return true;
            }
            if (v_Bezeichnung.IsAmended()) { return true; }
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Bezeichnung.Reinit();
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
            // Each child row is deleted after the base step, so no child rows remain for this
            // parent.
            if (ErlaubteTätigkeiten != null) {
                foreach (var composition in ErlaubteTätigkeiten) {
                    composition.DeleteInDatabase();
                }
            }
        }

        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            // Clearing the cache makes the next access to ErlaubteTätigkeiten query the database
            // again.
            erlaubteTätigkeiten = null;
        }

        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            // A missing key leaves Bezeichnung unchanged; a present one is assigned quietly.
            if (value.ContainsKey("Bezeichnung")) {
                v_Bezeichnung.AssignValueQuietly(value["Bezeichnung"], "Bezeichnung");
            }
        }

        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            // This assignment and the parameter added in AddUpdateCommandParameters both use
            // "Bezeichnung" and must stay paired.
            AddUpdateAssignment(assignments, "Bezeichnung");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "Bezeichnung", Bezeichnung);
        }

        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try {
                // Child elements with names other than those handled below are ignored.
                foreach (XmlNode childNode in node.ChildNodes) {
                    string content = childNode.InnerText;
                    string loid = childNode.Attributes?["Loid"]?.Value;
                    switch (childNode.Name) {
                        // Empty content clears Loid; anything else must parse as a Guid or the
                        // constructor throws. The object is written right after.
                        case "Loid": Loid = string.IsNullOrEmpty(content) ? null : new Guid(content); UpdateObjectInDatabase(); break;
                        case "Bezeichnung": Bezeichnung = content; break;
                        case "ErlaubteTätigkeiten": {
                                // The parent is written before its children are attached to it.
                                UpdateObjectInDatabase();
                                // Every current child starts as a deletion candidate; those
                                // matched in the XML are taken off the list. Example: existing A
                                // and B, XML lists B and a new C, so B is updated, C is created
                                // and A is deleted.
                                var comp_to_delete = ErlaubteTätigkeiten.Cast<Object>().ToList();
                                foreach (XmlNode compNode in childNode.ChildNodes) {
                                    string comp_id = compNode.GetChildNodeValue("Loid");
                                    string comp_typedComp = compNode.GetChildNodeValue("AsString");
                                    // Guid.Parse throws when a child element lacks a valid Loid.
                                    // An unknown Loid gives a new child, and removing that from
                                    // the candidate list has no effect.
                                    var composition = CompositionByValue<AktivitätskategorieTätigkeit>("Aktivitätskategorie", "Loid", Guid.Parse(comp_id)) ?? NewComposition<AktivitätskategorieTätigkeit>("Aktivitätskategorie");
                                    comp_to_delete.Remove(composition);
                                    composition.UpdateFromXml(compNode);
                                    composition.Aktivitätskategorie = this as Aktivitätskategorie;
                                    composition.UpdateObjectInDatabase();
                                }
                                foreach (var composition in comp_to_delete) {
                                    composition.DeleteInDatabase();
                                }
                                break;
                            }
                    }
                }
            }
            finally {
                StopQuietMode();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Bezeichnung", Bezeichnung);
            // Children are written as a nested element; a null list is handed on as null.
            writer.IncludeElement("ErlaubteTätigkeiten", ErlaubteTätigkeiten?.Select(x => x as Object).ToArray());
        }

        public DO.Aktivitätskategorie ToDataObject()
        {
            return new DO.Aktivitätskategorie {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                Bezeichnung = Bezeichnung,
                ErlaubteTätigkeiten = ErlaubteTätigkeiten?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
            };
        }

        public void UpdateFromDataObject(DO.Aktivitätskategorie from)
        {
            // Id, SortKey and the children are not taken from the data object.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Bezeichnung = from.Bezeichnung;
        }

        public override string EntityName { get { return "Aktivitätskategorie"; } }
        public static readonly string TableName = "Aktivitätskategorie";
        /// <summary>
        /// Drives the select list built by GetColumnNamesAsString; this class has no column for the
        /// composition.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Bezeichnung",
        };

        public static readonly string[] AllColumnNames = new string[] {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Bezeichnung",
        };

        public static readonly string[] CompositionPropertyNames = new string[] {
            "ErlaubteTätigkeiten",
        };

        public static readonly string IdentifyingAttributeName = "Bezeichnung";

        /// <summary>
        /// With prefix "x" this yields a comma-separated list of x.[Id] through x.[Bezeichnung], in
        /// ColumnNames order.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return de.ixvivia.Charis.Tools.StringListExtension.ToCommaSeparatedString(from name in ColumnNames select prefix + ".[" + name + "]");
        }

        public static Aktivitätskategorie NewObject()
        {
            return Object.NewObject<Aktivitätskategorie>();
        }

        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // The inverse filter compares the given column to the target's Id. A target that isn't
            // an Object gives a null Id.
            var id = (inverseAttributeTarget as Object)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName) ?
                AllObjects().Where(x => x.Id.HasValue) :
                ObjectsByValue<Aktivitätskategorie>(inverseAttributeName, id).Where(x => x.Id.HasValue)
            ).ToDictionary(x => x.ToString() + " " + x.v_Id.ToTechnicalString(), x => x.Id.GetValueOrDefault());
        }

        public static IList<Aktivitätskategorie> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<Aktivitätskategorie>(settings);
        }

        public static IList<Aktivitätskategorie> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows, oldest UpdatedOn first and ties broken by Id. The extra
            // conditions follow "1=1", so each must start with its own connective.
            return ObjectsUsingSql<Aktivitätskategorie>($@"select top 10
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

        public static Aktivitätskategorie ObjectById(int? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<Aktivitätskategorie>(id, settings);
        }

        public static Aktivitätskategorie ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<Aktivitätskategorie>(loid, settings);
        }

        public static Aktivitätskategorie OwnObject()
        {
            return Object.OwnObject<Aktivitätskategorie>();
        }

        public static IList<Aktivitätskategorie> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<Aktivitätskategorie>(columnName, value);
        }

        public static IList<Aktivitätskategorie> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<Aktivitätskategorie>(columnName, value);
        }

        public static IList<Aktivitätskategorie> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<Aktivitätskategorie>(columnName, value);
        }

        public static IList<Aktivitätskategorie> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<Aktivitätskategorie>(columnName, value);
        }

        public static IList<Aktivitätskategorie> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<Aktivitätskategorie>(columnName, value);
        }

        public static IList<Aktivitätskategorie> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<Aktivitätskategorie>(columnName, value);
        }

        public static IList<Aktivitätskategorie> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<Aktivitätskategorie>(sql, settings);
        }

        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // The value is cast with "as string", so a non-string value becomes null.
            return Object.BuildSelectStatement(typeof(Aktivitätskategorie), new LikeCondition(columnName, value as string), false);
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(Aktivitätskategorie), new EqualCondition(new EqualColumn(columnName), value), false);
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(Aktivitätskategorie), condition, (OrderByColumn)null, false);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Aktivitätskategorie), condition, orderByColumns, null, false);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in an array, and null stays null.
            return Object.BuildSelectStatement(typeof(Aktivitätskategorie), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name, false);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Aktivitätskategorie), condition, orderByColumns, null, false);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof(Aktivitätskategorie), condition, orderByColumns, tableNameInSql, false);
        }
    }
}
