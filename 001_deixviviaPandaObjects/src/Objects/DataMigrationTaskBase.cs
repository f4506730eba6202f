using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Panda.Objects;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Errors;
using de.ixvivia.Charis.Objects.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class DataMigrationTaskBase: de.ixvivia.Charis.Objects.Objects.DataMigrationTask
    {
        public override string DbTableName { get { return "DataMigrationTask"; } }

        public override string ToString()
        {
            return Name == null ? base.ToString() : Name.ToString();
        }

        public int GetCompositionObjectsCount()
        {
            int result = 1;
            return result;
        }

        /// <summary>
        /// Kopiert den übergebenen Wert in diesen Wert.
        /// </summary>
        /// <param name="source">Der kopierende Wert</param>
        /// <param name="progressObserver">Optionaler Fortschrittmeldungspuffer. Falls nicht angegeben, wird kein Fortschritt gemeldet.</param>
        public virtual void DeepCopyFrom(DataMigrationTask source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source, null);

            StartQuietMode();
            try
            {
            }
            finally
            {
                StopQuietMode();
            }
        }
        /// <summary>
        /// Lädt neben der flachen Sicht auf den Wert auch alle direkt mit ihm verbundenen Objekte, Collections und Werte.
        /// </summary>
        public override void DeepLoad()
        {
            DateTime start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                if (!Id.HasValue) {}
                if (!Loid.HasValue) {}
                if (!CreatedOn.HasValue) {}
                if (!UpdatedOn.HasValue) {}
                if (!SortKey.HasValue) {}
            }
            finally
            {
                StopQuietMode();
                if (MethodBase.GetCurrentMethod() is { } method)
                    Log.LogDuration(method, start, ToString(), null);
            }
        }

        #if NET9_0_OR_GREATER
        /// <summary>
        /// Kann überschrieben werden, um auf erste Änderungen an diesem Wert reagieren zu können.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Prüft, ob dieser Wert verändert wurde.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Initialisiert berechnete, nicht zwischengespeicherte Werte neu.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
        }

        /// <summary>
        /// Zurücksetzen aller Werte, die Gültigkeit nur im aktuellen Lauf haben sollen.
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        /// <summary>
        /// Schreiben der von diesem Wert abhängigen Werte (Kompositionen) auf die Datenbank.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// Löschen der von diesem Wert abhängigen Werte (Kompositionen) auf der Datenbank.
        /// </summary>
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        /// <summary>
        /// Aktualisiert die dynamischen Werte.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
        }
        #endif

        /// <summary>
        /// Aktualisierung der eigenen Werte in diesem Wert anhand der in der Datenbank abgelegten Werte.
        /// </summary>
        /// <param name="value">Die aus der Datenbank eingelesenen Werte</param>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
        }

        /// <summary>
        /// Ergänzt die noch anzuhängenden Werteübergaben für einen Update, die für Objektspezifische Werte benötigt werden.
        /// </summary>
        /// <param name="assignments">Die bereits vorbereiteten Erweiterungsbefehle.</param>
        protected override void AddUpdateAssignments(List<String> assignments)
        {
            base.AddUpdateAssignments(assignments);
        }

        /// <summary>
        /// Ergänzt den noch anzuhängenden Parameter für einen Update, der für Objektspezifische Werte benötigt wird.
        /// </summary>
        /// <param name="parameters">Die bereits vorbereiteten Parameter.</param>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
        }

        /// <summary>
        /// Aktualisiert diesen Wert auf Grundlage einer eingelesenen Konfiguration.
        /// </summary>
        /// <param name="node">Der einzulesende Konfigurationsknoten.</param>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();
            try
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    var stringValue = child.InnerText;
                    var attributeValue = child.Attributes?["Loid"] is { } attribute ? attribute.Value : null;
                    switch (child.Name)
                    {
                        case "Loid":
                            Loid = string.IsNullOrEmpty(stringValue) ? null : new Guid(stringValue);
                            UpdateObjectInDatabase();
                            break;
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }
        }

        #if NET9_0_OR_GREATER
        /// <summary>
        /// Schreibt diesen Wert als XML-Teilkonfiguration.
        /// </summary>
        /// <param name="writer">Der Zielkonfigurationsknoten</param>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
        }
        #endif

        /// <summary>
        /// Erstellt einen Sicht-Auf-Daten von diesem Wert.
        /// </summary>
        public de.ixvivia.Panda.Objects.DataObjects.DataMigrationTask ToDataObject()
        {
            return new de.ixvivia.Panda.Objects.DataObjects.DataMigrationTask(){Id=Id, Loid=Loid, CreatedOn=CreatedOn, UpdatedOn=UpdatedOn, SortKey=SortKey, Name=Name, TechnicalName=TechnicalName, ClassName=ClassName, Description=Description};
        }

        /// <summary>
        /// Aktualisiert diesen Wert anhand der übergebenen Sicht-Auf-Daten.
        /// </summary>
        /// <param name="from">Die aktualisierende Sicht-Auf-Daten</param>
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.DataMigrationTask from)
        {
            base.UpdateFromDataObject(from);
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
        }

        //static members
        /// <summary>
        /// Liefert die Datenmigrationsaufgabe zum Aktualisieren der Abwesenheiten.
        /// </summary>
        public static new DataMigrationTask AbwesenheitenAktualisieren
        {
            get { return ObjectByLoid(new Guid("0b92ad3e-6cdd-4c9f-86d2-3138c239130a")); }
        }

        public override string EntityName { get { return "Datenmigrationsaufgabe"; } }

        #region Abstract.Object.Data base class methods
        /// <summary>
        /// Zusammenbau eines die Spalten einer Tabelle qualifizierenden Strings. Die qualifizierende Tabelle muss explizit angegeben werden.
        /// </summary>
        /// <param name="prefix">Der Präfix (Tabelle bzw. Sql-Alias) </param>
        /// <returns>Kommaseparierter String. Die Qualifizierung wird durch einen Punkt angehängt.</returns>
        public static string GetColumnNamesAsString(string prefix)
        {
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        public static DataMigrationTask NewObject()
        {
            return NewObject<DataMigrationTask>();
        }

        public static IDictionary<String, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var inverseAttributeTargetAsObject = inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object;
            int? inverseAttributeTargetId = inverseAttributeTargetAsObject?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<DataMigrationTask>() : ObjectsByValue<DataMigrationTask>(inverseAttributeName, inverseAttributeTargetId)).Where(x => x.Id.HasValue).ToDictionary((x => $"{x} {x.v_Id.ToTechnicalString()}"), x => x.Id.GetValueOrDefault());
        }

        public static new IList<DataMigrationTask> AllObjects(de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return AllObjects<DataMigrationTask>(settings);
        }

        public static IList<DataMigrationTask> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            return ObjectsUsingSql<DataMigrationTask>($@"select top 10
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

        public static new DataMigrationTask ObjectById(int? id, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return ObjectById<DataMigrationTask>(id, settings);
        }
        
        public static new DataMigrationTask ObjectByLoid(Guid? loid, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return ObjectByLoid<DataMigrationTask>(loid, settings);
        }

        public new static DataMigrationTask OwnObject()
        {
            return OwnObject<DataMigrationTask>();
        }

        public static IList<DataMigrationTask> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<DataMigrationTask>(columnName, value);
        }

        public static IList<DataMigrationTask> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<DataMigrationTask>(columnName, value);
        }

        public static IList<DataMigrationTask> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<DataMigrationTask>(columnName, value);
        }

        public static IList<DataMigrationTask> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<DataMigrationTask>(columnName, value);
        }

        public static IList<DataMigrationTask> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<DataMigrationTask>(columnName, value);
        }

        public static IList<DataMigrationTask> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<DataMigrationTask>(columnName, value);
        }

        public static new IList<DataMigrationTask> ObjectsUsingSql(string sql, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<DataMigrationTask>(sql, settings);
        }

        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            return BuildSelectStatement(typeof(DataMigrationTask), new global::de.ixvivia.Charis.Objects.SqlHelper.LikeCondition(columnName, value as string), false);
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(DataMigrationTask), new global::de.ixvivia.Charis.Objects.SqlHelper.EqualCondition(new global::de.ixvivia.Charis.Objects.SqlHelper.EqualColumn(columnName), value), false);
        }

        public static string BuildSelectStatement(global::de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition)
        {
            return BuildSelectStatement(typeof(DataMigrationTask), condition, (global::de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn)null, false);
        }

        public static string BuildSelectStatement(global::de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, global::de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(DataMigrationTask), condition, orderByColumns, null, false);
        }

        public static string BuildSelectStatement(global::de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, global::de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn orderByColumns, string name)
        {
            return BuildSelectStatement(typeof(DataMigrationTask), condition, orderByColumns == null ? null : new global::de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn[]{orderByColumns}, name, false);
        }

        public static string BuildSelectStatement(global::de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, IList<global::de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(DataMigrationTask), condition, orderByColumns, null, false);
        }

        public static string BuildSelectStatement(global::de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, IList<global::de.ixvivia.Charis.Objects.SqlHelper.OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(DataMigrationTask), condition, orderByColumns, tableNameInSql, false);
        }

       public static readonly string TableName = "DataMigrationTask";

       public static readonly string[] ColumnNames = new string []
       {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Name",
            "TechnicalName",
            "ClassName",
            "Description"
       };

       public static readonly string[] AllColumnNames = new string []
       {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Name",
            "TechnicalName",
            "ClassName",
            "Description"
       };

       public static readonly string[] CompositionPropertyNames = new string []
       {
       };

       public static readonly string IdentifyingAttributeName = "Name";

        #endregion
    }
}
