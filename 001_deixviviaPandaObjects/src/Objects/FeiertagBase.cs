using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class FeiertagBase : de.ixvivia.Charis.Objects.Abstract.Object
    {
        public override string DbTableName => "Feiertag";

        public override string ToString()
        {
            // Anzeige is the identifying attribute, so it is preferred as display text; when it is
            // null the base representation is used.
            if (this.Anzeige != null)
            {
                return this.Anzeige.ToString();
            }
            return base.ToString();
        }

        /// <summary>
        /// Always 1 because Feiertag has no composition properties; the count covers only the
        /// object itself.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            return 1;
        }

        public virtual void DeepCopyFrom(Feiertag source, ProgressObserver progressObserver = null)
        {
            // increases internal counter in ProgressObserver class and updates the shown dialog element if progressObserver != null
            progressObserver?.IncrementCountAndUpdateMessage(source == null ? null : source.ToString());
            base.DeepCopyFrom(source);

            // Quiet mode is held while the fields are assigned and is always released in the
            // finally block, even if an assignment throws.
            StartQuietMode();
            try
            {
                // Copy values from 'source'
                this.Bezeichnung = source?.Bezeichnung;
                this.Datum = source?.Datum;
                this.Anzeige = source?.Anzeige;
            }
            finally
            {
                StopQuietMode();
            }
        }

        public override void DeepLoad()
        {
            // Read the current time at the beginning of the method. Used for logging the time duration of execution.
            DateTime start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();

            try
            {
                // Load values from the database to the getters if not loaded yet
                _ = this.Id;
                _ = this.Loid;
                _ = this.CreatedOn;
                _ = this.UpdatedOn;
                _ = this.SortKey;
                _ = this.Bezeichnung;
                _ = this.Datum;
                _ = this.Anzeige;
            }
            finally
            {
                // Quiet mode is released before the duration is logged, so logging runs even when
                // loading a value throws.
                StopQuietMode();

                // Log the time duration of execution.
                MethodBase currentMethod = MethodBase.GetCurrentMethod();

                if (currentMethod == null)
                {
                }
                else
                {
                    // ToString is used as the log label, so the entry shows Anzeige when it is
                    // set.
                    Log.LogDuration(currentMethod, start, ToString());
                }
            }
        }

        protected FeiertagBase()
            : base()
        {
            // The names given to each value holder match the column names in ColumnNames and the
            // keys read in UpdateObjectFromPersistentValues.
            this.v_Bezeichnung = new StringValue(this, "Bezeichnung");
            this.v_Datum = new DateValue(this, "Datum");
            this.v_Anzeige = new StringValue(this, "Anzeige");
        }

        public string Bezeichnung
        {
            get { return (string)this.v_Bezeichnung._Value; }
            set
            {
                this.v_Bezeichnung._Value = value;
            }
        }
        public StringValue v_Bezeichnung { get; }

        public DateTime? Datum
        {
            // Datum is stored through the InstantValue base of DateValue, and both get and set go
            // through that cast.
            get { return (DateTime?)((InstantValue)this.v_Datum)._Value; }
            set
            {
                ((InstantValue)this.v_Datum)._Value = value;
            }
        }
        public DateValue v_Datum { get; }

        public string Anzeige
        {
            get { return (string)this.v_Anzeige._Value; }
            set
            {
                this.v_Anzeige._Value = value;
            }
        }
        public StringValue v_Anzeige { get; }

        public override void OnAmended()
        {
            base.OnAmended();
        }

        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }
            // The record counts as changed as soon as the base or any one of the three values
            // reports a change; later checks are skipped.
            if (this.v_Bezeichnung.IsAmended())
            {
                return true;
            }
            if (this.v_Datum.IsAmended())
            {
                return true;
            }
            if (this.v_Anzeige.IsAmended())
            {
                return true;
            }
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();

            this.v_Bezeichnung.Reinit();
            this.v_Datum.Reinit();
            this.v_Anzeige.Reinit();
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

        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            // Only keys present in the dictionary are applied, so a partial row leaves the other
            // values untouched; assignment is quiet so that loading from the database is not
            // recorded as an edit.
            if (value.ContainsKey("Bezeichnung"))
            {
                this.v_Bezeichnung.AssignValueQuietly(value["Bezeichnung"], "Bezeichnung");
            }
            if (value.ContainsKey("Datum"))
            {
                ((InstantValue)this.v_Datum).AssignValueQuietly(value["Datum"], "Datum");
            }
            if (value.ContainsKey("Anzeige"))
            {
                this.v_Anzeige.AssignValueQuietly(value["Anzeige"], "Anzeige");
            }
        }

        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            // The column order here should match the parameter order in
            // AddUpdateCommandParameters.
            AddUpdateAssignment(assignments, "Bezeichnung");
            AddUpdateAssignment(assignments, "Datum");
            AddUpdateAssignment(assignments, "Anzeige");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "Bezeichnung", this.Bezeichnung);
            AddDbParameter(parameters, "Datum", this.Datum);
            AddDbParameter(parameters, "Anzeige", this.Anzeige);
        }

        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();
            try
            {
                // Unknown child elements are ignored, so XML with extra elements still loads; a
                // field whose element is absent keeps its current value.
                foreach (XmlNode child in node.ChildNodes)
                {
                    var value = child.InnerText;
                    var id = child.Attributes?["Loid"]?.Value;

                    switch (child.Name)
                    {
                        case "Loid":
                            // An empty or missing Loid text clears the identifier instead of
                            // throwing; a non-empty value that is not a valid Guid throws
                            // FormatException and leaves the remaining child elements unread.
                            this.Loid = string.IsNullOrEmpty(value) ? default(Guid?) : (Guid?)(new Guid(value));
                            // The database write happens as soon as the Loid element is seen, so
                            // it carries only the values already assigned from earlier elements;
                            // values from later elements are not part of this write.
                            this.UpdateObjectInDatabase();
                            break;
                        case "Bezeichnung":
                            this.Bezeichnung = value;
                            break;
                        case "Datum":
                            // Parsing uses the invariant culture so that dates written by WriteXml
                            // read back the same on machines with any regional settings; an empty
                            // element becomes null rather than an error.
                            this.Datum = (DateTime?)(string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value, CultureInfo.InvariantCulture));
                            break;
                        case "Anzeige":
                            this.Anzeige = value;
                            break;
                        default:
                            break;
                    }
                }
                return;
            }
            finally
            {
                StopQuietMode();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            XmlWriterExtension.WriteElement(writer, "Bezeichnung", this.Bezeichnung);
            XmlWriterExtension.WriteElement(writer, "Datum", this.Datum);
            XmlWriterExtension.WriteElement(writer, "Anzeige", this.Anzeige);
        }

        public de.ixvivia.Panda.Objects.DataObjects.Feiertag ToDataObject()
        {
            var result = new de.ixvivia.Panda.Objects.DataObjects.Feiertag();
            result.Id = this.Id;
            result.Loid = this.Loid;
            result.CreatedOn = this.CreatedOn;
            result.UpdatedOn = this.UpdatedOn;
            result.SortKey = this.SortKey;
            result.Bezeichnung = this.Bezeichnung;
            result.Datum = this.Datum;
            result.Anzeige = this.Anzeige;
            return result;
        }

        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.Feiertag from)
        {
            // Id and SortKey are not taken over from the data object, so they keep their current
            // values here even though ToDataObject exports them.
            this.Loid = from.Loid;
            this.CreatedOn = from.CreatedOn;
            this.UpdatedOn = from.UpdatedOn;
            this.Bezeichnung = from.Bezeichnung;
            this.Datum = from.Datum;
            this.Anzeige = from.Anzeige;
        }

        public override string EntityName => "Feiertag";

        public static string GetColumnNamesAsString(string prefix)
        {
            // Example: prefix "x" gives "x.[Id], x.[Loid], ..., x.[Anzeige]", used for the column
            // list of the paged select.
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }
        // --------------------------------
        // Static methods
        // --------------------------------

        public static Feiertag NewObject()
        {
            return NewObject<Feiertag>();
        }

        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            int? id = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
            // Without an inverse attribute name every Feiertag is listed; otherwise only those
            // whose named column equals the Id of the given target, which is null when the target
            // is not a persisted object.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, id))
                .Where(x => x.Id != null)
                .ToDictionary(
                    x => $"{x} {x.v_Id.ToTechnicalString()}",
                    x => x.Id.GetValueOrDefault(0)
                );
        }

        public static IList<Feiertag> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<Feiertag>(settings);
        }

        public static IList<Feiertag> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Keyset paging: at most 10 rows per call, ordered by UpdatedOn and then Id so the
            // pair gives a stable cursor; pass the last row's UpdatedOn and Id as knownUpTo and
            // knownUpToId to fetch the next page.
            return ObjectsUsingSql<Feiertag>($@"select top 10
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

        public static Feiertag ObjectById(int? id, DatabaseSettings settings = null)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectById<Feiertag>(id, settings);
        }

        public static Feiertag ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectByLoid<Feiertag>(loid, settings);
        }

        public static Feiertag OwnObject()
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<Feiertag>();
        }

        public static IList<Feiertag> ObjectsByValue(string columnName, bool? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Feiertag>(columnName, value);
        }

        public static IList<Feiertag> ObjectsByValue(string columnName, Guid? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Feiertag>(columnName, value);
        }

        public static IList<Feiertag> ObjectsByValue(string columnName, DateTime? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Feiertag>(columnName, value);
        }

        public static IList<Feiertag> ObjectsByValue(string columnName, int? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Feiertag>(columnName, value);
        }

        public static IList<Feiertag> ObjectsByValue(string columnName, decimal? value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Feiertag>(columnName, value);
        }

        public static IList<Feiertag> ObjectsByValue(string columnName, string value)
        {
            return de.ixvivia.Charis.Objects.Abstract.Object.ObjectsByValue<Feiertag>(columnName, value);
        }

        /// <summary>
        /// This method fetches all instances of the object type Feiertag using the SQL statement
        /// that is given as a parameter in 'sql'. Please note: It is crucial to return all columns given in
        /// 'ColumnNames' as otherwise the method will fail.
        /// </summary>
        /// <param name="sql">A valid SQL statement starting with SELECT ... returning all columns in ColumnNames</param>
        /// <param name="settings">An instance of DatabaseSettings to be used. If 'null', the method uses the default values</param>
        /// <returns>A list of instances of the object type Feiertag</returns>
        public static IList<Feiertag> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<Feiertag>(sql, settings);
        }

        /// <summary>
        /// Helper method that returns the SQL code to be used in the method ObjectsUsingSql().
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string becomes null in the like condition.
            return BuildSelectStatement(typeof(Feiertag), new LikeCondition(columnName, value as string));
        }

        /// <summary>
        /// Helper method that returns the SQL code to be used in the method ObjectsUsingSql().
        /// </summary>
        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(Feiertag), new EqualCondition(new EqualColumn(columnName), value));
        }

        /// <summary>
        /// Helper method that returns the SQL code to be used in the method ObjectsUsingSql().
        /// Please note that this method is not significantly simplifying the SQL code
        /// as elements of the SqlCondition class must be used.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(Feiertag), condition, (OrderByColumn)null);
        }

        /// <summary>
        /// Helper method that returns the SQL code to be used in the method ObjectsUsingSql().
        /// Please note that this method is not significantly simplifying the SQL code
        /// as elements of the SqlCondition class must be used.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(Feiertag), condition, orderByColumns, (string)null);
        }

        /// <summary>
        /// Helper method that returns the SQL code to be used in the method ObjectsUsingSql().
        /// Please note that this method is not significantly simplifying the SQL code
        /// as elements of the SqlCondition class must be used.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element list; null means no ordering.
            return BuildSelectStatement(typeof(Feiertag), condition, (IList<OrderByColumn>)(orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }), name);
        }

        /// <summary>
        /// Helper method that returns the SQL code to be used in the method ObjectsUsingSql().
        /// Please note that this method is not significantly simplifying the SQL code
        /// as elements of the SqlCondition class must be used.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(Feiertag), condition, orderByColumns, (string)null);
        }

        /// <summary>
        /// Helper method that returns the SQL code to be used in the method ObjectsUsingSql().
        /// Please note that this method is not significantly simplifying the SQL code
        /// as elements of the SqlCondition class must be used.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(Feiertag), condition, orderByColumns, tableNameInSql);
        }

        // --------------------
        // Static properties
        // --------------------

        public static readonly string TableName = "Feiertag";
        /// <summary>
        /// ObjectsUsingSql needs every one of these columns in the result set.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Bezeichnung", "Datum", "Anzeige" };
        public static readonly string[] AllColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Bezeichnung", "Datum", "Anzeige" };
        public static readonly string[] CompositionPropertyNames = new string[] { };
        /// <summary>
        /// Anzeige is the attribute that identifies a record to users, matching its use in ToString
        /// and KeyIdMap.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "Anzeige";
    }
}
