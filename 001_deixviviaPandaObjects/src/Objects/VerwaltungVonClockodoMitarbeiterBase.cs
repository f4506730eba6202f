using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Mit diesem Prozess werden Clockodo-Mitarbeiter verwaltet.
    /// </summary>
    public abstract class VerwaltungVonClockodoMitarbeiterBase : Object
    {
        /// <summary>
        /// Die Namen der Datenbanktabelle, der Datenbankspalten 
        /// </summary>
        public static readonly string TableName = "VerwaltungVonClockodoMitarbeiter";

        /// <summary>
        /// Used by GetColumnNamesAsString to build the select list. It has the same entries as
        /// AllColumnNames.
        /// </summary>
        public static readonly string[] ColumnNames = [
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner"
        ];

        public static readonly string[] AllColumnNames = [
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner"
        ];

        /// <summary>
        /// Die Namen der Kompositionen
        /// </summary>
        public static readonly string[] CompositionPropertyNames = [];

        /// <summary>
        /// Der Name des Attributs, welches den Process Owner repräsentiert? Wenn dieser Name nicht leer ist und nicht null ist, wird damit beim Löschen von Objekten ein Mechanismus ausgelöst, der alle Objekte der Klassen, die diesen Attributnamen haben und die auf das Objekt referenzieren, selbst löscht.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "";

        /// <summary>
        /// Gibt den Namen einer Datenbanktabelle zurück.
        /// </summary>
        public override string DbTableName
        {
            get { return TableName; }
        }

        /// <summary>
        /// Gibt ein neues Hilfsobjekt zurück, welches für eine Single-Value-Composition anlegende Methoden benötigt wird, die sowohl aus dieser Klasse heraus, als auch von der Klasse aufgerufen werden können, die die Property enthält.
        /// Zwingend notwendig bei allen in einem :Detail zu bearbeitenden Single-Value-Kompositionen. Für Multi-Value-Kompositionen wird eine entsprechende Methode generiert, die auch Owner, ListName, ListIndex an das neue Objekt übergibt.
        /// </summary>
        public override Object AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "ClockodoMitarbeiter":
                    return NewObject<ClockodoMitarbeiter>();
            }

            // Any attribute name other than "ClockodoMitarbeiter" yields null.
            return null;
        }

        /// <summary>
        /// Prozess zum Importieren von Clockodo-Mitarbeitern aus einer CSV-Datei.
        /// </summary>
        public abstract string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);

        /// <summary>
        /// Ein Prozess zum Öffnen eines Clockodo-Mitarbeiters
        /// </summary>
        public virtual string ClockodoMitarbeiterAusClockodoMitarbeiterÖffnen(IObjectAdministration admin)
        {
            // The list name passed here and in the following processes must match the property
            // ClockodoMitarbeiter. Each process returns null and acts only on the row that is
            // currently selected.
            admin.ActivateSelectedRow("ClockodoMitarbeiter");
            return null;
        }

        /// <summary>
        /// Ein Prozess zum Anlegen eines Clockodo-Mitarbeiters
        /// </summary>
        public virtual string ClockodoMitarbeiterInClockodoMitarbeiterAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("ClockodoMitarbeiter", true);
            return null;
        }

        /// <summary>
        /// Ein Prozess zum Löschen eines Clockodo-Mitarbeiters
        /// </summary>
        public virtual string ClockodoMitarbeiterAusClockodoMitarbeiterLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("ClockodoMitarbeiter");
            return null;
        }

        /// <summary>
        /// Ein Prozess zum Nach-Oben-Verschieben eines Clockodo-Mitarbeiters
        /// </summary>
        public virtual string ClockodoMitarbeiterAusClockodoMitarbeiterNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("ClockodoMitarbeiter");
            return null;
        }

        /// <summary>
        /// Ein Prozess zum Nach-Unten-Verschieben eines Clockodo-Mitarbeiters
        /// </summary>
        public virtual string ClockodoMitarbeiterAusClockodoMitarbeiterNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("ClockodoMitarbeiter");
            return null;
        }

        /// <summary>
        /// Bestimmt die Anzahl von Einträgen in der Sichten-JSON-Datei, die dieses Objekt benötigt.
        /// Wird benutzt, um zu überprüfen, ob die Datei vollständig übertragen wurde.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            // Always 1, because this object has no compositions to count.
            int count = 1;

            return count;
        }

        /// <summary>
        /// Alle Attribute des Quellobjekt werden tief in das dieses Objekt kopiert.
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonClockodoMitarbeiter source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom(source);

            StartQuietMode();

            try
            {
                // A null source leaves Owner null. The assignment runs in quiet mode and takes the
                // same User instance as the source, not a copy.
                Owner = (User)source?.Owner;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Tiefes Laden des Objekts. Scalare Werte und Objektreferenzen werden aus der Datenbank geladen, wenn sie nicht bereits aktiviert sind.
        /// </summary>
        public override void DeepLoad()
        {
            DateTime t0 = DateTime.Now;

            base.DeepLoad();

            StartQuietMode();

            try
            {
                if (Id.HasValue) { }

                if (Loid.HasValue) { }

                if (CreatedOn.HasValue) { }

                if (UpdatedOn.HasValue) { }

                if (SortKey.HasValue) { }

                // Reading Owner forces the reference to be loaded. The empty checks above it have
                // no effect.
                var t = Owner;
            }
            finally
            {
                StopQuietMode();

                // Placed in the finally block so the duration is logged even when loading throws.
                Log.LogDuration(MethodBase.GetCurrentMethod(), t0, this.ToString());
            }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der VerwaltungVonClockodoMitarbeiterBase-Klasse.
        /// </summary>
        protected VerwaltungVonClockodoMitarbeiterBase() : base()
        {
            // The name "Owner" must match the database column and the XML element used elsewhere
            // in this class.
            v_Owner = new ReferenceByIdValue<User>(this, "Owner");
        }

        /// <summary>
        /// Der Owner
        /// </summary>
        public User Owner
        {
            get { return v_Owner._Value; }
            set
            {
                // An unchanged value is not written back, so setting the same owner again does not
                // touch the reference value.
                if (!Equals(v_Owner._Value, value))
                {
                    v_Owner._Value = value;
                }
            }
        }

        public ReferenceByIdValue<User> v_Owner { get; }

        /// <summary>
        /// Die Clockodo-Mitarbeiter
        /// </summary>
        public IList<ClockodoMitarbeiter> ClockodoMitarbeiter
        {
            get
            {
                if (clockodoMitarbeiter == null)
                {
                    // Loaded lazily on first access. All ClockodoMitarbeiter of the database
                    // settings are loaded, not only those that refer to this object.
                    clockodoMitarbeiter = ClockodoMitarbeiterBase.AllObjects(DbSettings);
                }

                return clockodoMitarbeiter;
            }
        }

        protected IList<ClockodoMitarbeiter> clockodoMitarbeiter;

        #region Amend

        /// <summary>
        /// Wird nach dem Speichern aufgerufen und aktualisiert gemeinsame Attribute.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Prüft, ob Attributwerte geändert wurden.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }

            // Owner is the only attribute of its own that this class checks for changes. The
            // employee list never marks the object as amended.
            if (v_Owner.IsAmended())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Initialisiert alle Attributwerte neu, in der Regel mit dem Wert NULL.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Owner.Reinit();
        }

        #endregion

        #region Transient attributes

        /// <summary>
        /// Setzt alle transienten Werte auf NULL, sofern es solche gibt.
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        #endregion

        #region Save To Database

        /// <summary>
        /// Schreibt alle geänderten oder neuen Single-Value-Attribute in die Datenbank. Wird nur im Rahmen von WriteToDatabase() benutzt.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        #endregion

        #region Delete

        /// <summary>
        /// Löscht nicht geladene und geladene kompositiontypische Objekte.
        /// </summary>
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        #endregion

        #region Deep load, flush and refresh

        /// <summary>
        /// Aktualisiert alle aktivierten dynamischen Beziehungen und Zustandsvariablen.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            // Dropping the cached list makes the next access to ClockodoMitarbeiter read it again
            // from the database.
            clockodoMitarbeiter = null;
        }

        #endregion

        #region Load values from persistent layer

        /// <summary>
        /// Aktualisiert dieses Objekt gemäß einem Datensatz persistenter Werte.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            // Owner is only changed when the record contains the column. It is assigned quietly,
            // so loading does not count as an amendment.
            if (value.ContainsKey("Owner")) { v_Owner.AssignValueQuietly(value["Owner"], "Owner"); }
        }

        #endregion

        #region Save to XML

        /// <summary>
        /// Hängt alle Attribute an die übergebene Liste von Zuweisungen an.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Owner");
        }

        #endregion

        #region Save using SQL command

        /// <summary>
        /// Hängt die Werte aller Attribute als Parameter an die übergebene Liste von Parametern an.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // The owner is stored through its Id, not through its Loid.
            AddDbParameter(parameters, "Owner", v_Owner.Id);
        }

        #endregion

        #region Load from XML

        /// <summary>
        /// Lädt die Attribute aus dem XML-Dokument.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();

            try
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    string nodeValue = child.InnerText;
                    string nodeLoid = child.Attributes?["Loid"]?.Value;

                    switch (child.Name)
                    {
                        case "Loid":
                            // The Loid is applied and written to the database at once, while quiet
                            // mode is still active. Later elements in the same node are read after
                            // that write.
                            Loid = string.IsNullOrEmpty(nodeValue) ? null : new Guid(nodeValue);
                            UpdateObjectInDatabase();
                            break;
                        case "Owner":
                            // The owner is found through the Loid attribute of the element, not
                            // through its inner text. A missing or empty attribute sets Owner to
                            // null. A malformed Guid makes Guid.Parse throw, and quiet mode is
                            // still ended in the finally block.
                            Owner = string.IsNullOrEmpty(nodeLoid) ? null : ObjectByValue<User>("Loid", Guid.Parse(nodeLoid));
                            break;
                        // The list in this element is ignored when reading, although WriteXml
                        // writes it. The employees are always taken from the database, never from
                        // the XML.
                        case "ClockodoMitarbeiter":
                            break;
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }
        }

        #endregion

        #region Write to XML

        /// <summary>
        /// Schreibt alle Attribute in den übergebenen Schreiber.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            writer.WriteElement("Owner", Owner);
            // If the list is null, null is passed on for the element.
            writer.WriteElement("ClockodoMitarbeiter", ClockodoMitarbeiter?.Select(x => (Object)x).ToArray());
        }

        #endregion

        #region Convert to or update from Data Object

        /// <summary>
        /// Konvertiert dieses Objekt zu einem Data-Objekt.
        /// </summary>
        public DataObjects.VerwaltungVonClockodoMitarbeiter ToDataObject()
        {
            var result = new DataObjects.VerwaltungVonClockodoMitarbeiter()
                {
                    Id = Id, 
                    Loid = Loid, 
                    CreatedOn = CreatedOn, 
                    UpdatedOn = UpdatedOn, 
                    SortKey = SortKey, 
                };

            // Only the Loid of the owner is exported, or null when there is no owner.
            result.Owner = Owner?.Loid;
            // Employees without a Loid are left out, so the list can be shorter than
            // ClockodoMitarbeiter.
            result.ClockodoMitarbeiter = ClockodoMitarbeiter?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList();

            return result;
        }

        /// <summary>
        /// Überträgt die Werte des Data-Objekts in dieses Objekt.
        /// </summary>
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonClockodoMitarbeiter from)
        {
            // Id and SortKey are not taken from the data object. Only Loid, the timestamps and
            // Owner are transferred.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;

            // The owner is looked up by its Loid, so a Loid with no matching User gives whatever
            // ObjectByLoid returns for it.
            Owner = ObjectByLoid<User>(from.Owner);
        }

        #endregion

        /// <summary>
        /// Gibt den Namen der Entität zurück.
        /// </summary>
        public override string EntityName
        {
            get { return "Verwaltung von Clockodo-Mitarbeiter"; }
        }

        #region Static methods

        public static string GetColumnNamesAsString(string prefix)
        {
            // For the prefix "x" this gives x.[Id], x.[Loid] and so on, one entry for each name in
            // ColumnNames, separated by commas.
            return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
        }

        /// <summary>
        /// Erzeugt ein neues Objekt dieser Klasse.
        /// </summary>
        public static VerwaltungVonClockodoMitarbeiter NewObject()
        {
            return NewObject<VerwaltungVonClockodoMitarbeiter>();
        }

        /// <summary>
        /// Liefert ein Dictionary, das die Objekte gemäß ihren Schlüsseln enthält.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var inverseId = (inverseAttributeTarget as Object)?.Id;

            // Objects without an Id are left out. The key is the object's text followed by its
            // technical Id, for example "Verwaltung 42" for Id 42 if the text is "Verwaltung". Two
            // objects that yield the same key make ToDictionary throw. If inverseAttributeTarget
            // is not an Object, the lookup is made with a null Id.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue<VerwaltungVonClockodoMitarbeiter>(inverseAttributeName, inverseId)).Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        /// <summary>
        /// Liefert eine Sammlung von Verwaltung von Clockodo-Mitarbeitern. Das gewählte Bestätigungsverhalten kann aktuelle Änderungen an der Datenbank ggf. nicht erfassen.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<VerwaltungVonClockodoMitarbeiter>(settings);
        }
        /// <summary>
        /// Liefert eine Sammlung von Verwaltung von Clockodo-Mitarbeitern, die auf einer zusätzlichen Tabelle basieren und zu denen ggf. zusätzliche Bedingungen gehören. Die alle Attribute des Objektes enthaltenden Spaltennamen müssen das Präfix 'x' haben.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows, ordered by UpdatedOn and then Id, so a caller can page with
            // knownUpTo and knownUpToId. Rows with equal timestamps still come in a fixed order.
            // additionalConditions follows "1=1" directly, so each condition it holds must begin
            // with its own "and". Joined tables must not use the alias x, which belongs to this
            // table.
            return ObjectsUsingSql<VerwaltungVonClockodoMitarbeiter>($@"select top 10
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
        /// Erzeugt ein Objekt der Klasse Verwaltung von Clockodo-Mitarbeiter. 
        /// </summary>
        public static VerwaltungVonClockodoMitarbeiter ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<VerwaltungVonClockodoMitarbeiter>(id, settings);
        }

        /// <summary>
        /// Erzeugt ein Objekt der Klasse Verwaltung von Clockodo-Mitarbeiter. 
        /// </summary>
        public static VerwaltungVonClockodoMitarbeiter ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<VerwaltungVonClockodoMitarbeiter>(loid, settings);
        }

        /// <summary>
        /// Erzeugt ein Objekt der Klasse Verwaltung von Clockodo-Mitarbeiter, das sich im Besitz des aktuellen Datenbankbenutzers befindet. 
        /// </summary>
        public static VerwaltungVonClockodoMitarbeiter OwnObject()
        {
            return OwnObject<VerwaltungVonClockodoMitarbeiter>();
        }

        /// <summary>
        /// Liefert alle Objekte, deren Attribut mit der gegebenen Spalte dem gegebenen Wert entspricht.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<VerwaltungVonClockodoMitarbeiter>(columnName, value);
        }

        /// <summary>
        /// Liefert alle Objekte, deren Attribut mit der gegebenen Spalte dem gegebenen Wert entspricht.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<VerwaltungVonClockodoMitarbeiter>(columnName, value);
        }

        /// <summary>
        /// Liefert alle Objekte, deren Attribut mit der gegebenen Spalte dem gegebenen Wert entspricht.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<VerwaltungVonClockodoMitarbeiter>(columnName, value);
        }

        /// <summary>
        /// Liefert alle Objekte, deren Attribut mit der gegebenen Spalte dem gegebenen Wert entspricht.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<VerwaltungVonClockodoMitarbeiter>(columnName, value);
        }

        /// <summary>
        /// Liefert alle Objekte, deren Attribut mit der gegebenen Spalte dem gegebenen Wert entspricht.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<VerwaltungVonClockodoMitarbeiter>(columnName, value);
        }

        /// <summary>
        /// Liefert alle Objekte, deren Attribut mit der gegebenen Spalte dem gegebenen Wert entspricht.
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<VerwaltungVonClockodoMitarbeiter>(columnName, value);
        }


        /// <summary>
        /// Führt die als SQL-Statement gegebene Anweisung auf der Datenbank aus und erzeugt Objekte für die gegebene Klassen
        /// </summary>
        public static IList<VerwaltungVonClockodoMitarbeiter> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<VerwaltungVonClockodoMitarbeiter>(sql, settings);
        }


        /// <summary>
        /// Erzeugt ein SQL-Statement zum Holen aller der gegebenen Klasse entsprechenden Datensätze, deren Spalte mit dem angegebenen Wert belegt ist, dabei wird der LIKE-Vergleich benutzt.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string is passed on to the condition as null.
            return BuildSelectStatement(typeof(VerwaltungVonClockodoMitarbeiter), new LikeCondition(columnName, value as string), false);
        }

        /// <summary>
        /// Erzeugt ein SQL-Statement zum Holen aller der gegebenen Klasse entsprechenden Datensätze, deren Spalte mit dem angegebenen Wert belegt ist. 
        /// </summary>
        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoMitarbeiter), new EqualCondition(new EqualColumn(columnName), value), false);
        }

        /// <summary>
        /// Erzeugt ein SQL-Statement zum Holen aller der gegebenen Klasse entsprechenden Datensätze, die der angegebenen Bedingung genügen.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoMitarbeiter), condition, (OrderByColumn)null, false);
        }

        /// <summary>
        /// Erzeugt ein SQL-Statement zum Holen aller der gegebenen Klasse entsprechenden Datensätze, die der angegebenen Bedingung genügen und danach sortiert sind.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoMitarbeiter), condition, orderByColumns, null, false);
        }

        /// <summary>
        /// Erzeugt ein SQL-Statement zum Holen aller der gegebenen Klasse entsprechenden Datensätze mit einem angegebenen Tabellennamen, die der angegebenen Bedingung genügen und danach sortiert sind.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A null sort column is passed on as a null array, not as an array holding null.
            return BuildSelectStatement(typeof(VerwaltungVonClockodoMitarbeiter), condition, orderByColumns == null ? null : new[] { orderByColumns }, name, false);

        }

        /// <summary>
        /// Erzeugt ein SQL-Statement zum Holen aller der gegebenen Klasse entsprechenden Datensätze, die der angegebenen Bedingung genügen und nach mehreren Spalten sortiert sind.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoMitarbeiter), condition, orderByColumns, null, false);
        }

        /// <summary>
        /// Erzeugt ein SQL-Statement zum Holen aller der gegebenen Klasse entsprechenden Datensätze mit einem angegebenen Tabellennamen, die der angegebenen Bedingung genügen und nach mehreren Spalten sortiert sind.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoMitarbeiter), condition, orderByColumns, tableNameInSql, false);
        }
        #endregion
    }
}
