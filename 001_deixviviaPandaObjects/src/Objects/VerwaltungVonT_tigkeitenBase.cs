/*
 * Maps one persisted row of the VerwaltungVonTätigkeiten table onto an object: six persistent
 * attributes (Owner, Suchbegriff, VerwendetInAktivitätskategorie and three nullable flags) and two
 * lazily computed values (Anzeige and the Tätigkeiten list). Each persistent attribute lives in a
 * value holder created in the constructor, and every persistence path reaches it by the same
 * string key: loading from a value dictionary, building update assignments and parameters, XML
 * reading and writing, and data-object conversion. The Tätigkeiten list is not stored in this
 * table; derived classes supply it and Anzeige through the abstract getters. Static members hide
 * the base statics and bind the generic query helpers to VerwaltungVonTätigkeiten.
 */
#nullable enable

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System.Xml;
using System.Data.Common;
using System.Reflection;
using Log = de.ixvivia.Charis.Conf.Tracing.Log;
using LogLevel = de.ixvivia.Charis.Conf.Tracing.LogLevel;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Base type of VerwaltungVonTätigkeiten; its static members and DeepCopyFrom take or return
    /// that derived type.
    /// </summary>
    public abstract class VerwaltungVonTätigkeitenBase : Charis.Objects.Abstract.Object
    {
        /// <summary>
        /// Cache for Anzeige; null means not yet computed or cleared by RefreshDynamicValues.
        /// </summary>
        protected string? anzeige;
        /// <summary>
        /// Cache for Tätigkeiten, filled on first access and cleared by RefreshDynamicValues.
        /// </summary>
        protected IList<Tätigkeit>? tätigkeiten;

        public override string DbTableName { get { return "VerwaltungVonTätigkeiten"; } }

        /// <summary>
        /// Only the exact, case-sensitive name "Tätigkeiten" yields a new Tätigkeit; any other
        /// attribute name returns null.
        /// </summary>
        public override Charis.Objects.Abstract.Object? AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "Tätigkeiten": return NewObject<Tätigkeit>();

                default: return null;
            }
        }

        /// <summary>
        /// Each of these five list actions passes the attribute name "Tätigkeiten" to the matching
        /// admin call and returns null, so the string must match the collection attribute name.
        /// </summary>
        public virtual string? TätigkeitAusTätigkeitenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Tätigkeiten");
            return null;
        }

        public virtual string? TätigkeitInTätigkeitenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Tätigkeiten");
            return null;
        }

        public virtual string? TätigkeitAusTätigkeitenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Tätigkeiten");
            return null;
        }

        public virtual string? TätigkeitAusTätigkeitenNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Tätigkeiten");
            return null;
        }

        public virtual string? TätigkeitAusTätigkeitenNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Tätigkeiten");
            return null;
        }

        /// <summary>
        /// Counts only the object itself, because CompositionPropertyNames is empty and no composed
        /// children are added to the count.
        /// </summary>
        public int GetCompositionObjectsCount ()
        {
            var result = 1; // self
            return result;
        }

        /// <summary>
        /// Copies the six persistent attributes from source inside quiet mode. With a null source,
        /// every attribute is set to null and the observer receives a null message. The finally
        /// block ends quiet mode even when a setter throws.
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonTätigkeiten? source, ProgressObserver? progressObserver = null)
        {
            // The observer is advanced before any copying, so one step is counted per copied
            // object.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());            
            // The base copy runs first, before quiet mode starts, so it is not covered by this
            // method's StartQuietMode/StopQuietMode pair.
            base.DeepCopyFrom(source);

            StartQuietMode();

            try
            {
                Owner = source?.Owner;
                Suchbegriff = source?.Suchbegriff;
                VerwendetInAktivitätskategorie = source?.VerwendetInAktivitätskategorie;
                Fakturierbar = source?.Fakturierbar;
                NichtFakturierbar = source?.NichtFakturierbar;
                AuchInaktive = source?.AuchInaktive;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Runs the base load, then reads every property inside quiet mode, and logs the elapsed
        /// time in the finally block so a duration is logged even if a read throws.
        /// </summary>
        public override void DeepLoad()
        {
            // The start time is taken before base.DeepLoad, so the logged duration covers the base
            // load as well as the property reads.
            var dauer = DateTime.Now;
            base.DeepLoad();

            StartQuietMode();

            try
            {
                var id = Id;
                var loid = Loid;
                var createdOn = CreatedOn;
                var updatedOn = UpdatedOn;
                var sortKey = SortKey;
                var owner = Owner;
                var suchbegriff = Suchbegriff;
                var verwendetInAktivitätskategorie = VerwendetInAktivitätskategorie;
                var fakturierbar = Fakturierbar;
                var nichtFakturierbar = NichtFakturierbar;
                var auchInaktive = AuchInaktive;
            }
            finally
            {
                StopQuietMode();
               
                var methodInfo = MethodInfo.GetCurrentMethod();
               
                var start = dauer;               
                var message = ToString();                
                // GetCurrentMethod can return null, in which case no duration is logged.
                if (methodInfo != null) Log.LogDuration(methodInfo, start, message);
            }
        }
        
        /// <summary>
        /// Each holder receives this object and the attribute name. That name must equal the column
        /// name, the dictionary key, the XML element name and the parameter name used further down.
        /// A mismatch silently leaves the attribute unloaded or unsaved.
        /// </summary>
        protected VerwaltungVonTätigkeitenBase ()
        {
            v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
            v_Suchbegriff = new StringValue(this, "Suchbegriff");
            v_VerwendetInAktivitätskategorie = new ReferenceByIdValue<Aktivitätskategorie>(this, "VerwendetInAktivitätskategorie", false);
            v_Fakturierbar = new BooleanValue(this, "Fakturierbar");
            v_NichtFakturierbar = new BooleanValue(this, "NichtFakturierbar");
            v_AuchInaktive = new BooleanValue(this, "AuchInaktive");
        }
        #region Properties of persistent attributes

        /// <summary>
        /// Englisch: Nutzer
        /// </summary>
        public User? Owner
        {
            get { return v_Owner._Value; }
            set
            {
                // The two reference setters assign only when the new value differs by
                // object.Equals; the string and flag setters always assign to their holders.
                if (!object.Equals(v_Owner._Value, value))
                {
                    v_Owner._Value = value;
                }
            }
        }
        /// <summary>
        /// The holder exposes Id, which AddUpdateCommandParameters writes to the Owner column
        /// instead of the User object.
        /// </summary>
        public ReferenceByIdValue<User> v_Owner { get; }

        /// <summary>
        /// Englisch search keyword
        /// </summary>
        public string? Suchbegriff
        {
            get { return v_Suchbegriff._Value; }
            set
            {
                v_Suchbegriff._Value = value;
            }
        }
        public StringValue v_Suchbegriff { get; }

        /// <summary>
        /// Englisch search for activities with reference to activity category
        /// </summary>
        public Aktivitätskategorie? VerwendetInAktivitätskategorie
        {
            get { return v_VerwendetInAktivitätskategorie._Value; }
            set
            {
                if (!object.Equals(v_VerwendetInAktivitätskategorie._Value, value))
                {
                    v_VerwendetInAktivitätskategorie._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Aktivitätskategorie> v_VerwendetInAktivitätskategorie { get; }

        /// <summary>
        /// Englisch show invoicable
        /// </summary>
        public bool? Fakturierbar
        {
            get { return v_Fakturierbar._Value; }
            set
            {
                v_Fakturierbar._Value = value;
            }
        }
        public BooleanValue v_Fakturierbar { get; }

        /// <summary>
        /// Englisch do not show invoicable
        /// </summary>
        public bool? NichtFakturierbar
        {
            get { return v_NichtFakturierbar._Value; }
            set
            {
                v_NichtFakturierbar._Value = value;
            }
        }
        public BooleanValue v_NichtFakturierbar { get; }

        /// <summary>
        /// Englisch also show inactive
        /// </summary>
        public bool? AuchInaktive
        {
            get { return v_AuchInaktive._Value; }
            set
            {
                v_AuchInaktive._Value = value;
            }
        }
        public BooleanValue v_AuchInaktive { get; }

        #endregion

        #region Properties of dynamic attributes

        /// <summary>
        /// Englisch description 
        /// </summary>
        public string? Anzeige
        {
            get
            {
                // Only a non-null result is cached; if GetAnzeige returns null, every later access
                // calls it again.
                if (anzeige != null)
                    return this.anzeige;

                anzeige = GetAnzeige();
                return this.anzeige;
            }
        }
        public abstract string? GetAnzeige();

        /// <summary>
        /// Englisch activities of ...
        /// </summary>
        public IList<Tätigkeit> Tätigkeiten
        {
            get
            {
                // The ??= assignment caches the first list returned; later changes in the source
                // are not seen until RefreshDynamicValues clears the field.
                return tätigkeiten ??= GetTätigkeiten();
            }
        }
        public abstract IList<Tätigkeit> GetTätigkeiten();

        #endregion

        #region Management functions for the values of persistent attributes

        public override void OnAmended()
        {
            base.OnAmended();
        }

        public override bool IsAmended()
        {
            // Checks short-circuit in order: the base state first, then each holder, returning
            // true at the first amended one.
            if (base.IsAmended()) return true;
            if (v_Owner.IsAmended()) return true;
            if (v_Suchbegriff.IsAmended()) return true;
            if (v_VerwendetInAktivitätskategorie.IsAmended()) return true;
            if (v_Fakturierbar.IsAmended()) return true;
            if (v_NichtFakturierbar.IsAmended()) return true;
            if (v_AuchInaktive.IsAmended()) return true;
            return false;
        }

        /// <summary>
        /// Resets every holder after the base values; a new persistent attribute needs its own
        /// Reinit line here.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Owner.Reinit();
            v_Suchbegriff.Reinit();
            v_VerwendetInAktivitätskategorie.Reinit();
            v_Fakturierbar.Reinit();
            v_NichtFakturierbar.Reinit();
            v_AuchInaktive.Reinit();
        }

#endregion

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
            // Clearing both caches forces Anzeige and Tätigkeiten to be recomputed on their next
            // access.
            this.anzeige = null;
            this.tätigkeiten = null;
        }

        /// <summary>
        /// Only keys present in the dictionary are assigned, so a partial dictionary leaves the
        /// other attributes as they were. Values go through AssignValueQuietly rather than the
        /// property setters.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            if (value.ContainsKey("Owner"))
                v_Owner.AssignValueQuietly(value["Owner"], "Owner");

            if (value.ContainsKey("Suchbegriff"))
                v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");

            if (value.ContainsKey("VerwendetInAktivitätskategorie"))
                v_VerwendetInAktivitätskategorie.AssignValueQuietly(value["VerwendetInAktivitätskategorie"], "VerwendetInAktivitätskategorie");

            if (value.ContainsKey("Fakturierbar"))
                v_Fakturierbar.AssignValueQuietly(value["Fakturierbar"], "Fakturierbar");

            if (value.ContainsKey("NichtFakturierbar"))
                v_NichtFakturierbar.AssignValueQuietly(value["NichtFakturierbar"], "NichtFakturierbar");

            if (value.ContainsKey("AuchInaktive"))
                v_AuchInaktive.AssignValueQuietly(value["AuchInaktive"], "AuchInaktive");
        }

        /// <summary>
        /// Adds one assignment per persistent column; the names must match those in
        /// AddUpdateCommandParameters so each assignment has its parameter.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Owner");
            AddUpdateAssignment(assignments, "Suchbegriff");
            AddUpdateAssignment(assignments, "VerwendetInAktivitätskategorie");
            AddUpdateAssignment(assignments, "Fakturierbar");
            AddUpdateAssignment(assignments, "NichtFakturierbar");
            AddUpdateAssignment(assignments, "AuchInaktive");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // Reference attributes are written as their holder's Id, while string and flag
            // attributes pass the property value itself, which may be null.
            AddDbParameter(parameters, "Owner", v_Owner.Id);
            AddDbParameter(parameters, "Suchbegriff", Suchbegriff);
            AddDbParameter(parameters, "VerwendetInAktivitätskategorie", v_VerwendetInAktivitätskategorie.Id);
            AddDbParameter(parameters, "Fakturierbar", Fakturierbar);
            AddDbParameter(parameters, "NichtFakturierbar", NichtFakturierbar);
            AddDbParameter(parameters, "AuchInaktive", AuchInaktive);
        }

        #region Serialization & Deserialization

        /// <summary>
        /// Reads child elements by name inside quiet mode. Unknown names are ignored, including
        /// Anzeige and Tätigkeiten, which WriteXml emits but this method never reads back. Quiet
        /// mode ends in the finally block even when parsing throws.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();

            try
            {
                foreach (XmlNode innerNode in node.ChildNodes)
                {
                    var innerValue = innerNode.InnerText;
                    // Reference elements carry their target in a Loid attribute; innerText holds
                    // the element's text content.
                    var loid = innerNode.Attributes?["Loid"]?.Value;

                    switch (innerNode.Name)
                    {
                        case "Loid":
                            // An empty text gives a null Loid; any other text must be a valid GUID
                            // or the Guid constructor throws a FormatException.
                            // UpdateObjectInDatabase is called right after the Loid is set.
                            Loid = string.IsNullOrEmpty(innerValue) ? null : new Guid(innerValue);
                            UpdateObjectInDatabase();
                            break;
                        case "Owner":
                            // Owner is resolved only through the Loid attribute; without that
                            // attribute the reference becomes null whatever the element text is.
                            Owner = string.IsNullOrEmpty(loid) ? null : ObjectByValue<User>("Loid", Guid.Parse(loid));
                            break;
                        case "Suchbegriff":
                            Suchbegriff = innerValue;
                            break;
                        case "VerwendetInAktivitätskategorie":
                            // If the Loid lookup returns null, the element text is tried as a
                            // Bezeichnung. This fallback applies only when a Loid attribute
                            // exists; without one the reference is null.
                            VerwendetInAktivitätskategorie = string.IsNullOrEmpty(loid) ?
                                null :
                                (ObjectByValue<Aktivitätskategorie>("Loid", Guid.Parse(loid))
                                ?? ObjectByValue<Aktivitätskategorie>("Bezeichnung", innerValue)
                                );
                            break;
                        case "Fakturierbar":
                            // Empty text gives null; otherwise bool.Parse accepts "true" or
                            // "false" in any letter case, so "True" gives true, and it throws a
                            // FormatException for values such as "1" or "ja".
                            Fakturierbar = string.IsNullOrEmpty(innerValue) ? null : bool.Parse(innerValue);
                            break;
                        case "NichtFakturierbar":
                            NichtFakturierbar = string.IsNullOrEmpty(innerValue) ? null : bool.Parse(innerValue);
                            break;
                        case "AuchInaktive":
                            AuchInaktive = string.IsNullOrEmpty(innerValue) ? null : bool.Parse(innerValue);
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
        /// Writes the six persistent attributes followed by Anzeige and Tätigkeiten. Reading those
        /// two properties computes and caches them if they are not cached yet.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Owner", Owner);
            writer.WriteElement("Suchbegriff", Suchbegriff);
            writer.WriteElement("VerwendetInAktivitätskategorie", VerwendetInAktivitätskategorie);
            writer.WriteElement("Fakturierbar", Fakturierbar);
            writer.WriteElement("NichtFakturierbar", NichtFakturierbar);
            writer.WriteElement("AuchInaktive", AuchInaktive);
            writer.WriteElement("Anzeige", Anzeige);
            // Each Tätigkeit is cast to the base Object type so that the array overload of
            // WriteElement is used.
            writer.WriteElement("Tätigkeiten", Tätigkeiten?.Select(x => (Charis.Objects.Abstract.Object)x).ToArray());
        }

        /// <summary>
        /// Builds a data object in which references are reduced to their Loid, so an unsaved
        /// referenced object without a Loid gives null.
        /// </summary>
        public DataObjects.VerwaltungVonTätigkeiten ToDataObject()
        {
            var result = new DataObjects.VerwaltungVonTätigkeiten
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey
            };

            result.Owner = Owner?.Loid;
            result.Suchbegriff = Suchbegriff;
            result.VerwendetInAktivitätskategorie = VerwendetInAktivitätskategorie?.Loid;
            result.Fakturierbar = Fakturierbar;
            result.NichtFakturierbar = NichtFakturierbar;
            result.AuchInaktive = AuchInaktive;
            result.Anzeige = Anzeige;
            // Items without a Loid are dropped. For example, three activities where one has a null
            // Loid give a list of two GUIDs, so the list can be shorter than Tätigkeiten.
            result.Tätigkeiten = Tätigkeiten?.Where(x => x.Loid != null).Select(x => (Guid)x.Loid!).ToList();

            return result;

          }

        /// <summary>
        /// Restores Loid, the timestamps and the six persistent attributes, but not Id or SortKey,
        /// although ToDataObject fills both. References are looked up by Loid through ObjectByLoid.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonTätigkeiten from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;

            Owner = ObjectByLoid<User>(from.Owner);
            Suchbegriff = from.Suchbegriff;
            VerwendetInAktivitätskategorie = ObjectByLoid<Aktivitätskategorie>(from.VerwendetInAktivitätskategorie);
            Fakturierbar = from.Fakturierbar;
            NichtFakturierbar = from.NichtFakturierbar;
            AuchInaktive = from.AuchInaktive;
        }

        #endregion

        #region Database handling

        public override string EntityName { get { return "Verwaltung von Tätigkeiten"; } }

        public static new readonly string TableName = "VerwaltungVonTätigkeiten";

        /// <summary>
        /// Holds eleven columns in the same order as AllColumnNames; GetColumnNamesAsString and
        /// AllObjects use this list to build their select lists.
        /// </summary>
        public static new readonly string[] ColumnNames =
        [
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "Suchbegriff",
            "VerwendetInAktivitätskategorie",
            "Fakturierbar",
            "NichtFakturierbar",
            "AuchInaktive"
        ];

        public static readonly string[] AllColumnNames =
        [
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "Suchbegriff",
            "VerwendetInAktivitätskategorie",
            "Fakturierbar",
            "NichtFakturierbar",
            "AuchInaktive"
        ];

        /// <summary>
        /// Empty, so no attribute of this class is treated as a composition.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = [
        ];

        /// <summary>
        /// Englisch name of the identifying attribute (an empty string, if there is no simple identifying attribute)
        /// </summary>
        public static new readonly string IdentifyingAttributeName = "";

        /// <summary>
        /// Prefixes and brackets each column name. With prefix "x" the result starts x.[Id],
        /// x.[Loid] and ends x.[AuchInaktive], joined by ToCommaSeparatedString.
        /// </summary>
        public static new string GetColumnNamesAsString(string prefix)
        {
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        public static new VerwaltungVonTätigkeiten NewObject()
        {
            return Charis.Objects.Abstract.Object.NewObject<VerwaltungVonTätigkeiten>();
        }

        /// <summary>
        /// With no inverse attribute name, all objects are mapped. Otherwise only objects whose
        /// inverse column equals the target's Id are mapped, and that Id is null when the target is
        /// not an Object. Objects without an Id are skipped. Keys combine ToString and the
        /// technical Id, and ToDictionary throws if two objects give the same key.
        /// </summary>
        public static new IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
        {
            var id = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;

            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects()
                : ObjectsByValue<VerwaltungVonTätigkeiten>(inverseAttributeName, id)
                ).Where(x => x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
        }

        public static new IList<VerwaltungVonTätigkeiten> AllObjects(Charis.Conf.DatabaseSettings? settings = null)
        {
            return Charis.Objects.Abstract.Object.AllObjects<VerwaltungVonTätigkeiten>(settings);
        }

        public static new IList<VerwaltungVonTätigkeiten> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most ten rows, ordered by UpdatedOn and then Id so that rows with equal
            // timestamps keep a fixed order. The 1=1 lets additionalConditions begin with "and".
            // The joins and conditions are inserted as given and must be valid SQL fragments for
            // alias x.
            var sql = $@"select top 10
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

            return Charis.Objects.Abstract.Object.ObjectsUsingSql<VerwaltungVonTätigkeiten>(sql);
        }

        public static new VerwaltungVonTätigkeiten? ObjectById(int? id, Charis.Conf.DatabaseSettings? settings = null)
        {
            return Charis.Objects.Abstract.Object.ObjectById<VerwaltungVonTätigkeiten>(id, settings);
        }

        public static new VerwaltungVonTätigkeiten? ObjectByLoid(Guid? loid, Charis.Conf.DatabaseSettings? settings = null)
        {
            return Charis.Objects.Abstract.Object.ObjectByLoid<VerwaltungVonTätigkeiten>(loid, settings);
        }

        public static new VerwaltungVonTätigkeiten OwnObject()
        {
            return Charis.Objects.Abstract.Object.OwnObject<VerwaltungVonTätigkeiten>();
        }

        public static new IList<VerwaltungVonTätigkeiten> ObjectsByValue(string columnName, bool? value)
        {
            return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonTätigkeiten>(columnName, value);
        }

        public static new IList<VerwaltungVonTätigkeiten> ObjectsByValue(string columnName, Guid? value)
        {
            return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonTätigkeiten>(columnName, value);
        }

        public static new IList<VerwaltungVonTätigkeiten> ObjectsByValue(string columnName, DateTime? value)
        {
            return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonTätigkeiten>(columnName, value);
        }

        public static new IList<VerwaltungVonTätigkeiten> ObjectsByValue(string columnName, int? value)
        {
            return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonTätigkeiten>(columnName, value);
        }

        public static new IList<VerwaltungVonTätigkeiten> ObjectsByValue(string columnName, decimal? value)
        {
            return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonTätigkeiten>(columnName, value);
        }

        public static new IList<VerwaltungVonTätigkeiten> ObjectsByValue(string columnName, string value)
        {
            return Charis.Objects.Abstract.Object.ObjectsByValue<VerwaltungVonTätigkeiten>(columnName, value);
        }
        
        public static new IList<VerwaltungVonTätigkeiten> ObjectsUsingSql(string sql, Charis.Conf.DatabaseSettings? settings = null)
        {
            return Charis.Objects.Abstract.Object.ObjectsUsingSql<VerwaltungVonTätigkeiten>(sql, settings);
        }

        public static new string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string becomes null through the as cast before it reaches the
            // LikeCondition.
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonTätigkeiten), new LikeCondition(columnName, value as string));
        }

        public static new string BuildSelectStatement(string columnName, object value)
        {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonTätigkeiten), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static new string BuildSelectStatement(SqlCondition condition)
        {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonTätigkeiten), condition);
        }

        public static new string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonTätigkeiten), condition, orderByColumns);
        }

        public static new string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element collection, and a null column is
            // passed on as null.
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonTätigkeiten), condition, orderByColumns == null ? null : [orderByColumns], name);
        }

        public static new string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonTätigkeiten), condition, orderByColumns);
        }

        public static new string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Charis.Objects.Abstract.Object.BuildSelectStatement(typeof(VerwaltungVonTätigkeiten), condition, orderByColumns, tableNameInSql);
        }

        #endregion
    }
}
