/*
 * Maps rows of the Wochentag table, with the values Name, Index and Kurzform, onto a persistent
 * object. Each value is held by a value object created in the constructor, and the public property
 * forwards to it. The same three column names appear in the amendment check, the reinit, the load
 * from persistent values, the update assignments and their parameters, XML reading and writing,
 * and the data object copy, so adding a column means touching each of these places. Static helpers
 * tie the base class's generic lookups and SELECT builders to Wochentag. Bulk assignments run
 * between StartQuietMode and StopQuietMode, and the stop call sits in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using CommandType = System.Data.CommandType;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class WochentagBase : de.ixvivia.Charis.Objects.Abstract.Object
    {
        #region object properties

        public override string DbTableName => TableName;

        /// <summary>
        /// Falls back to the base text when Name is null, so an object with no name still prints.
        /// KeyIdMap builds its dictionary keys from this result.
        /// </summary>
        public override string ToString()
        {
            return Name != null ? Name.ToString() : base.ToString();
        }

        /// <summary>
        /// GetCompositionObjectsCount
        ///
        /// Gibt die Anzahl der Objekte zurück, die von diesem Objekt verwaltet werden.
        /// </summary>
        /// <returns>Die Anzahl der Objekte.</returns>
        public int GetCompositionObjectsCount()
        {
            var count = 1;

            return count;
        }

        public virtual void DeepCopyFrom(Wochentag source, ProgressObserver progressObserver = null)
        {
            // With a null source or observer, the null-conditional calls skip the work instead of
            // throwing.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom((de.ixvivia.Charis.Objects.Abstract.Object) source);

            // Quiet mode wraps only the three copies and ends in the finally block even if an
            // assignment throws. If source is null, the reads below set Name, Index and Kurzform
            // to null.
            StartQuietMode();
            try
            {
            Name = source?.Name;
            Index = source?.Index;
            Kurzform = source?.Kurzform;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Runs the base load first. It then reads every base and own value once and discards each
        /// result. The duration is logged in the finally block, so it is recorded even when a read
        /// throws.
        /// </summary>
        public override void DeepLoad()
        {
            var start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
            _ = base.Id.HasValue;
            _ = base.Loid.HasValue;
            _ = base.CreatedOn.HasValue;
            _ = base.UpdatedOn.HasValue;
            _ = base.SortKey.HasValue;
            _ = Name;
            _ = Index.HasValue;
            _ = Kurzform;
            }
            finally
            {
                StopQuietMode();
                Log.LogDuration(System.Reflection.MethodInfo.GetCurrentMethod(), start, ToString());
            }
        }
        #endregion

        #region values
        /// <summary>
        /// Name
        ///
        /// </summary>
        public string Name
        {
            get => v_Name._Value;
            set => v_Name._Value = value;
        }
        /// <summary>
        /// The value object behind Name. The amendment check, reinit and persistence code call it
        /// directly, bypassing the property.
        /// </summary>
        public de.ixvivia.Charis.Objects.Values.StringValue v_Name { get; }

        /// <summary>
        /// Index
        ///
        /// </summary>
        public int? Index
        {
            get => v_Index._Value;
            set => v_Index._Value = value;
        }
        public de.ixvivia.Charis.Objects.Values.IntegerValue v_Index { get; }

        /// <summary>
        /// Kurzform
        ///
        /// </summary>
        public string Kurzform
        {
            get => v_Kurzform._Value;
            set => v_Kurzform._Value = value;
        }
        public de.ixvivia.Charis.Objects.Values.StringValue v_Kurzform { get; }

        #endregion

        #region db

        /// <summary>
        /// Shared by DbTableName and the hand-written SQL in AllObjects.
        /// </summary>
        public static readonly string TableName = "Wochentag";

        /// <summary>
        /// GetColumnNamesAsString reads this list, so its order is the column order in the
        /// generated SELECT. AllColumnNames currently holds the same names.
        /// </summary>
        public static readonly string[] ColumnNames =
        {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Name",
            "Index",
            "Kurzform",
        };

        public static readonly string[] AllColumnNames =
        {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Name",
            "Index",
            "Kurzform",
        };

        public static readonly string[] CompositionPropertyNames =
        {
        };

        public static readonly string IdentifyingAttributeName = "Name";

        /// <summary>
        /// Each value object gets this object and its column name. Those names must match the keys
        /// used in UpdateObjectFromPersistentValues, the update helpers and ColumnNames.
        /// </summary>
        protected WochentagBase()
        {
            v_Name = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Name");
            v_Index = new de.ixvivia.Charis.Objects.Values.IntegerValue(this, "Index");
            v_Kurzform = new de.ixvivia.Charis.Objects.Values.StringValue(this, "Kurzform");
        }

        /// <summary>
        /// These overrides only forward to the base class and add nothing for this type's three
        /// values.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
        }

        public override bool IsAmended()
        {
            // The object counts as amended if the base reports a change or any one of the three
            // values does. A new value left out here would never mark the object amended.
            return base.IsAmended() || v_Name.IsAmended() || v_Index.IsAmended() || v_Kurzform.IsAmended();
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Name.Reinit();
            v_Index.Reinit();
            v_Kurzform.Reinit();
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
        }

        /// <summary>
        /// Only keys present in the dictionary are assigned. A partial dictionary, such as one
        /// holding just "Index", leaves Name and Kurzform unchanged.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            if (value.ContainsKey("Name"))
            {
                v_Name.AssignValueQuietly(value["Name"], "Name");
            }
            if (value.ContainsKey("Index"))
            {
                v_Index.AssignValueQuietly(value["Index"], "Index");
            }
            if (value.ContainsKey("Kurzform"))
            {
                v_Kurzform.AssignValueQuietly(value["Kurzform"], "Kurzform");
            }
        }

        protected override void AddUpdateAssignments(List<string> assignments)
        {
            // The same three name strings are used here and in AddUpdateCommandParameters, so keep
            // both lists in step when a column is added or renamed.
            base.AddUpdateAssignments(assignments);

            AddUpdateAssignment(assignments, "Name");
            AddUpdateAssignment(assignments, "Index");
            AddUpdateAssignment(assignments, "Kurzform");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);

            AddDbParameter(parameters, "Name", Name);
            AddDbParameter(parameters, "Index", Index);
            AddDbParameter(parameters, "Kurzform", Kurzform);
        }
        #endregion

        #region xml
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try
            {
                // Child elements are matched by name. Any element not listed in the switch is
                // ignored, and elements the base handled are skipped here.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    // InnerText is an empty string, not null, for an empty element. Name and
                    // Kurzform therefore receive "" rather than null.
                    var value = childNode.InnerText;
                    var src = childNode.Attributes?["Loid"]?.Value;

                    switch (childNode.Name)
                    {
                        case "Loid":
                            // An empty Loid becomes null. Text that is not a valid GUID makes the
                            // Guid constructor throw a FormatException. The object is written to
                            // the database right away, while still in quiet mode and before the
                            // remaining elements are applied.
                            Loid = !string.IsNullOrEmpty(value) ? new Guid(value) : null;
                            UpdateObjectInDatabase();
                            break;
                        case "Name":
                            Name = value;
                            break;
                        case "Index":
                            // Parsing with the invariant culture turns "7" into 7 and an empty
                            // element into null. Non-numeric text throws a FormatException and too
                            // large a number throws an OverflowException. Values assigned before
                            // the failure stay set, and the finally block still ends quiet mode.
                            Index = !string.IsNullOrEmpty(value) ? int.Parse(value, CultureInfo.InvariantCulture) : null;
                            break;
                        case "Kurzform":
                            Kurzform = value;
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
        /// Element names match the cases in UpdateFromXml, so a written object can be read back.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Name", Name);
            writer.WriteElement("Index", Index);
            writer.WriteElement("Kurzform", Kurzform);
        }
        #endregion

        #region data objects

        /// <summary>
        /// Copies every base and own value into the data object, Id and SortKey included.
        /// </summary>
        public de.ixvivia.Panda.Objects.DataObjects.Wochentag ToDataObject()
        {
            return new de.ixvivia.Panda.Objects.DataObjects.Wochentag
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
        	    SortKey = SortKey,
                Name = Name,
                Index = Index,
                Kurzform = Kurzform,
            };
        }

        /// <summary>
        /// Unlike ToDataObject, this copies neither Id nor SortKey, so both keep their current
        /// values here. A null argument throws a NullReferenceException on the first access.
        /// </summary>
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.Wochentag from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Name = from.Name;
            Index = from.Index;
            Kurzform = from.Kurzform;
        }
        #endregion

        public override string EntityName => "Wochentag";

        #region static helpers

        public static string GetColumnNamesAsString(string prefix)
        {
            // Wraps each column in brackets behind the alias, so prefix "x" turns "Name" into
            // x.[Name] before the list is joined.
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        public static Wochentag NewObject()
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.NewObject<Wochentag>();
        }

        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // A target that is not an Object, or is null, gives a null id.
            var id = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;

            // With no attribute name, every object is listed. Otherwise only objects whose column
            // equals the target's id are listed. Objects without an Id are dropped.
            var list = (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Wochentag>() : ObjectsByValue<Wochentag>(inverseAttributeName, id))
                    .Where(x => x.Id != null);

            // The key joins ToString with the technical Id text. For Name "Montag" the key starts
            // with "Montag " followed by v_Id.ToTechnicalString(). The filter above already
            // excludes null Ids, so the 0 fallback is not reached. ToDictionary throws if two
            // objects produce the same key.
            return list.ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
        }

        public static IList<Wochentag> AllObjects(DatabaseSettings settings = null)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.AllObjects<Wochentag>(settings);
        }

        /// <summary>
        /// Returns at most ten rows. additionalJoins and additionalConditions are inserted into the
        /// text unchanged. Because the where clause starts with 1=1, non-empty conditions must
        /// begin with a connector such as "and".
        /// </summary>
        public static IList<Wochentag> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            var sql =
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
    x.Id asc";

            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsUsingSql<Wochentag>(sql);
        }

        public static Wochentag ObjectById(int? id, DatabaseSettings settings = null)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectById<Wochentag>(id, settings);
        }

        public static Wochentag ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectByLoid<Wochentag>(loid, settings);
        }

        /// <summary>
        /// OwnObject
        /// </summary>
        public static Wochentag OwnObject()
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<Wochentag>();
        }
        
        /// <summary>
        /// gibt alle Objekte zurück, bei denen das Atribute einen bestimmten Wert hat
        /// 
        /// ObjectsByValue
        /// </summary>
        public static IList<Wochentag> ObjectsByValue(string columnName, bool? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Wochentag>(columnName, value);
        }
        
        /// <summary>
        /// gibt alle Objekte zurück, bei denen das Atribute einen bestimmten Wert hat
        /// 
        /// ObjectsByValue
        /// </summary>
        public static IList<Wochentag> ObjectsByValue(string columnName, Guid? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Wochentag>(columnName, value);
        }
        
        /// <summary>
        /// gibt alle Objekte zurück, bei denen das Atribute einen bestimmten Wert hat
        /// 
        /// ObjectsByValue
        /// </summary>
        public static IList<Wochentag> ObjectsByValue(string columnName, DateTime? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Wochentag>(columnName, value);
        }
        
        /// <summary>
        /// gibt alle Objekte zurück, bei denen das Atribute einen bestimmten Wert hat
        /// 
        /// ObjectsByValue
        /// </summary>
        public static IList<Wochentag> ObjectsByValue(string columnName, int? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Wochentag>(columnName, value);
        }
        
        /// <summary>
        /// gibt alle Objekte zurück, bei denen das Atribute einen bestimmten Wert hat
        /// 
        /// ObjectsByValue
        /// </summary>
        public static IList<Wochentag> ObjectsByValue(string columnName, decimal? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Wochentag>(columnName, value);
        }
        
        /// <summary>
        /// gibt alle Objekte zurück, bei denen das Atribute einen bestimmten Wert hat
        /// 
        /// ObjectsByValue
        /// </summary>
        public static IList<Wochentag> ObjectsByValue(string columnName, string value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Wochentag>(columnName, value);
        }

        public static IList<Wochentag> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsUsingSql<Wochentag>(sql, settings);
        }

        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // The value is cast with "as string", so a non-string value reaches LikeCondition as
            // null.
            return BuildSelectStatement(typeof(Wochentag), new LikeCondition(columnName, value as string));
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(Wochentag), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            // The cast to OrderByColumn chooses the base overload that takes one order column,
            // here none.
            return BuildSelectStatement(typeof(Wochentag), condition, (OrderByColumn) null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(Wochentag), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array, and null stays null, so
            // this call matches the list-based base overload.
            return BuildSelectStatement(typeof(Wochentag), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(Wochentag), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(Wochentag), condition, orderByColumns, tableNameInSql);
        }
        
        #endregion
    }
}
