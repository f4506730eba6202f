using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using i=de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Interfaces.Abstract;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.Annotations;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Conf.Tracing;
using System.Reflection;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    ///  Diese Klasse dient als Basis für die Klasse VerwaltungVonClockodoLeistungen. Änderungen werden in der abgeleiteten Klasse vorgenommen.
    /// </summary>
    public abstract class VerwaltungVonClockodoLeistungenBase : Object
    {   
        /// <summary>
        /// Importiert die in 'parameter' angegebene Datei.
        /// </summary>
        /// <param name="parameter">Import-Konfiguration</param>
        /// <returns>Fehlermeldung oder null, wenn das Programm korrekt ausgeführt wurde.</returns>
        public abstract string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);
                
        // table name in database
        public override string DbTableName
        {
            get
            {
                return "VerwaltungVonClockodoLeistungen"; // diese Zeile wird generiert und bei Änderungen überschrieben
            }
        }

        /// <summary>
        /// Only the ClockodoLeistungen attribute can produce a child object; every other name
        /// yields null, which callers must handle.
        /// </summary>
        public override Object AddObjectFor(string attributeName)
        {
            switch(attributeName)
            {
                case "ClockodoLeistungen":
                {
                    return NewObject<ClockodoLeistung>();
                }                
                default:
                    // Unknown attribute names fall through to null instead of throwing.
                    return null;
            }
        }
        /// <summary>
        /// Öffnet die ausgewählte Instanz von Clockodo-Leistung
        /// </summary>
        public virtual string ClockodoLeistungAusClockodoLeistungenÖffnen(IObjectAdministration admin)
        {            
            admin.ActivateSelectedRow("ClockodoLeistungen");

            return null;
        }
        /// <summary>
        /// Legt eine neue Instanz von Clockodo-Leistung an.
        /// </summary>
        public virtual string ClockodoLeistungInClockodoLeistungenAnlegen(IObjectAdministration admin)
        {            
            // The second argument of AddRow is passed as true, as given by the row administration.
            admin.AddRow("ClockodoLeistungen", true);

            return null;
        }
        /// <summary>
        ///  Löscht die ausgewählte Instanz von Clockodo-Leistung.
        /// </summary>
        public virtual string ClockodoLeistungAusClockodoLeistungenLöschen(IObjectAdministration admin)
        {            
            admin.DeleteSelectedRow("ClockodoLeistungen");

            return null;
        }

        /// <summary>
        ///  Verschiebt die Reihenfolge der ausgewählten Clockodo-Leistung in der Liste nach oben.
        /// </summary>
        public virtual string ClockodoLeistungAusClockodoLeistungenNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("ClockodoLeistungen");

            return null;
        }

        /// <summary>
        ///  Verschiebt die Reihenfolge der ausgewählten Clockodo-Leistung in der Liste nach unten.
        /// </summary>
        public virtual string ClockodoLeistungAusClockodoLeistungenNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("ClockodoLeistungen");

            return null;
        }        

        /// <summary>
        /// Gibt die Anzahl der Daten-Objekte zurück, die mit Instanzen dieser Klasse verbunden sind (nur Single-Compositions - siehe DeepCopyFrom)
        /// ACHTUNG: Überschreibungen der DeepCopyFrom-Methode sind bei Änderung dieser Methode ggf. anzupassen! Behilflich ist dabei der ErrorProvider!)
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            // The count is fixed at one for the object itself, since no single compositions are
            // declared here.
            var count = 1;

            return count;
        }
        /// <summary>
        /// Erzeugt eine tiefe Kopie der als Parameter übergebenen Instanz. Eventuelle eigene Attribute der zu kopierenden Klassen sind in 
        /// den Klassen zu ergänzen, in der diese selbst deklariert sind.
        /// ACHTUNG: Überschreibungen der DeepCopyFrom-Methode sind bei Änderungen anzupassen! (Behilflich ist dabei der ErrorProvider!)
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonClockodoLeistungen source, ProgressObserver progressObserver = null)
        {
            // The observer is optional and a null source is reported with a null message.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            
            // The base copy runs before Owner is assigned, so the base values are already in place
            // when the reference is set.
            base.DeepCopyFrom(source);

            // Owner is assigned in quiet mode so that copying does not raise change notifications;
            // the finally block restores normal mode even if the assignment throws.
            this.StartQuietMode();

            try
            {
                // With a null source, Owner becomes null rather than keeping its previous value.
                Owner = source?.Owner;
            }
            finally
            {
                this.StopQuietMode();
            }
        }
                
        /// <summary>
        /// Lädt das Objekt und alle gekapselten Daten-Objekte (nur Single-Compositions - siehe DeepCopyFrom)
        /// ACHTUNG: Überschreibungen der DeepLoad-Methode sind bei Änderung der DeepCopyFrom-Methode ggf. anzupassen! (Behilflich ist dabei der ErrorProvider!)
        /// </summary>
        public override void DeepLoad()
        {
            // The start time is taken before base.DeepLoad so the logged duration covers the whole
            // load, including the base part.
            DateTime startTime = DateTime.Now;
            
            base.DeepLoad();

            this.StartQuietMode();

            try
            {
                // These empty branches load nothing; the method currently adds only the duration
                // logging to base.DeepLoad.
                if (this.Id.HasValue)
                {
                }
                if (this.Loid.HasValue)
                {
                }
                if (this.CreatedOn.HasValue)
                {
                }
                if (this.UpdatedOn.HasValue)
                {
                }
                if (this.SortKey.HasValue)
                {
                }
                if(this.Owner!=null)
                {
                }                
            }
            finally
            {
                this.StopQuietMode();
                
                // The duration is logged in the finally block, so a failed load is timed and
                // logged as well.
                MethodBase currentMethod = System.Reflection.MethodInfo.GetCurrentMethod();

                if (currentMethod != null)
                {
                    Log.LogDuration(
                        currentMethod,
                        startTime,
                        this.ToString()
                    );
                }
            }
        }


        /// <summary>
        /// Die geerbten Werte müssen in diesem Konstruktor der abgeleiteten Klasse initialisiert werden.
        /// </summary>
        protected VerwaltungVonClockodoLeistungenBase()
        {
            // The reference is created once here and never replaced; its third argument is false,
            // as given by the constructor of ReferenceByIdValue.
            this.v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);

        }
        /// <summary>
        /// Sachbearbeiter
        /// </summary>        
        public User Owner
        {
            get   
            {
                return this.v_Owner._Value;
            }
            set
            {
                // The reference is only reassigned when the value differs, so setting the same
                // User again does not touch the underlying value.
                if (!object.Equals(this.v_Owner._Value, value))
                {
                    this.v_Owner._Value = value;
                }
            }
        }
        /// <summary>
        /// Sachbearbeiter
        /// </summary>
        public ReferenceByIdValue<User> v_Owner { get; }
        
        protected IList<Panda.Objects.Objects.ClockodoLeistung> clockodoLeistungen;
        /// <summary>
        /// Clockodo-Leistungen                
        /// </summary>
        public IList<Panda.Objects.Objects.ClockodoLeistung> ClockodoLeistungen
        {
            get
            {
                // The list is loaded on first access from all ClockodoLeistung rows for this
                // object's DbSettings, with no filter on this instance, and is then cached;
                // RefreshDynamicValues clears the cache so the next access reloads it.
                return (clockodoLeistungen ?? (clockodoLeistungen = ClockodoLeistung.AllObjects(this.DbSettings)));
            }
        }        
        /// <summary>
        /// Wird nach der Aktualisierung des Objekts in der Datenbank aufgerufen (UpdateObjectInDatabase).
        /// Überschreibungen müssen immer den Aufruf der Basisklasse zwingend enthalten!
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Hat das Objekt selbst oder das Objekt, auf das referenziert wird(sofern referenziert wird) Änderungen?
        /// </summary>
        /// <returns>true, wenn das Objekt selbst oder das Objekt, auf das referenziert wird(sofern referenziert wird), Änderungen hat, false sonst.</returns>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }

            // Owner is checked separately because a changed reference counts as a change of this
            // object even when the base values are unchanged.
            if (this.v_Owner.IsAmended())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lädt die Attribute-Werte des Objekts aus der Datenbank neu und hebt eventuelle Änderungen auf.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();

            // Owner is reset after the base values so that pending changes to the reference are
            // discarded as well.
            this.v_Owner.Reinit();

        }

        /// <summary>
        /// Löscht nur die transienten Werte, für die gilt ITransientValue.IsPersistent == true, also berechnete Werten 
        /// aus der Datenbank, die später in der Anwendung vom Benutzer geändert oder angezeigt, aber nicht persistiert werden müssen.
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
            

        }

        /// <summary>
        /// Spezifischer Code für das Speichern von abhängigen Objekten beim Aktualisieren des Objekts (UpdateObjectInDatabase).
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// Spezifischer Code für den Abbau von Compositions bzw. die Behandlung von 1:m-Beziehungen beim Löschen des Objekts aus
        /// der Datenbank (DeleteObject).
        /// </summary>
        protected override void DeleteCompositions()
        {            
            base.DeleteCompositions();
        }

        /// <summary>
        /// Spezifischer Code zum Aktualisieren von erweiterten/berechneten Werten des Objekts im Speicher. Der zusätzliche Aufruf dieser Methode ist notwendig,
        /// weil nur dadurch sichergestellt werden kann, dass auch die berechneten Attribut-Werte') einheitlich geladen werden, nachdem eine Änderung (z.B. im Flash-Client)
        /// am Objekt vorgenommen wurde (ReinitValues()).
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            // Dropping the cached list here forces ClockodoLeistungen to query the database again
            // on next access, so entries added or removed elsewhere become visible after a
            // refresh.
            this.clockodoLeistungen = null;
        }

        /// <summary>
        /// Überträgt die aus der Datenbank abgerufenen Attributwerte in das Objekt.
        /// WICHTIG: Namen der Parameter und Stellenanzahl an der Oracle-Datenbank prüfen (Groß-/Schreibweise)!!
        /// Achtung: sofern Code generiert wird, gilt für die Aliase in den SQL-Statements, dass ggf. ALLE für den betroffenen Typ angelegten Klassen von Hand anzupassen sind!
        /// </summary>
        /// <param name="value">Attributwerte des Objekts (wird als Dictionary übergeben)</param>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            // Update base values                    
            base.UpdateObjectFromPersistentValues(value);
            
            // Update Attributes in order of n_Order
            if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
        }

        /// <summary>
        /// Methode, um Assignments zu generieren. Generator sieht Überschreibung im Code vor, der die Methode aufrufen muss.
        /// </summary>
        /// <param name="assignments">Liste der Assignments (als Referenzparameter übergeben)</param>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            // wichtig: hier die assignments in der gleichen Reihenfolge, wie beim Select.
            base.AddUpdateAssignments(assignments);
            // Owner must be appended in the same position as its parameter in
            // AddUpdateCommandParameters and its column in the select, otherwise values land in
            // the wrong columns.
            AddUpdateAssignment(assignments, "Owner");            

        }

        /// <summary>
        /// Methode, um Update-Parameter in Commands für Objekt zu generieren. 
        /// </summary>
        /// <param name="parameters">Liste der Parameter für Updates (als Referenzparameter übergeben)</param>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {   
            // wichtig: hier die assignments in der gleichen Reihenfolge, wie beim Select.
            base.AddUpdateCommandParameters(parameters);
            
            // add Values in order of n_Order           
            AddDbParameter(parameters, "Owner", this.v_Owner.Id);            

        }

        /// <summary>
        /// Aktualisiert die Werte des Objekts aus einem XmlNode
        /// </summary>
        /// <param name="node">XmlNode, aus dem Wertfelder in das Attribut des Objekts gesetzt werden soll</param>        
        public override void UpdateFromXml(XmlNode node)
        {
            // Aufruf der Methode der Basis es Objekt
            base.UpdateFromXml(node);
            
            // Quiet mode is ended in the finally block so that an exception while parsing a child
            // node cannot leave the object silenced.
            this.StartQuietMode();

            try
            {
                // Child nodes with names other than Loid and Owner are ignored, so the base class
                // and this loop can read the same node without interfering.
                foreach (XmlNode attrNode in node.ChildNodes)
                {
                    string strValue = attrNode.InnerText;
                    // Attributes is null for non-element nodes such as text or comments, so the
                    // null-conditional chain yields null for them instead of throwing.
                    string loidValue = attrNode.Attributes?["Loid"]?.Value;
                
                    switch (attrNode.Name) 
                    {                    
                        case "Loid" :
                        
                            // Assigning Loid saves the object to the database at once, inside
                            // quiet mode and before the other child nodes are read, so the stored
                            // row carries the imported Loid while Owner may still hold its
                            // previous value at that moment.
                            Loid = String.IsNullOrEmpty(strValue) ? (Guid?)null : new Guid(strValue); UpdateObjectInDatabase(); 
                            break;
                        
                        case "Owner" :
                            
                            // Owner is resolved through the Loid attribute of the node, not its
                            // inner text; an absent or empty attribute clears Owner, and a value
                            // that is not a valid Guid makes Guid.Parse throw, which leaves quiet
                            // mode through the finally block.
                            Owner = String.IsNullOrEmpty(loidValue) ? null : ObjectByValue<User>("Loid", Guid.Parse(loidValue));
                            break;
                        
                        default:
                            break;
                    }
                } // eo foreach child
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>
        /// Gibt alle Werte-Felder des Objekts als Xml auf dem XmlTextWriter aus
        /// </summary>
        /// <param name="writer">XmlTextWriter, auf den alle Felder geschrieben werden</param>
        public override void WriteXml(XmlWriter writer)
        {
            // Aufruf der Methode der Basis es Objekt
            base.WriteXml(writer);
            
            // Alle Felder einzeln schreiben           
            
            // Composition-Attribute Owner vom Typ User schreiben
            writer.WriteElement("Owner",Owner);
            
            
            // Composition-Attribut ClockodoLeistungen vom Typ Panda.Objects.Objects.ClockodoLeistung schreiben
            writer.WriteElement("ClockodoLeistungen",ClockodoLeistungen?.Select(x => x as Object).ToArray());
            

        }

        /// <summary>
        /// Gibt die Daten des Objekts als ein DataObject zurück
        /// </summary>
        /// <returns>Objekt von Datatype VerwaltungVonClockodoLeistungen mit den aktuellen Daten</returns>
        public Panda.Objects.DataObjects.VerwaltungVonClockodoLeistungen ToDataObject()
        {
            Panda.Objects.DataObjects.VerwaltungVonClockodoLeistungen result
                = new Panda.Objects.DataObjects.VerwaltungVonClockodoLeistungen()
                {
                    Id = this.Id,

                    Loid = this.Loid,
                    CreatedOn = this.CreatedOn,
                    UpdatedOn = this.UpdatedOn,
                    SortKey = this.SortKey,
                };
            
            
            // Setzen der Composition-Single-Attribute:
            result.Owner = this.Owner?.Loid;
            
            
            // Setzen der Composition-Multi-Attribute:
            result.ClockodoLeistungen = this?.ClockodoLeistungen?.Where(x=>x.Loid!=null).Select(x=>x.Loid!.Value)?.ToList();
            

            return result;
        }

        /// <summary>
        /// Konstruiert ein Object nach Empfang aus dem Lighthouse oder einem Server im Netzwerkbetrieb
        /// </summary>
        /// <param name="from">Datatype, der die Daten enthält</param>
        public void UpdateFromDataObject(Panda.Objects.DataObjects.VerwaltungVonClockodoLeistungen from)
        {
            
            // Aktualisierung der Basis                
            this.Loid = from.Loid;
            // Id and SortKey are not taken from the transfer object; only Loid and the two
            // timestamps are copied into the base values.
            this.CreatedOn = from.CreatedOn;
            this.UpdatedOn = from.UpdatedOn;

            
            // Setzen der Single-Compositions:
            this.Owner = ObjectByLoid<User>(from.Owner);
            
        }


        // helpers //

        /// <summary>
        /// Entity-Name
        ///
        /// Der Name der Entität, so wie sie dem Benutzer  angezeigt wird, etwa also "Anlage" im Falle der Klasse Anlage.
        /// </summary>        
        public override string EntityName
        {
            get
            {
                return "Verwaltung von Clockodo-Leistungen"; // diese Zeile wird generiert und bei Änderungen überschrieben
            }
        }

        /// <summary>
        /// Die an den Spaltennamen (in Hochkomma gesetzt) anzuhängende Prefix, falls gewünscht.
        /// </summary>
        /// <param name="prefix">Die vorangestellte Bezeichnung der Tabelle</param>
        public static string GetColumnNamesAsString(string prefix)
        {
            // With prefix "x" this yields x.[Id], x.[Loid], x.[CreatedOn], x.[UpdatedOn],
            // x.[SortKey], x.[Owner], comma separated.
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }


        // object factories //

        /// <summary>
        ///  Constructs and object instance of type VerwaltungVonClockodoLeistungen. This is commonly used when there is no other constructor (e.g. NewObject)
        ///  available, which is mostly the case due to dependencies on subordinate objects.
        /// </summary>
        /// <returns>New instance of type VerwaltungVonClockodoLeistungen</returns>
        public static VerwaltungVonClockodoLeistungen NewObject()
        {
            return NewObject<VerwaltungVonClockodoLeistungen>();
        }
        
        /// <summary>
        /// Gibt ein Dictionary (Wörterbuch) zurück, das jedem Objekt mit Id (Anzeigetext und technische Id) seine Id zuordnet.
        /// </summary>
        /// <param name="inverseAttributeName">Wert für die Begrenzung der Objekte im Dictionary, die auf Ebene eines übergeordneten Objekts die Daten ermitteln (WHERE)</param>
        /// <param name="inverseAttributeTarget">Zielwert für die Begrenzung der Objekte im Dictionary, die auf Ebene eines übergeordneten Objekts die Daten ermitteln (WHERE)</param>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // A target that is not an Object gives a null id, so the lookup filters on a null
            // value.
            var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
            
            var objects =
                (
                    String.IsNullOrEmpty(inverseAttributeName)
                        ? AllObjects() // alle
                        : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId) // alle mit dem angegebenen inversen Attributwert
                )
                .Where(x => x.Id.HasValue); // Objekte werden mappt, die Id.HasValue haben
            
            // Key = Anzeigetext des Objekts und technische Id
            // Value = Id als Zahl
                        
            var result =
                objects
                    .ToDictionary(
                        x => $"{x} {x.v_Id.ToTechnicalString()}",
                        x => x.Id ?? 0
                    );
            
            return result;
        }


        /// <summary>
        /// Gibt eine Liste von Instanzen des Typs VerwaltungVonClockodoLeistungen zurück, die in der Datenbank vorhanden sind,
        /// siehe auch BuildSelectStatement()
        /// </summary>
        /// <param name="settings">DatabaseSettings</param>
        /// <returns>IList von Instanzen des Typs VerwaltungVonClockodoLeistungen</returns>
        public static IList<VerwaltungVonClockodoLeistungen> AllObjects(DatabaseSettings? settings = null)
        {
            return AllObjects<VerwaltungVonClockodoLeistungen>(settings);
        }


        /// <summary>
        /// Gibt die ersten 10 Instanzen des Typs VerwaltungVonClockodoLeistungen zurück, die den zusätzlichen Joins und Bedingungen entsprechen
        /// und nach dem angegebenen Stand geändert wurden, sortiert nach UpdatedOn und Id.
        /// </summary>
        /// <returns>Liste von Instanzen des Typs VerwaltungVonClockodoLeistungen</returns>
        public static IList<VerwaltungVonClockodoLeistungen> AllObjects(string? additionalJoins, string? additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // The joins and conditions are inserted as raw SQL text; conditions must start with an
            // operator such as "and" since they follow "1=1". Ordering by UpdatedOn and then Id
            // makes paging by knownUpTo and knownUpToId repeatable, at most ten rows per call.
            return
                ObjectsUsingSql<VerwaltungVonClockodoLeistungen>(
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
        }


        /// <summary>
        /// Gibt eine Instanz des Typs VerwaltungVonClockodoLeistungen vom Typ der aufrufenden Klasse zurück, die im Parameter 'id' angegeben wurde, siehe auch BuildSelectStatement().
        /// ACHTUNG: Wird Id<=0 übergeben, so wird null zurückzugeben.
        /// </summary>
        /// <param name="id">Id der gesuchten Instanz</param>
        /// <param name="settings">DatabaseSettings</param>
        /// <returns>Instanz vom Typ des Aufrufers oder null</returns>
        public static VerwaltungVonClockodoLeistungen ObjectById(int? id, DatabaseSettings? settings = null)
        {
            return ObjectById<VerwaltungVonClockodoLeistungen>(id, settings);
        }

        /// <summary>
        /// Gibt eine Instanz des Typs VerwaltungVonClockodoLeistungen vom Typ der aufrufenden Klasse zurück, die im Parameter 'loid' angegeben wurde, siehe auch BuildSelectStatement().
        /// ACHTUNG: Wird Loid==null übergeben, so wird null zurückzugeben.
        /// </summary>
        /// <param name="loid">Eindeutige ID (Globally Unique Identifier - ein Guid)> der gesuchten Instanz</param>
        /// <param name="settings">DatabaseSettings</param>
        /// <returns>Instanz vom Typ des Aufrufers oder null</returns>
        public static VerwaltungVonClockodoLeistungen ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
        {
            return ObjectByLoid<VerwaltungVonClockodoLeistungen>(loid, settings);
        }

        /// <summary>
        /// Gibt die einzige Instanz des Typs VerwaltungVonClockodoLeistungen vom Typ der aufrufenden Klasse zurück, die in der Datenbank vorhanden ist,
        /// oder null falls es mehr als ein Objekt gibt, siehe auch BuildSelectStatement().
        /// </summary>
        /// <returns>Instanz vom Typ der Aufrufers oder null</returns>
        public static VerwaltungVonClockodoLeistungen OwnObject()
        {
            return OwnObject<VerwaltungVonClockodoLeistungen>();
        }


        /// <summary>
        /// Gibt eine Liste von Instanzen zurück, deren Wert 'value' in der Spalte 'columnName' in der Datenbank identisch ist.
        /// Die Methode findet vom Typ her immer eine oder mehrere Instanzen, da die Methode Teil der Klasse VerwaltungVonClockodoLeistungen ist.
        /// </summary>
        /// <param name="columnName">Die Spalte in der Tabelle VerwaltungVonClockodoLeistungen der Datenbank, die zu überprüfen ist</param>
        /// <param name="value">Der Wert, auf den zu prüfen ist</param>
        /// <returns>Instanz/Instanzen vom Typ des Aufrufers oder null</returns>
        public static IList<VerwaltungVonClockodoLeistungen> ObjectsByValue(string columnName, bool? value)
        {            
            return ObjectsByValue<VerwaltungVonClockodoLeistungen>(columnName, value);
        }
             
        /// <summary>
        /// Gibt eine Liste von Instanzen zurück, deren Wert 'value' in der Spalte 'columnName' in der Datenbank identisch ist.
        /// Die Methode findet vom Typ her immer eine oder mehrere Instanzen, da die Methode Teil der Klasse VerwaltungVonClockodoLeistungen ist.
        /// </summary>
        /// <param name="columnName">Die Spalte in der Tabelle VerwaltungVonClockodoLeistungen der Datenbank, die zu überprüfen ist</param>
        /// <param name="value">Der Wert, auf den zu prüfen ist</param>
        /// <returns>Instanz/Instanzen vom Typ des Aufrufers oder null</returns>
        public static IList<VerwaltungVonClockodoLeistungen> ObjectsByValue(string columnName, Guid? value)
        {            
            return ObjectsByValue<VerwaltungVonClockodoLeistungen>(columnName, value);
        }
             
        /// <summary>
        /// Gibt eine Liste von Instanzen zurück, deren Wert 'value' in der Spalte 'columnName' in der Datenbank identisch ist.
        /// Die Methode findet vom Typ her immer eine oder mehrere Instanzen, da die Methode Teil der Klasse VerwaltungVonClockodoLeistungen ist.
        /// </summary>
        /// <param name="columnName">Die Spalte in der Tabelle VerwaltungVonClockodoLeistungen der Datenbank, die zu überprüfen ist</param>
        /// <param name="value">Der Wert, auf den zu prüfen ist</param>
        /// <returns>Instanz/Instanzen vom Typ des Aufrufers oder null</returns>
        public static IList<VerwaltungVonClockodoLeistungen> ObjectsByValue(string columnName, DateTime? value)
        {            
            return ObjectsByValue<VerwaltungVonClockodoLeistungen>(columnName, value);
        }
             
        /// <summary>
        /// Gibt eine Liste von Instanzen zurück, deren Wert 'value' in der Spalte 'columnName' in der Datenbank identisch ist.
        /// Die Methode findet vom Typ her immer eine oder mehrere Instanzen, da die Methode Teil der Klasse VerwaltungVonClockodoLeistungen ist.
        /// </summary>
        /// <param name="columnName">Die Spalte in der Tabelle VerwaltungVonClockodoLeistungen der Datenbank, die zu überprüfen ist</param>
        /// <param name="value">Der Wert, auf den zu prüfen ist</param>
        /// <returns>Instanz/Instanzen vom Typ des Aufrufers oder null</returns>
        public static IList<VerwaltungVonClockodoLeistungen> ObjectsByValue(string columnName, int? value)
        {            
            return ObjectsByValue<VerwaltungVonClockodoLeistungen>(columnName, value);
        }
             
        /// <summary>
        /// Gibt eine Liste von Instanzen zurück, deren Wert 'value' in der Spalte 'columnName' in der Datenbank identisch ist.
        /// Die Methode findet vom Typ her immer eine oder mehrere Instanzen, da die Methode Teil der Klasse VerwaltungVonClockodoLeistungen ist.
        /// </summary>
        /// <param name="columnName">Die Spalte in der Tabelle VerwaltungVonClockodoLeistungen der Datenbank, die zu überprüfen ist</param>
        /// <param name="value">Der Wert, auf den zu prüfen ist</param>
        /// <returns>Instanz/Instanzen vom Typ des Aufrufers oder null</returns>
        public static IList<VerwaltungVonClockodoLeistungen> ObjectsByValue(string columnName, decimal? value)
        {            
            return ObjectsByValue<VerwaltungVonClockodoLeistungen>(columnName, value);
        }
             
        /// <summary>
        /// Gibt eine Liste von Instanzen zurück, deren Wert 'value' in der Spalte 'columnName' in der Datenbank identisch ist.
        /// Die Methode findet vom Typ her immer eine oder mehrere Instanzen, da die Methode Teil der Klasse VerwaltungVonClockodoLeistungen ist.
        /// </summary>
        /// <param name="columnName">Die Spalte in der Tabelle VerwaltungVonClockodoLeistungen der Datenbank, die zu überprüfen ist</param>
        /// <param name="value">Der Wert, auf den zu prüfen ist</param>
        /// <returns>Instanz/Instanzen vom Typ des Aufrufers oder null</returns>
        public static IList<VerwaltungVonClockodoLeistungen> ObjectsByValue(string columnName, string value)
        {            
            return ObjectsByValue<VerwaltungVonClockodoLeistungen>(columnName, value);
        }              


        ///  <summary>
        /// Gibt eine Liste von Instanzen des Typs VerwaltungVonClockodoLeistungen vom Typ der aufrufenden Klasse zurück, die per SQL-Statement in 'sql' übergeben wurde., siehe auch BuildSelectStatement().
        /// </summary>
        /// <param name="sql">Das auf die gesuchten Daten zugreifenden SQL-Statement</param>
        /// <param name="settings">DatabaseSettings</param>
        /// <returns>Liste von Instanzen vom Typ der Aufrufer</returns>
        public static IList<VerwaltungVonClockodoLeistungen> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
        {
            return ObjectsUsingSql<VerwaltungVonClockodoLeistungen>(sql, settings);
        }
        

        /// <summary>
        /// Gibt ein Select-Statement hinsichtlich der übergebenen Werte zurück. Hilfreich, wenn man Operatoren wie LIKE etc. braucht.
        /// </summary>
        /// <param name="columnName">Der Name der Spalte</param>
        /// <param name="value">Der Wert von columnName</param>
        /// <return>SQL-String</return>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string becomes null in the LIKE condition.
            return BuildSelectStatement(typeof(VerwaltungVonClockodoLeistungen), new LikeCondition(columnName, value as string), false);
        }

        
        /// <summary>
        /// Gibt ein Select-Statement hinsichtlich der übergebenen Werte zurück.
        /// </summary>
        /// <param name="columnName">Der Name der Spalte</param>
        /// <param name="value">Der Wert von columnName</param>
        /// <return>SQL-String</return>
        public static string BuildSelectStatement(string columnName, Object value)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoLeistungen), new EqualCondition(new EqualColumn(columnName), value), false);
        }

        /// <summary>
        /// Gibt ein Select-Statement zum Abruf eines spezifischen Objects (was einem Datenbankeintrag in der Tabelle VerwaltungVonClockodoLeistungen entspricht) hinsichtlich der übergebenen Conditions zurück.
        /// </summary>
        /// <param name="condition">Bedingung für die gesuchten Objects</param>
        /// <return>SQL-String</return>
        public static string BuildSelectStatement(SqlCondition condition) 
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoLeistungen), condition, (OrderByColumn)null, false);
        }

        /// <summary>
        /// Gibt ein Select-Statement zum Abruf eines spezifischen Objects (was einem Datenbankeintrag in der Tabelle VerwaltungVonClockodoLeistungen entspricht) hinsichtlich der angegebenen WHERE- und ORDER BY-Klauseln zurück.
        /// </summary>
        /// <param name="condition">Bedingung für die gesuchten Objects</param>
        /// <return>SQL-String</return>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) 
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoLeistungen), condition, orderByColumns, null, false);
        }

        /// <summary>
        /// Gibt ein Select-Statement zum Abruf eines spezifischen Objects (was einem Datenbankeintrag in der Tabelle VerwaltungVonClockodoLeistungen entspricht) hinsichtlich der angegebenen WHERE- und ORDER BY-Klauseln zurück.
        /// </summary>
        /// <param name="condition">Bedingung für die gesuchten Objects</param>
        /// <return>SQL-String</return>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) 
        {
            // A null order column is passed on as no ordering instead of a list holding null.
            return BuildSelectStatement(typeof(VerwaltungVonClockodoLeistungen), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name);
        }

        /// <summary>
        /// Gibt ein Select-Statement zum Abruf eines spezifischen Objects (was einem Datenbankeintrag in der Tabelle VerwaltungVonClockodoLeistungen entspricht) hinsichtlich der angegebenen WHERE- und ORDER BY-Klauseln zurück.
        /// </summary>
        /// <param name="condition">Bedingung für die gesuchten Objects</param>
        /// <return>SQL-String</return>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoLeistungen), condition, orderByColumns);
        }

        /// <summary>
        /// Gibt ein Select-Statement zum Abruf eines spezifischen Objects (was einem Datenbankeintrag in der Tabelle VerwaltungVonClockodoLeistungen entspricht) hinsichtlich der angegebenen WHERE- und ORDER BY-Klauseln zurück.
        /// </summary>
        /// <param name="condition">Bedingung für die gesuchten Objects</param>
        /// <return>SQL-String</return>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(VerwaltungVonClockodoLeistungen), condition, orderByColumns, tableNameInSql);
        }

        // table and column names //

        public static readonly string TableName = "VerwaltungVonClockodoLeistungen";

        /// <summary>
        /// The order of these names matches AddUpdateAssignments and the persisted values, with
        /// Owner last; adding a column means changing all of these places together.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };

        public static readonly string[] AllColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };

        public static readonly string[] CompositionPropertyNames = new string[0];

        /// <summary>
        /// Empty, because no identifying attribute is declared for this type.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "";
    }
}
