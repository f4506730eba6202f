/*
 * Abstract persistent base for a Wochentagssollarbeitsstunde record: it holds an Arbeitszeitmodell
 * reference, a Wochentag reference, a nullable decimal SollArbeitsstunden, and a lazily loaded
 * list of Zeitabschnitt compositions. Those compositions point back to it through their
 * "Wochentagssollarbeitsstunde" column. The scalar values live in value holder objects created in
 * the constructor, and the base Object machinery calls the overrides here for amendment checks,
 * reinitialisation, reloading from persisted values and building SQL updates. Copying between
 * instances goes through DeepCopyFrom, XML (UpdateFromXml and WriteXml) or data objects
 * (ToDataObject and UpdateFromDataObject). Bulk operations are bracketed by StartQuietMode and
 * StopQuietMode in try/finally so that quiet mode is ended even when they throw. The static region
 * wraps the generic Object queries and statement builders for this type.
 */
using System;
using System.Linq;
using System.Xml;
using System.Net.Mail;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.ComponentModel.Design;
using System.Runtime.ExceptionServices;
using de.ixvivia.Charis.Objects; // For WriteElement<T>(..., List<T> items)
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.Exceptions;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Abstract;
using de.ixvivia.Charis.Conf.Modules;
using de.ixvivia.Charis.Conf.Modules.ObjectAdministration;
using de.ixvivia.Charis.Conf.Modules.UserManagement;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class WochentagssollarbeitsstundeBase : Object
    {
        // #####################################
        // ### GENERATED CODE REGION "Events" ##
        // vvvvv                               vvvvv
        public override string DbTableName
        {
            // Same string as the static TableName and EntityName below; keep all three in step if
            // the table is renamed.
            get { return "Wochentagssollarbeitsstunde"; }
        }

        public override Object AddObjectFor(string attributeName)
        {
            // Only "Zeitabschnitte" yields a new object; any other attribute name returns null.
            // The owner column name passed to NewComposition is the same one the Zeitabschnitte
            // getter queries by.
            if (attributeName == "Zeitabschnitte")
            {
                return NewComposition<Zeitabschnitt>(@"Wochentagssollarbeitsstunde");
            }

            return null;
        }

        /// <summary>
        /// "Zeitabschnitt öffnen" for "Zeitabschnitte" is a command to activate the edit form on a selected data row of "Zeitabschnitte".
        /// </summary>
        /// <param name="admin">Object administration.</param>
        /// <returns>An error message or null if the command does not have any issues.</returns>
        public virtual string ZeitabschnittAusZeitabschnitteÖffnen(IObjectAdministration admin)
        {
            // Each command hands the list name "Zeitabschnitte" to the administration object, so
            // it must match the property name; returning null means no error is reported.
            admin.ActivateSelectedRow("Zeitabschnitte");
            return null;
        }

        /// <summary>
        /// "Zeitabschnitt anlegen" for "Zeitabschnitte" is a command to work with a new created data row of "Zeitabschnitte".
        /// </summary>
        /// <param name="admin">Object administration.</param>
        /// <returns>An error message or null if the command does not have any issues.</returns>
        public virtual string ZeitabschnittInZeitabschnitteAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Zeitabschnitte", true);
            return null;
        }

        /// <summary>
        /// "Zeitabschnitt löschen" for "Zeitabschnitte" is a command to delete a selected data row of "Zeitabschnitte".
        /// </summary>
        /// <param name="admin">Object administration.</param>
        /// <returns>An error message or null if the command does not have any issues.</returns>
        public virtual string ZeitabschnittAusZeitabschnitteLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Zeitabschnitte");
            return null;
        }

        /// <summary>
        /// "Zeitabschnitt nach oben" for "Zeitabschnitte" is a command to move a selected data row up in the list of "Zeitabschnitte".
        /// </summary>
        /// <param name="admin">Object administration.</param>
        /// <returns>An error message or null if the command does not have any issues.</returns>
        public virtual string ZeitabschnittAusZeitabschnitteNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Zeitabschnitte");
            return null;
        }

        /// <summary>
        /// "Zeitabschnitt nach unten" for "Zeitabschnitte" is a command to move a selected data row down in the list of "Zeitabschnitte".
        /// </summary>
        /// <param name="admin">Object administration.</param>
        /// <returns>An error message or null if the command does not have any issues.</returns>
        public virtual string ZeitabschnittAusZeitabschnitteNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Zeitabschnitte");
            return null;
        }
        
        public int GetCompositionObjectsCount() 
        {
            // Counts this object as 1 plus each composition's own recursive count, and reading
            // Zeitabschnitte loads the list if it is not cached yet. For example, three
            // Zeitabschnitte that each report 1 give 4, and a null list adds 0.
            return 1
                + (Zeitabschnitte?.Sum(x => x.GetCompositionObjectsCount()) ?? 0)
;
        }
                
        public virtual void DeepCopyFrom(Wochentagssollarbeitsstunde source, ProgressObserver progressObserver = null) 
        {
            // The observer is advanced once for this object before anything is copied, and the
            // same observer is passed on to the composition copies.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom(source);
            
            // Using QuietMode, the compositions of the DeepCopy source are not deep loaded.
            // (Property values are not affected by QuietMode).
            StartQuietMode();
            try
            {
                // With a null source, both values become null and no compositions are copied, but
                // the existing compositions are still deleted on the next line.
                Wochentag = source?.Wochentag;
                SollArbeitsstunden = source?.SollArbeitsstunden;
                // Existing compositions are deleted before the copy, so the target ends with
                // copies of the source list only, not a union of the two lists.
                DeleteAllZeitabschnitte();
                CopyZeitabschnitteFrom(source?.Zeitabschnitte, progressObserver);
            }
            finally
            {
                StopQuietMode();
            }
        }
        
        public void DeleteAllZeitabschnitte()
        {
            if (Zeitabschnitte == null) return;
            foreach (Zeitabschnitt obj in Zeitabschnitte)
            {
                obj.DeleteInDatabase();
            }
        }

        public void CopyZeitabschnitteFrom(IList<Zeitabschnitt> sourceComps, ProgressObserver progressObserver = null)
        {
            // A null source list copies nothing.
            if (sourceComps == null) return;
            foreach (Zeitabschnitt sourceComp in sourceComps)
            {
                // Each source composition becomes a brand-new composition rather than being moved,
                // so the source keeps its own rows.
                Zeitabschnitt newComp = NewComposition<Zeitabschnitt>(@"Wochentagssollarbeitsstunde");
                newComp.DeepCopyFrom(sourceComp, progressObserver);
                // The owner is set after DeepCopyFrom, which overwrites whatever owner was copied
                // from the source, and before the write, so the stored foreign key points at this
                // object.
                newComp.Wochentagssollarbeitsstunde = this as Wochentagssollarbeitsstunde;
				newComp.WriteToDatabase(true);
            }
        }
        public override void DeepLoad()
        {
            DateTime start = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                // Deep load all sub objects:
                _ = Id != null;
                _ = Loid != null;
                _ = CreatedOn != null;
                _ = UpdatedOn != null;
                _ = SortKey != null;
                _ = Arbeitszeitmodell;
                _ = Wochentag;
                _ = SollArbeitsstunden != null;
                // Reading Zeitabschnitte loads the list, and then every element is deep loaded in
                // turn.
                foreach (var x in Zeitabschnitte)
                {
                    x.DeepLoad();
                }
                
            }
            finally
            {
                StopQuietMode();
                // Runs in finally, so the duration is logged even when loading throws.
                Log.LogDuration(MethodBase.GetCurrentMethod(), start, ToString());
            }
        }
        
        // #####################################
        // ### GENERATED CODE REGION "Events" ##
        // ^^^^^                               ^^^^^

        protected WochentagssollarbeitsstundeBase()
        {
            // The holders are created before any property can be read; the getters and setters
            // below dereference them without null checks.
            v_Arbeitszeitmodell = new ReferenceByIdValue<Arbeitszeitmodell>(this, "Arbeitszeitmodell", false);
            v_Wochentag = new ReferenceByIdValue<Wochentag>(this, "Wochentag", false);
            v_SollArbeitsstunden = new RealValue(this, "SollArbeitsstunden");
        }
        public Arbeitszeitmodell Arbeitszeitmodell
        {
            get // !virtual!
            {
                return v_Arbeitszeitmodell._Value;
            }
            set
            {
                // Assigns only when the new reference differs by Equals, so setting the current
                // value again leaves the holder untouched.
                if (!Equals(v_Arbeitszeitmodell._Value, value))
                {
                    v_Arbeitszeitmodell._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Arbeitszeitmodell> v_Arbeitszeitmodell { get; }

        public Wochentag Wochentag
        {
            get // !virtual!
            {
                return v_Wochentag._Value;
            }
            set
            {
                if (!Equals(v_Wochentag._Value, value))
                {
                    v_Wochentag._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Wochentag> v_Wochentag { get; }

        /// <summary>
        /// Cache for the composition list; null means "not loaded yet", and RefreshDynamicValues
        /// sets it back to null to force a reload.
        /// </summary>
        protected IList<Zeitabschnitt> zeitabschnitte;
        public IList<Zeitabschnitt> Zeitabschnitte
        {
            get
            {
                // Loads the Zeitabschnitte whose "Wochentagssollarbeitsstunde" column equals this
                // Id, using this object's DbSettings, and caches the result for later reads.
                return zeitabschnitte ?? (zeitabschnitte = ObjectsByValue<Zeitabschnitt>("Wochentagssollarbeitsstunde", Id, DbSettings));
            }
        }

        public decimal? SollArbeitsstunden
        {
            get // !virtual!
            {
                return v_SollArbeitsstunden._Value;
            }
            set
            {
                
                    // Unlike the reference setters, this one assigns every time, without an
                    // equality check.
                    v_SollArbeitsstunden._Value = value;
                
            }
        }
        public RealValue v_SollArbeitsstunden { get; }


        public override void OnAmended()
        {
            base.OnAmended();
            // Amendment is passed on to the referenced Arbeitszeitmodell if one is set.
            Arbeitszeitmodell?.OnAmended();
        }
        
        public override bool IsAmended()
        {
            // Returns at the first amended source: first the base, then the three value holders.
            // The composition list is not consulted here.
            if (base.IsAmended()) return true;
            if (v_Arbeitszeitmodell.IsAmended()) return true;
            if (v_Wochentag.IsAmended()) return true;
            if (v_SollArbeitsstunden.IsAmended()) return true;
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Arbeitszeitmodell.Reinit();
            v_Wochentag.Reinit();
            v_SollArbeitsstunden.Reinit();
        }
        

		public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

		// Write single-value compositions if necessary for foreign key
		protected override void WriteSingleValueCompositions()
		{
            base.WriteSingleValueCompositions();
        }
        
        protected override void DeleteCompositions()
        {
            // Reading Zeitabschnitte may first load the list from the database, and each element
            // is then deleted one by one.
            base.DeleteCompositions();
           
            if (Zeitabschnitte != null)
            {
                foreach (Zeitabschnitt v_obj in Zeitabschnitte)
                {
                    v_obj.DeleteInDatabase();
                }
            }
        }
        
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            // reset composition lists
            zeitabschnitte = null;

            // Clearing the cached list makes the next read re-query; the referenced
            // Arbeitszeitmodell is refreshed as well.
            Arbeitszeitmodell?.Refresh();
        }

        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            // Only keys present in the dictionary are assigned, so a partial dictionary leaves the
            // other holders unchanged.
            if (value.ContainsKey("Arbeitszeitmodell"))
            {
                v_Arbeitszeitmodell.AssignValueQuietly(value["Arbeitszeitmodell"],"Arbeitszeitmodell");
            }
            if (value.ContainsKey("Wochentag"))
            {
                v_Wochentag.AssignValueQuietly(value["Wochentag"],"Wochentag");
            }
            if (value.ContainsKey("SollArbeitsstunden"))
            {
                v_SollArbeitsstunden.AssignValueQuietly(value["SollArbeitsstunden"],"SollArbeitsstunden");
            }
        }

        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            // These column names must match entries in ColumnNames and pair with the parameters of
            // the same names added in AddUpdateCommandParameters.
            AddUpdateAssignment(assignments, "Arbeitszeitmodell");
            AddUpdateAssignment(assignments, "Wochentag");
            AddUpdateAssignment(assignments, "SollArbeitsstunden");
        }
        
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // References are stored by the Id of their holder, while SollArbeitsstunden is passed
            // as its decimal value.
            AddDbParameter(parameters, "Arbeitszeitmodell", v_Arbeitszeitmodell.Id);
            AddDbParameter(parameters, "Wochentag", v_Wochentag.Id);
            AddDbParameter(parameters, "SollArbeitsstunden", SollArbeitsstunden);
        }
        
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            // Using QuietMode, loading this object's compositions (and compositions of compositions, and so on) is avoided because of performance concerns when updating a composition.
            // Referenced objects are still loaded if they are not found by Loid.
            StartQuietMode();
            try
            {
                // Child nodes are handled in document order, and element names without a case
                // below are ignored.
                foreach (XmlNode attrNode in node.ChildNodes)
                {
                    string text = attrNode.InnerText;
                    // References carry their Loid in a "Loid" attribute on the element, not in the
                    // inner text.
                    string attrLoid = attrNode.Attributes?["Loid"]?.Value;
                    switch (attrNode.Name)
                    {
                        case "Loid":
                            // Empty text gives a null Loid, and new Guid throws on text that is
                            // not a GUID. The object is then written with the values read so far.
                            Loid = text is { Length: >0 } ? new Guid(text) : null;
                            // Write the loaded values to the database:
                            UpdateObjectInDatabase();

                            break;
                        case "Arbeitszeitmodell":
                            
                            // An absent or empty Loid attribute clears the reference, and
                            // Guid.Parse throws on a malformed one.
                            Arbeitszeitmodell = attrLoid is { Length: > 0 } ? ObjectByValue<Arbeitszeitmodell>("Loid", Guid.Parse(attrLoid)) : null;
                            break;
                        case "Wochentag":
                            
                            Wochentag = attrLoid is { Length: > 0 } ? ObjectByValue<Wochentag>("Loid", Guid.Parse(attrLoid)) : null;
                            break;
                        case "Zeitabschnitte":
                            // Write this object to the database before it is needed as a foreign key to compositions.
                            UpdateObjectInDatabase();
                            
                            // Starts with every current composition; those matched by the XML are
                            // removed from the list, and whatever is left is deleted afterwards,
                            // so the XML list is authoritative. For example, with current A, B and
                            // C and XML listing B and a new D, B is updated, D is created, and A
                            // and C are deleted.
                            var obsoleteComps = Zeitabschnitte.Cast<Object>().ToList();
                            foreach (XmlNode compNode in attrNode.ChildNodes)
                            {
                                string compLoid = compNode.GetChildNodeValue("Loid");
                                string compAsString = compNode.GetChildNodeValue("AsString"); // Only for debugging purposes
                                // Guid.Parse throws if a composition node has no valid Loid. A
                                // Loid not found among this object's compositions creates a new
                                // one.
                                Zeitabschnitt comp = CompositionByValue<Zeitabschnitt>("Wochentagssollarbeitsstunde", "Loid", Guid.Parse(compLoid)) ?? NewComposition<Zeitabschnitt>("Wochentagssollarbeitsstunde");
                                obsoleteComps.Remove(comp);
                                comp.UpdateFromXml(compNode);
                                // The owner is set after UpdateFromXml so the composition always
                                // points at this object, and then it is written.
                                comp.Wochentagssollarbeitsstunde = this as Wochentagssollarbeitsstunde;
                    
                                // Write this composition object to the database.
                                comp.UpdateObjectInDatabase();
                            }
                            foreach (var obj in obsoleteComps)
                            {
                                obj.DeleteInDatabase();
                            }
                            break;

                        case "SollArbeitsstunden":
                            // Parsed with the invariant culture, so "7.5" reads as 7.5 whatever
                            // the locale; empty text gives null, and other non-numeric text throws
                            // FormatException.
                            SollArbeitsstunden = text is { Length: > 0 } ? decimal.Parse(text, CultureInfo.InvariantCulture) : (decimal?)null;
                            break;
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // These element names match the case labels in UpdateFromXml, so written XML can be
            // read back by it.
            writer.WriteElement("Arbeitszeitmodell", Arbeitszeitmodell);
            writer.WriteElement("Wochentag", Wochentag);
            // The compositions are cast to the base Object type so IncludeElement receives an
            // Object array; a null list passes null.
            writer.IncludeElement("Zeitabschnitte", Zeitabschnitte?.Select(x => (Object)x).ToArray());
            writer.WriteElement("SollArbeitsstunden", SollArbeitsstunden);
        }

        /// <summary>
        /// Creates a dataobject that can be serialized using simple base64 serializable data objects<br/>
        /// !only! references are included. So you should not use this function in if you wrote a deep copy
        /// </summary>
        /// <returns>A dataobject</returns>
        public DataObjects.Wochentagssollarbeitsstunde ToDataObject()
        {
            // References are flattened to their Loids and compositions to a list of Loids.
            // Compositions without a Loid are left out.
            var obj = new DataObjects.Wochentagssollarbeitsstunde
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
            };
            obj.Arbeitszeitmodell = Arbeitszeitmodell?.Loid;
            obj.Wochentag = Wochentag?.Loid;
            obj.Zeitabschnitte = Zeitabschnitte?.Where(it => it.Loid != null).Select(it => it.Loid.Value).ToList();
            obj.SollArbeitsstunden = SollArbeitsstunden;
            return obj;
        }

        /// <summary>
        /// Partial deep copy of Wochentagssollarbeitsstunde so that loid references are retained
        /// </summary>
        /// <param name="from">The data object that we want to import</param>
        public void UpdateFromDataObject(DataObjects.Wochentagssollarbeitsstunde from)
        {
            // Id and SortKey are not taken over, and Zeitabschnitte are not imported; references
            // are looked up again by Loid in this database.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Arbeitszeitmodell = ObjectByLoid<Arbeitszeitmodell>(from.Arbeitszeitmodell);
            Wochentag = ObjectByLoid<Wochentag>(from.Wochentag);
            SollArbeitsstunden = from.SollArbeitsstunden;
        }
        #region Static
        public static readonly string TableName = "Wochentagssollarbeitsstunde";

        /// <summary>
        /// Used by GetColumnNamesAsString to build select lists; it currently holds the same
        /// entries as AllColumnNames.
        /// </summary>
        public static readonly string[] ColumnNames =
        [
"Id",
"Loid",
"CreatedOn",
"UpdatedOn",
"SortKey",
"Arbeitszeitmodell",
"Wochentag",
"SollArbeitsstunden"];
        public static readonly string[] AllColumnNames =
        [
"Id",
"Loid",
"CreatedOn",
"UpdatedOn",
"SortKey",
"Arbeitszeitmodell",
"Wochentag",
"SollArbeitsstunden"];
        
/// <summary>
/// Lists the composition properties; "Zeitabschnitte" here matches the property name used by the
/// commands and by the XML element.
/// </summary>
public static readonly string[] CompositionPropertyNames = 
[
"Zeitabschnitte"];

        public static readonly string IdentifyingAttributeName = "";
        
        public override string EntityName
        {
            get { return "Wochentagssollarbeitsstunde"; }
        }

        public static string GetColumnNamesAsString(string prefix)
        {
            // Qualifies and brackets each column with the prefix, so "x" gives entries such as
            // x.[Id] and x.[Loid], joined into one comma-separated string.
            return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
        }
        
		public new static Wochentagssollarbeitsstunde NewObject()
        {
            return Object.NewObject<Wochentagssollarbeitsstunde>();
        }

        public new static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // Without an inverse attribute name, every object is included; otherwise only objects
            // whose named column equals the Id of the target object are included.
            var inverseAttrTargetId = (inverseAttributeTarget as Object)?.Id;
            // Objects without an Id are skipped. Each key combines ToString with the technical Id
            // string, and ToDictionary throws ArgumentException if two keys are the same.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Wochentagssollarbeitsstunde>() : ObjectsByValue<Wochentagssollarbeitsstunde>(inverseAttributeName, inverseAttrTargetId))
                .Where(x => x.Id.HasValue)
                .ToDictionary(
                    x => $"{x} {x.v_Id.ToTechnicalString()}",
                    x => x.Id ?? 0);
        }

        public new static IList<Wochentagssollarbeitsstunde> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<Wochentagssollarbeitsstunde>(settings);
        }
		
        public new static IList<Wochentagssollarbeitsstunde> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows ordered by UpdatedOn, then Id, ascending. additionalJoins
            // and additionalConditions are inserted into the SQL text as they are, so conditions
            // must start with their own connective, such as "and", after the 1=1. The last line
            // comes from GetKnownUpToSqlCondition for alias "x".
            return Object.ObjectsUsingSql<Wochentagssollarbeitsstunde>(
            $"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {Object.GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
		}
        
        public new static Wochentagssollarbeitsstunde ObjectById(int? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<Wochentagssollarbeitsstunde>(id, settings);
        }
        
        /// <returns>The object with the given Loid.</returns>
        public new static Wochentagssollarbeitsstunde ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<Wochentagssollarbeitsstunde>(loid,settings);
        }
        
        public new static Wochentagssollarbeitsstunde OwnObject()
        {
            return Object.OwnObject<Wochentagssollarbeitsstunde>();
        }
        
        public new static IList<Wochentagssollarbeitsstunde> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<Wochentagssollarbeitsstunde>(columnName, value);
        }
        
        public new static IList<Wochentagssollarbeitsstunde> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<Wochentagssollarbeitsstunde>(columnName, value);
        }
        
        public new static IList<Wochentagssollarbeitsstunde> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<Wochentagssollarbeitsstunde>(columnName, value);
        }
        
        public new static IList<Wochentagssollarbeitsstunde> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<Wochentagssollarbeitsstunde>(columnName, value);
        }
        
        public new static IList<Wochentagssollarbeitsstunde> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<Wochentagssollarbeitsstunde>(columnName, value);
        }
        
        public new static IList<Wochentagssollarbeitsstunde> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<Wochentagssollarbeitsstunde>(columnName, value);
        }

        public new static IList<Wochentagssollarbeitsstunde> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<Wochentagssollarbeitsstunde>(sql, settings);
        }
        
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string becomes null in the LIKE condition.
            return Object.BuildSelectStatement(typeof (Wochentagssollarbeitsstunde), new LikeCondition(columnName, value as string));
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(Wochentagssollarbeitsstunde), new EqualCondition(new EqualColumn(columnName), value));
        }
        
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof (Wochentagssollarbeitsstunde), condition, (OrderByColumn)null);
        }
        
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof (Wochentagssollarbeitsstunde), condition, orderByColumns, null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array, and null stays null.
            return Object.BuildSelectStatement(typeof(Wochentagssollarbeitsstunde), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(Wochentagssollarbeitsstunde), condition, orderByColumns, null);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof (Wochentagssollarbeitsstunde), condition, orderByColumns, tableNameInSql);
        }
        #endregion Static
    }
}
