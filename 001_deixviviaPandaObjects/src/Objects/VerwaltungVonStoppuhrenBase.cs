/******************************************************************************
 * Diese Datei wurde automatisch generiert. Eventuelle Änderungen sollten nicht
 * in dieser Datei selbst vorgenommen werden.
 *****************************************************************************/
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using SQLHelper = de.ixvivia.Charis.Objects.SqlHelper;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Panda.Objects.DataObjects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class VerwaltungVonStoppuhrenBase : Object
    {
        public static readonly string   TableName                   = "VerwaltungVonStoppuhren";
        /// <summary>
        /// The column order fixes the select list built by GetColumnNamesAsString, which AllObjects
        /// uses with the alias "x". A new persistent attribute must be added here and in
        /// AllColumnNames.
        /// </summary>
        public static readonly string[] ColumnNames                 = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
        public static readonly string[] AllColumnNames              = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };
        public static readonly string[] CompositionPropertyNames    = new string[] { };
        public static readonly string   IdentifyingAttributeName    = "";
        /// <summary>
        /// The list is filled lazily through Stoppuhren and cleared in RefreshDynamicValues, so the
        /// next read loads it again.
        /// </summary>
        protected IList<Stoppuhr>       stoppuhren;
        public abstract IList<Stoppuhr> GetStoppuhren();
        public override string          DbTableName => TableName;

        protected VerwaltungVonStoppuhrenBase()
        {
            // The "Owner" name must match the column in ColumnNames and the keys used in
            // UpdateObjectFromPersistentValues and AddUpdateAssignment.
            v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
        }

        #region Komposition
        /// <summary>
        /// Liefert bei einem zusammengesetzen Object die Anzahl 
        /// der untergeordneten Objects.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            return 1;
        }
        #endregion


        public override Object AddObjectFor(string attributeName)
        {
            // Only "Stoppuhren" produces a child object. Any other attribute name returns null.
            if (attributeName == "Stoppuhren") {
                return NewObject<Stoppuhr>();
            }
            return null;
        }


        #region Funktionen
        /// <summary>
        /// Öffnet die ausgewählte Stoppuhr auf der Liste "Stoppuhren" und zeigt sie im Editor.
        /// </summary>
        /// <param name="admin">Administration des Objekts</param>
        public virtual string StoppuhrAusStoppuhrenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Stoppuhren");
            return null;
        }

        /// <summary>
        /// Legt eine neue Stoppuhr in "Stoppuhren" an.
        /// </summary>
        /// <param name="admin">Administration des Objekts</param>
        public virtual string  StoppuhrInStoppuhrenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Stoppuhren", true);
            return null;
        }

        /// <summary>
        /// Löscht die ausgewählte Stoppuhr auf der Liste "Stoppuhren".
        /// </summary>
        /// <param name="admin">Administration des Objekts</param>
        public virtual string StoppuhrAusStoppuhrenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Stoppuhren");
            return null;
        }

        /// <summary>
        /// Schiebt die ausgewählte Stoppuhr auf der Liste "Stoppuhren" nach oben.
        /// </summary>
        /// <param name="admin">Administration des Objekts</param>
        public virtual string StoppuhrAusStoppuhrenNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Stoppuhren");
            return null;
        }

        /// <summary>
        /// Schiebt die ausgewählte Stoppuhr auf der Liste "Stoppuhren" nach unten.
        /// </summary>
        /// <param name="admin">Administration des Objekts</param>
        public virtual string StoppuhrAusStoppuhrenNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Stoppuhren");
            return null;
        }
        #endregion


        #region Methoden
        /// <summary>
        /// Überträgt alle Werte von der Quelle in das Ziel.
        /// Die Referenz auf die Quelle bleibt erhalten! Es ist also notwendig,
        /// nach dem Laden und Zuordnen der Quelle der DeepCopy auszulösen und
        /// die Quelle danach zu verwerfen. Die Kind-Objekte werden samt Kindeskind
        /// kopiert und stehen anschließend als Vorlage zur Verfügung.
        /// </summary>
        /// <param name="source">Quelle, aus der kopiert wird.</param>
        /// <param name="progressObserver">ProgressObserver, der die aktuelle Anzahl der kopierten Objekte erhält.</param>
        public virtual void DeepCopyFrom(VerwaltungVonStoppuhren source, ProgressObserver progressObserver = null)
        {
            // source may be null. The progress message and Owner both use null-conditional access,
            // so a null source clears Owner instead of throwing here.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            // base.DeepCopyFrom runs before quiet mode starts, so only the Owner assignment below
            // runs without change notifications.
            base.DeepCopyFrom(source);

            StartQuietMode();

            try
            {
                // Eigenschaften
                Owner                      = (User)source?.Owner;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Fordert bei einem zusammengesetztem Objekt das Nachladen von allen Kindern.
        /// Der Ausgangszustand wird am Ende wiederhergestellt.
        /// </summary>
        public override void DeepLoad()
        {
            // The start time is taken before base.DeepLoad, so the logged duration includes the
            // base loading.
            var start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();

            try
            {
                // Komposition rekursiv nachladen
                _ = Id.HasValue;
                _ = Loid.HasValue;
                _ = CreatedOn.HasValue;
                _ = UpdatedOn.HasValue;
                _ = SortKey.HasValue;
                _ = Owner;
            }
            finally
            {
                StopQuietMode();
                // GetCurrentMethod can return null, so the duration is logged only when a method
                // is available.
                var method = MethodBase.GetCurrentMethod();
                if (method != null)
                {
                    Log.LogDuration(method, start, ToString(), null);
                }
            }
        }

        #endregion

        #region Attribute
        public ReferenceByIdValue<User>      v_Owner { get; }
        #endregion


        #region Eigenschaften
        /// <summary>
        /// Eigentümer dieses Objekts.
        /// </summary>
        public         User           Owner
        {
            get => v_Owner._Value;
            set
            {
                // The value is assigned only when it differs, using object.Equals, so setting the
                // same User again does not mark Owner as amended.
                if (!object.Equals(v_Owner._Value, value))
                {
                    v_Owner._Value = value;
                }
            }
        }

        /// <summary>
        /// Liste der Stoppuhren.
        /// </summary>
        public         IList<Stoppuhr>           Stoppuhren => stoppuhren ?? (stoppuhren = GetStoppuhren());

        #endregion



        #region Überschreibungen
        /// <summary>
        /// Führt Operationen (bearbeitete DateTimes) aus, wenn das Object bearbeitet wurde.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Liefert genau dann true, wenn ein Attribut dieses Objektes bearbeitet wurde.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) return true;

            // Only Owner is checked. Changes inside the Stoppuhren list do not make this container
            // count as amended.
            if (v_Owner.IsAmended()) return true;

            return false;
        }

        /// <summary>
        /// Alle "Werte" bis auf die Id werden freigegeben, so dass sie neu eingelesen werden
        /// müssen.
        /// </summary>

        public override void ReinitValues()
        {
            base.ReinitValues();
            
            v_Owner.Reinit();
        }

        /// <summary>
        /// Die transienten Attribute eines Objekts löschen. Bei zusammengesetzen Objekten
        /// muss diese Methode neu codiert werden. Transiente Attribute sind nur bis zum
        /// Beenden des Programms gesetzt. Sie werden beim Wechsel in ein anderes Dialogfenster
        /// zurückgesetzt.
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }
        

        /// <summary>
        /// Einfach-Kompositionen (1:1) auf aktuellen Stand setzen.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {  
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// Löscht die Einträge in der Datenbank, wenn ein Datensatz mit deleted=true 
        /// gespeichert wird.
        /// </summary>
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        /// <summary>
        /// Aktualisiert bei einem zusammengesetzten Object alle Kinder.
        /// Diese Methode muss für die Objects überschrieben werden, die Kinder haben.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            // Dropping the cached list makes the next Stoppuhren access call GetStoppuhren again.
            stoppuhren = null;
        }

        /// <summary>
        /// Überträgt die gegebenen Werte in das Objekt, ohne Änderungskennzeichen zu
        /// setzen.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            // Owner is taken only if the key is present. A missing key keeps the current
            // reference, and AssignValueQuietly does not mark it amended.
            if (value.ContainsKey("Owner")) {
                v_Owner.AssignValueQuietly(value["Owner"], "Owner"); 
            }
        }

        /// <summary>
        /// Methode, die zum Erstellen der UPDATE-Anweisung für dieses Objekt aus der allgemeinen Datenbank-Update-Methode heraus aufgerufen wird.
        /// Alle neu hinzugefügten Attribute dieser Klasse müssen hier je nach dessen Typ mittels einer der Methoden
        /// <see cref="AddUpdateAssignment(List{string}, string)"/>, <see cref="AddUpdateAssignmentForEnum(List{string}, string)"/>, 
        /// <see cref="AddUpdateAssignmentForAttributeLDateNullable(List{string}, string)"/> oder <see cref="AddUpdateAssignmentForAttributeLDate(List{string}, string)"/> 
        /// für die Datenbank vorbereitet werden.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            // This must stay in step with AddUpdateCommandParameters, because the "Owner"
            // assignment needs its parameter.
            AddUpdateAssignment(assignments, "Owner");
        }

        /// <summary>
        /// Methode welche aufgerufen wird, um alle benötigten Parameter für ein UPDATE in dieses Objekt zu hinzuzufügen.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // Owner is stored by Id, so an owner that has no Id yet is written with a null Id.
            AddDbParameter(parameters, "Owner", v_Owner.Id); 
        }

        /// <summary>
        /// Liest die Objekteigenschaften Komposition dieses Objektes aus den XML-Kindknoten. (Es dürfen keine Events ausgelöst werden.)
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            // Quiet mode must start after base.UpdateFromXml, so that only this class's
            // assignments run without StateChanged events. The finally block ends quiet mode even
            // if parsing throws.
            StartQuietMode(); // kein StateChanged im Editor auslösen
            try {
                foreach (XmlNode childNode in node.ChildNodes) {
                    var nodeText = childNode.InnerText;
                    // The Owner reference is read from the child node's Loid attribute, not from
                    // its inner text. If the attribute is missing or empty, Owner is cleared to
                    // null rather than left unchanged.
                    var referenceById = childNode.Attributes?["Loid"]?.Value;
                    switch (childNode.Name) {
                        case "Loid":
                            // new Guid throws a FormatException if the text is not a valid Guid,
                            // and StopQuietMode still runs through the finally block.
                            if (!string.IsNullOrEmpty(nodeText)) Loid = new Guid(nodeText);
                            // The object is written to the database on every Loid node, even when
                            // the text is empty and Loid was not changed. A later Owner node is
                            // only assigned in memory, so it is not part of that write.
                            UpdateObjectInDatabase();
                            break;
                        // Guid.Parse throws on a malformed Loid attribute. A well-formed Loid that
                        // matches no User depends on how ObjectByValue handles a miss.
                        case "Owner": Owner = String.IsNullOrEmpty(referenceById) ? null : ObjectByValue<User>("Loid", Guid.Parse(referenceById)); break;
                    } 
                }
            } finally {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Schreibt die benötigten Knoten für die Objekteigenschaften Komposition dieses Objektes. Das (Id-)Attribut wird in den Node vom Aufrufer geschrieben.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Owner", Owner); 
            // Reading Stoppuhren here loads the list through GetStoppuhren on first access.
            writer.WriteElement("Stoppuhren", (Stoppuhren?.Select(x => (Object)x).ToArray()));
        }
        #endregion


        /// <summary>
        /// Wandelt das Objekt in ein Datenobjekt um.
        /// </summary>
        public DataObjects.VerwaltungVonStoppuhren ToDataObject()
        {
            var result = new DataObjects.VerwaltungVonStoppuhren
                         {
                             Id = Id, 
                             Loid = Loid, 
                             CreatedOn = CreatedOn, 
                             UpdatedOn = UpdatedOn, 
                             SortKey = SortKey
                         };
            result.Owner                     = Owner?.Loid;
            // Stoppuhren without a Loid, usually ones not saved yet, are left out silently. Three
            // stopwatches with one unsaved become a list of two Loids.
            result.Stoppuhren                = Stoppuhren?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList();
            return result;
        }

        /// <summary>
        /// Aktualisiert das Objekt anhand des Datenobjekts.
        /// </summary>
        /// <param name="from">Datenobjekt</param>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonStoppuhren from)
        {
            // Id, SortKey and Stoppuhren are not taken from the data object. Only Loid, the
            // timestamps and Owner are copied over.
            Loid                        = from.Loid;
            CreatedOn                   = from.CreatedOn;
            UpdatedOn                   = from.UpdatedOn;
            // Owner is resolved by Loid, so a null or unknown Loid ends up in ObjectByLoid, and
            // the result goes through the Owner setter's change check.
            Owner                       = ObjectByLoid<User>(from.Owner);
        }

        /// <summary>
        /// Liefert den Namen der Entity.
        /// </summary>
        public override string          EntityName => "Verwaltung von Stoppuhren";

        /// <summary>
        /// Liefert alle Spalten der Tabelle als kommaseparierte Zeichenkette. 
        /// Wird für den Import verwendet.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            // With the prefix "x" this produces x.[Id], x.[Loid], and so on, in the order of
            // ColumnNames.
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        /// <summary>
        /// Liefert ein neues Objekt.
        /// </summary>
        public static new VerwaltungVonStoppuhren NewObject()
        {
            return NewObject<VerwaltungVonStoppuhren>();
        }

        /// <summary>
        /// Liefert zu allen oder gefilterten Objekten ein Dictionary, das aus anzuzeigender Zeichenkette und Id besteht.
        /// </summary>
        /// <param name="inverseAttributeName">Eigenschaft welche gefiltert wird.</param>
        /// <param name="inverseAttributeTarget">Wert auf den die Eigenschaft gefiltert wird.</param>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // A target that is not an Object gives a null Id, so the filter compares the column
            // against null.
            int? inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName)
                       ? VerwaltungVonStoppuhren.AllObjects()
                       : ObjectsByValue<VerwaltungVonStoppuhren>(inverseAttributeName, inverseAttributeTargetId))
                  .Where(x => x.Id.HasValue)   // kein Eintrag für Objekte ohne Id
                  .ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => x.Id.GetValueOrDefault());
        }

        /// <summary>
        /// Liefert alle Objekte.
        /// </summary>
        /// <param name="settings">Datenbankeinstellungen.</param>
        public static IList<VerwaltungVonStoppuhren> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<VerwaltungVonStoppuhren>(settings);
        }

        /// <summary>
        /// Liefert die Objekte, die im gegebenen WHERE- und im UpdatedOn-Limit liegen sortiert nach UpdatedOn und Id.
        /// </summary>
        /// <param name="additionalJoins">Zusätzliche Joins.</param>
        /// <param name="additionalConditions">Bedingungen für die Auswahl von Objekten.</param>
        /// <param name="knownUpTo">Limit für Objekte als DateTime</param>
        /// <param name="knownUpToId">Limit für Objekte als Id</param>
        public static IList<VerwaltungVonStoppuhren> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows, the oldest first: ordered by UpdatedOn, with Id breaking
            // ties. A caller paging through changes must feed the last row's UpdatedOn and Id back
            // in as knownUpTo and knownUpToId to get the next batch. additionalJoins and
            // additionalConditions are pasted into the SQL text unchanged. Each condition must
            // therefore start with its own "and", since it follows the "1=1" that keeps the where
            // clause valid when nothing is added.
            return ObjectsUsingSql<VerwaltungVonStoppuhren>($@"select top 10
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


        #region Persistenz

        /// <summary>
        /// Finde Objekt nach Id.
        /// </summary>
        /// <param name="id">Id des Objekts.</param>
        public static new VerwaltungVonStoppuhren ObjectById(int? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<VerwaltungVonStoppuhren>(id, settings);
        }

        /// <summary>
        /// Finde Objekt nach Loid.
        /// </summary>
        /// <param name="loid">Loid des Objekts.</param>
        public static new VerwaltungVonStoppuhren ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<VerwaltungVonStoppuhren>(loid, settings);
        }

        /// <summary>
        /// Finde Objekt, welches dem Anwender gehört.
        /// </summary>
        public static new VerwaltungVonStoppuhren OwnObject()
        {
            return Object.OwnObject<VerwaltungVonStoppuhren>();
        }

        /// <summary>
        /// Alle Objekte, die in einer Spalte den gegebenen Wert haben.
        /// </summary>
        /// <param name="columnName">Name der Spalte</param>
        /// <param name="value">Wert der Spalte</param>
        public static new IList<VerwaltungVonStoppuhren> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<VerwaltungVonStoppuhren>(columnName, value);
        }

        /// <summary>
        /// Alle Objekte, die in einer Spalte den gegebenen Wert haben.
        /// </summary>
        /// <param name="columnName">Name der Spalte</param>
        /// <param name="value">Wert der Spalte</param>
        public static new IList<VerwaltungVonStoppuhren> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<VerwaltungVonStoppuhren>(columnName, value);
        }

        /// <summary>
        /// Alle Objekte, die in einer Spalte den gegebenen Wert haben.
        /// </summary>
        /// <param name="columnName">Name der Spalte</param>
        /// <param name="value">Wert der Spalte</param>
        public static new IList<VerwaltungVonStoppuhren> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<VerwaltungVonStoppuhren>(columnName, value);
        }

        /// <summary>
        /// Alle Objekte, die in einer Spalte den gegebenen Wert haben.
        /// </summary>
        /// <param name="columnName">Name der Spalte</param>
        /// <param name="value">Wert der Spalte</param>
        public static new IList<VerwaltungVonStoppuhren> ObjectsByValue(string columnName, Int32? value)
        {
            return Object.ObjectsByValue<VerwaltungVonStoppuhren>(columnName, value);
        }

        /// <summary>
        /// Alle Objekte, die in einer Spalte den gegebenen Wert haben.
        /// </summary>
        /// <param name="columnName">Name der Spalte</param>
        /// <param name="value">Wert der Spalte</param>
        public static new IList<VerwaltungVonStoppuhren> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<VerwaltungVonStoppuhren>(columnName, value);
        }

        /// <summary>
        /// Alle Objekte, die in einer Spalte den gegebenen Wert haben.
        /// </summary>
        /// <param name="columnName">Name der Spalte</param>
        /// <param name="value">Wert der Spalte</param>
        public static new IList<VerwaltungVonStoppuhren> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<VerwaltungVonStoppuhren>(columnName, value);
        }

        /// <summary>
        /// Führt die angegebene(s) SQL aus.
        /// </summary>
        /// <param name="sql">SQL-Statement (erzeugt mit Object.BuildSelectStatement()).</param>
        public static new IList<VerwaltungVonStoppuhren> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<VerwaltungVonStoppuhren>(sql, settings);
        }

        /// <summary>
        /// Baut ein Select-Statment um alle Objekte für das gegebene Attribute
        /// und den Wert auszuwählen.
        /// </summary>
        /// <param name="columnName">Name der Spalte.</param>
        /// <param name="value">Wert der Spalte.</param>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string becomes null through the "as string" cast.
            return Object.BuildSelectStatement(typeof(VerwaltungVonStoppuhren), new SQLHelper.LikeCondition(columnName, value as string));
        }

        /// <summary>
        /// Baut ein Select-Statment um alle Objekte für das gegebene Attribute
        /// und den Wert auszuwählen.
        /// </summary>
        /// <param name="columnName">Name der Spalte.</param>
        /// <param name="value">Wert der Spalte.</param>
        public static string BuildSelectStatement(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonStoppuhren), new SQLHelper.EqualCondition(new SQLHelper.EqualColumn(columnName), value));
        }

        /// <summary>
        /// Baut ein Select-Statment um alle Objekte für das gegebene.
        /// SqlCondition auszuwählen.
        /// </summary>
        /// <param name="condition">Vergleich.</param>
        public static string BuildSelectStatement(SQLHelper.SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonStoppuhren), condition);
        }

        /// <summary>
        /// Baut ein Select-Statment um alle Objekte für das gegebene.
        /// SqlCondition auszuwählen.
        /// </summary>
        /// <param name="condition">Vergleich.</param>
        /// <param name="orderByColumns">Sortierung(en).</param>
        public static string BuildSelectStatement(SQLHelper.SqlCondition condition, SQLHelper.OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonStoppuhren), condition, orderByColumns);
        }

        /// <summary>
        /// Baut ein Select-Statment um alle Objekte für das gegebene.
        /// SqlCondition auszuwählen.
        /// </summary>
        /// <param name="condition">Vergleich.</param>
        /// <param name="orderByColumns">Sortierung(en).</param>
        /// <param name="name">Alternativer Tabellename.</param>
        public static string BuildSelectStatement(SQLHelper.SqlCondition condition, SQLHelper.OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in an array. When it is null, null is passed on
            // instead.
            return Object.BuildSelectStatement(typeof(VerwaltungVonStoppuhren), condition, orderByColumns != null ? new[] { orderByColumns } : null, name);
        }

        /// <summary>
        /// Baut ein Select-Statment um alle Objekte für das gegebene.
        /// SqlCondition auszuwählen.
        /// </summary>
        /// <param name="condition">Vergleich.</param>
        /// <param name="orderByColumns">Sortierung(en).</param>
        public static string BuildSelectStatement(SQLHelper.SqlCondition condition, IList<SQLHelper.OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonStoppuhren), condition, orderByColumns);
        }

        /// <summary>
        /// Baut ein Select-Statment um alle Objekte für das gegebene.
        /// SqlCondition auszuwählen.
        /// </summary>
        /// <param name="condition">Vergleich.</param>
        /// <param name="orderByColumns">Sortierung(en).</param>
        /// <param name="tableNameInSql">Alternativer Tabellename in der Abfrage.</param>
        public static string BuildSelectStatement(SQLHelper.SqlCondition condition, IList<SQLHelper.OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonStoppuhren), condition, orderByColumns, tableNameInSql);
        }
        #endregion
    }
}
