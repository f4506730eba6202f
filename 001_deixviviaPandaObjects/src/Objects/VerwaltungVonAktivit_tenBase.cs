using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Data;
using System.Data.Common;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Panda.Objects.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    ///<p>Auto generated code, do not amend. To model the business objects amend the yUML diagram instead and re-run the transformation.</p>
    ///<p>Dieser Code wird automatisch erstellt. Änderungen sind nicht erforderlich; um das Datenmodell zu ändern, muss das yUML-Diagramm geändert und die Transformation erneut durchgeführt werden.</p>
    /// </summary>
    public abstract class VerwaltungVonAktivitätenBase : Object
    {
        protected string anzeige;
        public abstract string GetAnzeige();

        protected IList<Aktivität> aktivitäten; 
        public abstract IList<Aktivität> GetAktivitäten();

        public static readonly string TableName = "VerwaltungVonAktivitäten";
        public override string DbTableName
        {
            get { return "VerwaltungVonAktivitäten"; }
        }

        public static readonly string[] ColumnNames = { 
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff", "Organisation", "Fakturierbar", "NichtFakturierbar", "AuchInaktive", "AuchAbgeschlossenen"
        }; 

        public static readonly string[] AllColumnNames = { 
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff", "Organisation", "Fakturierbar", "NichtFakturierbar", "AuchInaktive", "AuchAbgeschlossenen"
        }; 

        public static readonly string[] CompositionPropertyNames = new string[] { 
        }; 

        public static readonly string IdentifyingAttributeName = ""; 

        /// <summary>
        /// Dynamically adds n object to a composition property (n>1). Supported composition property names: "Aktivitäten" .
        /// </summary>
        public override Object AddObjectFor(string attributeName)
        {
            // Only "Aktivitäten" creates an object; any other name returns null.
            if (attributeName == "Aktivitäten") {
                return Object.NewObject<Aktivität>();
            }
            return null;
        }

        public virtual String AktivitätAusAktivitätenÖffnen(IObjectAdministration admin)
        {
			admin.ActivateSelectedRow("Aktivitäten");
			
            return null;
        }

        public virtual String AktivitätInAktivitätenAnlegen(IObjectAdministration admin)
        {
			admin.AddRow("Aktivitäten", true);
			
            return null;
        }

        public virtual String AktivitätAusAktivitätenLöschen(IObjectAdministration admin)
        {
			admin.DeleteSelectedRow("Aktivitäten");
			
            return null;
        }

        public virtual String AktivitätAusAktivitätenNachOben(IObjectAdministration admin)
        {
			admin.MoveUpSelectedRow("Aktivitäten");
			
            return null;
        }

        public virtual String AktivitätAusAktivitätenNachUnten(IObjectAdministration admin)
        {
			admin.MoveDownSelectedRow("Aktivitäten");
			
            return null;
        }

        public int GetCompositionObjectsCount() {
            // Always returns 1.
            var count = 0;
            count += 1;
            return count;
        }

        /// <summary>
        /// To enable undo of complex user interactions.
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonAktivitäten source, ProgressObserver progressObserver = null) {
            // With a null source every property is set to null, effectively clearing the filter,
            // rather than throwing.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            // Properties are copied in quiet mode so that each assignment does not trigger its own
            // change handling; StopQuietMode runs even if a copy fails.
            StartQuietMode();
            try {
                Owner = source?.Owner;
                Suchbegriff = source?.Suchbegriff;
                Organisation = source?.Organisation;
                Fakturierbar = source?.Fakturierbar;
                NichtFakturierbar = source?.NichtFakturierbar;
                AuchInaktive = source?.AuchInaktive;
                AuchAbgeschlossenen = source?.AuchAbgeschlossenen;
                
            } finally {
                StopQuietMode();
            }
        }

        /// <summary>
        /// To compensate lazy loading for testing purposes.
        /// </summary>
        public override void DeepLoad() {       
            var start = DateTime.Now;

            base.DeepLoad();
            StartQuietMode();
            try {
                // The reads are deliberate: touching each property forces its lazily loaded value
                // to be fetched, so the locals are never used.
                var v = this.Id;
                var l = this.Loid;
                var c = this.CreatedOn;
                c = this.UpdatedOn;
                var k = this.SortKey;
                
                var a = Owner;
                var b = Suchbegriff;
                var d = Organisation;
                var e = Fakturierbar;
                var f = NichtFakturierbar;
                var g = AuchInaktive;
                var h = AuchAbgeschlossenen;
                
            } finally {
                StopQuietMode();
                // The duration is logged in finally, so it is recorded even when loading throws.
                var method = System.Reflection.MethodBase.GetCurrentMethod();
                if (method != null)
                    Log.LogDuration(method, start, ToString());
            }
        }

        // Values

        protected VerwaltungVonAktivitätenBase() {
            this.v_Owner = new ReferenceByIdValue<User>(this, nameof(Owner), false);
            this.v_Suchbegriff = new StringValue(this, nameof(Suchbegriff));
            this.v_Organisation = new ReferenceByIdValue<Organisation>(this, nameof(Organisation), false);
            this.v_Fakturierbar = new BooleanValue(this, nameof(Fakturierbar));
            this.v_NichtFakturierbar = new BooleanValue(this, nameof(NichtFakturierbar));
            this.v_AuchInaktive = new BooleanValue(this, nameof(AuchInaktive));
            this.v_AuchAbgeschlossenen = new BooleanValue(this, nameof(AuchAbgeschlossenen));
        } 

        public User Owner { // To-One relationship
            get {
                return this.v_Owner._Value;
            }
            set {
                // Assignment is skipped when the reference is equal, so setting the same User does
                // not mark the value as amended.
                if (!Object.Equals(this.v_Owner._Value, value)) {
                                        this.v_Owner._Value = value;
                                    }
            }
        }
        public ReferenceByIdValue<User> v_Owner { get; }

        public string Suchbegriff { 
            get {
                return this.v_Suchbegriff._Value;
            }
            set {
                this.v_Suchbegriff._Value = value;
            }
        }
        public StringValue v_Suchbegriff { get; }
        public Organisation Organisation { // To-One relationship
            get {
                return this.v_Organisation._Value;
            }
            set {
                if (!Object.Equals(this.v_Organisation._Value, value)) {
                                        this.v_Organisation._Value = value;
                                    }
            }
        }
        public ReferenceByIdValue<Organisation> v_Organisation { get; }

        public bool? Fakturierbar { 
            get {
                return this.v_Fakturierbar._Value;
            }
            set {
                this.v_Fakturierbar._Value = value;
            }
        }
        public BooleanValue v_Fakturierbar { get; }
        public bool? NichtFakturierbar { 
            get {
                return this.v_NichtFakturierbar._Value;
            }
            set {
                this.v_NichtFakturierbar._Value = value;
            }
        }
        public BooleanValue v_NichtFakturierbar { get; }
        public bool? AuchInaktive { 
            get {
                return this.v_AuchInaktive._Value;
            }
            set {
                this.v_AuchInaktive._Value = value;
            }
        }
        public BooleanValue v_AuchInaktive { get; }
        public bool? AuchAbgeschlossenen { 
            get {
                return this.v_AuchAbgeschlossenen._Value;
            }
            set {
                this.v_AuchAbgeschlossenen._Value = value;
            }
        }
        public BooleanValue v_AuchAbgeschlossenen { get; }
        
        /// <summary>
        /// Buffer for attribute value.
        /// Can be used in ObjectsByValue (because value of calculated attribute is set in initializeValues())
        /// </summary> 
        public String Anzeige { 
            // Caches the calculated display text; a null from GetAnzeige is not cached and is
            // recomputed on every access. RefreshDynamicValues resets the buffer.
            get {
                if (this.anzeige != null) {
                    return this.anzeige;
                } 
                this.anzeige = this.GetAnzeige();
                return this.anzeige;
            } 
        }

        public IList<Aktivität> Aktivitäten {
            get {
                // Lazily loaded once and cached; RefreshDynamicValues clears the cache so the next
                // access calls GetAktivitäten again. A null result is not cached, so every access
                // then calls GetAktivitäten again.
                return this.aktivitäten ?? (this.aktivitäten = this.GetAktivitäten());
            }
        }
        
        // Amending Values

        public override void OnAmended() {
            base.OnAmended();
        }

        /// <summary>
        /// Returns true as soon as the base or any single value reports a change; a new value
        /// wrapper added to the constructor must also be checked here, in ReinitValues and in the
        /// persistence methods, or its changes are lost.
        /// </summary>
        public override bool IsAmended() {
            if (base.IsAmended()) {
                return true;
            }
            if (v_Owner.IsAmended()) {
                return true;
            }
            if (v_Suchbegriff.IsAmended()) {
                return true;
            }
            if (v_Organisation.IsAmended()) {
                return true;
            }
            if (v_Fakturierbar.IsAmended()) {
                return true;
            }
            if (v_NichtFakturierbar.IsAmended()) {
                return true;
            }
            if (v_AuchInaktive.IsAmended()) {
                return true;
            }
            if (v_AuchAbgeschlossenen.IsAmended()) {
                return true;
            }
            return false;
        }

        public override void ReinitValues() {
            base.ReinitValues();
            v_Owner.Reinit();
            v_Suchbegriff.Reinit();
            v_Organisation.Reinit();
            v_Fakturierbar.Reinit();
            v_NichtFakturierbar.Reinit();
            v_AuchInaktive.Reinit();
            v_AuchAbgeschlossenen.Reinit();
        }

        public override void ResetTransientValues() {
            base.ResetTransientValues();
        }        
        
        protected override void WriteSingleValueCompositions() {
            base.WriteSingleValueCompositions();
        }

        protected override void DeleteCompositions() {
            base.DeleteCompositions();
        }

        protected override void RefreshDynamicValues() {
            base.RefreshDynamicValues();
            // Both calculated buffers must be cleared here, otherwise Anzeige and Aktivitäten
            // would keep showing values computed from the state before the refresh.
            this.anzeige = null;
            this.aktivitäten = null;
        }

        protected override void UpdateObjectFromPersistentValues(IDictionary<String, object> value) {
            base.UpdateObjectFromPersistentValues(value);
            
            // Only keys present in the dictionary are applied, so a partial row leaves the other
            // values untouched; assignment is quiet so loading does not count as an amendment.
            if (value.ContainsKey("Owner")) { // To-One relationship 
                this.v_Owner.AssignValueQuietly(value["Owner"], "Owner");
            }
            if (value.ContainsKey("Suchbegriff")) { // Attribute
                this.v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");
            }
            if (value.ContainsKey("Organisation")) { // To-One relationship 
                this.v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
            }
            if (value.ContainsKey("Fakturierbar")) { // Attribute
                this.v_Fakturierbar.AssignValueQuietly(value["Fakturierbar"], "Fakturierbar");
            }
            if (value.ContainsKey("NichtFakturierbar")) { // Attribute
                this.v_NichtFakturierbar.AssignValueQuietly(value["NichtFakturierbar"], "NichtFakturierbar");
            }
            if (value.ContainsKey("AuchInaktive")) { // Attribute
                this.v_AuchInaktive.AssignValueQuietly(value["AuchInaktive"], "AuchInaktive");
            }
            if (value.ContainsKey("AuchAbgeschlossenen")) { // Attribute
                this.v_AuchAbgeschlossenen.AssignValueQuietly(value["AuchAbgeschlossenen"], "AuchAbgeschlossenen");
            }
        }

        /// <summary>
        /// The order and names here must match AddUpdateCommandParameters, since each assignment
        /// refers to a parameter of the same column name.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments) {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Owner");
            AddUpdateAssignment(assignments, "Suchbegriff");
            AddUpdateAssignment(assignments, "Organisation");
            AddUpdateAssignment(assignments, "Fakturierbar");
            AddUpdateAssignment(assignments, "NichtFakturierbar");
            AddUpdateAssignment(assignments, "AuchInaktive");
            AddUpdateAssignment(assignments, "AuchAbgeschlossenen");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
            base.AddUpdateCommandParameters(parameters);
            // References are stored by their numeric Id, not by the object or its Loid.
            AddDbParameter(parameters, "Owner", v_Owner.Id);
            AddDbParameter(parameters, "Suchbegriff", this.Suchbegriff);
            AddDbParameter(parameters, "Organisation", v_Organisation.Id);
            AddDbParameter(parameters, "Fakturierbar", this.Fakturierbar);
            AddDbParameter(parameters, "NichtFakturierbar", this.NichtFakturierbar);
            AddDbParameter(parameters, "AuchInaktive", this.AuchInaktive);
            AddDbParameter(parameters, "AuchAbgeschlossenen", this.AuchAbgeschlossenen);
        }
        
        public override void UpdateFromXml(XmlNode node) {
            base.UpdateFromXml(node);
            // Quiet mode is started after the base update and stopped in finally, so an exception
            // from parsing never leaves the object silenced.
            StartQuietMode();
            try {
            	// Hints: can also be called from client or another XmlNode; e.g. it must not call Save()
                // To-One composition: no recursion, uses loid or index
                // To-One reference: no recursion, uses loid or index
                // To-Many composition: recursion, must neither use Save() nor insert a new database row
                // To-Many reference: no recursion, table row already inserted, cooresponding attribute should have been set already
                // Single-Value composition: amended automatically; e.g. text
                // Multi-Value composition: change value directly; e.g. binary
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    // InnerText is used for attributes, while references read the Loid attribute
                    // instead; elements with names not listed in the switch are ignored.
                    var value = childNode.InnerText;
                    var refLoid = childNode.Attributes?["Loid"]?.Value; // returns null if attribute isn't present
                    switch (childNode.Name) {
                    	case "Loid":
                            // An empty Loid element clears the Loid rather than failing; any other
                            // text must parse as a Guid or the constructor throws. The database
                            // update here runs while quiet mode is still on, so the remaining
                            // child elements are applied to an object whose row is already
                            // written.
                            Loid = String.IsNullOrEmpty(value) ? null : (Guid?) new Guid(value);
                            UpdateObjectInDatabase(); // because only this recursion step manipulates this object, not anybody else
                    		break;
                        case "Owner": // To-One relationship
                            // Unlike Organisation there is no fallback by display text: an unknown
                            // Loid leaves Owner null, and a malformed Loid makes Guid.Parse throw.
                            Owner = String.IsNullOrEmpty(refLoid) ? null : Object.ObjectByValue<User>("Loid", Guid.Parse(refLoid));
                            break;
                        case "Suchbegriff": // Attribute
                            Suchbegriff = value;
                            break;
                        case "Organisation": // To-One relationship
                            // Looks up the organisation first by Loid and only when that finds
                            // nothing falls back to matching the element text against Anzeige; a
                            // missing or empty Loid attribute yields null without trying the text.
                            Organisation = String.IsNullOrEmpty(refLoid) ? null 
                                : Charis.Objects.Abstract.Object.ObjectByValue<Organisation>("Loid", Guid.Parse(refLoid)) 
                                ?? Charis.Objects.Abstract.Object.ObjectByValue<Organisation>("Anzeige", value);
                            break;
                        case "Fakturierbar": // Attribute
                            // Empty text maps to null, keeping the tri-state; any text other than
                            // "True" or "False" (case-insensitive) makes bool.Parse throw and
                            // aborts the rest of the import, though quiet mode is still stopped by
                            // the finally block.
                            Fakturierbar = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
                            break;
                        case "NichtFakturierbar": // Attribute
                            NichtFakturierbar = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
                            break;
                        case "AuchInaktive": // Attribute
                            AuchInaktive = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
                            break;
                        case "AuchAbgeschlossenen": // Attribute
                            AuchAbgeschlossenen = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
                            break;

                    }
                }
            } finally {
                StopQuietMode();
            }
        }

        public override void WriteXml(XmlWriter writer) {
            base.WriteXml(writer);
            writer.WriteElement("Owner", Owner);
            writer.WriteElement("Suchbegriff", Suchbegriff);
            writer.WriteElement("Organisation", Organisation);
            writer.WriteElement("Fakturierbar", Fakturierbar);
            writer.WriteElement("NichtFakturierbar", NichtFakturierbar);
            writer.WriteElement("AuchInaktive", AuchInaktive);
            writer.WriteElement("AuchAbgeschlossenen", AuchAbgeschlossenen);
            writer.WriteElement("Anzeige", Anzeige);
            // Anzeige and Aktivitäten are written for readers of the XML but UpdateFromXml never
            // reads them back.
            writer.WriteElement("Aktivitäten", Aktivitäten?.Select(x=>(Object)x).ToArray());
        }

        /// <summary>
        /// To transfer data via http.
        /// </summary>
        public de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonAktivitäten ToDataObject() {
            var result = new de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonAktivitäten {
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = this.CreatedOn,
                UpdatedOn = this.UpdatedOn,
                SortKey = this.SortKey,
                Owner = this.Owner?.Loid,
                Suchbegriff = this.Suchbegriff,
                Organisation = this.Organisation?.Loid,
                Fakturierbar = this.Fakturierbar,
                NichtFakturierbar = this.NichtFakturierbar,
                AuchInaktive = this.AuchInaktive,
                AuchAbgeschlossenen = this.AuchAbgeschlossenen,
                Anzeige = this.Anzeige,
                Aktivitäten = Aktivitäten?.Where(x=>x.Loid != null).Select(x=>(System.Guid)x.Loid).ToList(),
            };
            return result;
        }

        /// <summary>
        /// To transfer data via http.
        /// </summary>
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonAktivitäten from) {
            // Id and SortKey are not taken from the transfer object, so the local identity and
            // ordering stay as they are. Owner and Organisation are resolved by Loid; a null or
            // unknown Loid clears them.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Owner = Object.ObjectByLoid<User>(from.Owner);
            Suchbegriff = from.Suchbegriff;
            Organisation = Object.ObjectByLoid<Organisation>(from.Organisation);
            Fakturierbar = from.Fakturierbar;
            NichtFakturierbar = from.NichtFakturierbar;
            AuchInaktive = from.AuchInaktive;
            AuchAbgeschlossenen = from.AuchAbgeschlossenen;
        }

        public override string EntityName
        {
            get { return "Verwaltung von Aktivitäten"; }
        }

        public static string GetColumnNamesAsString(string prefix) {
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        // Class methods
                
        public static VerwaltungVonAktivitäten NewObject() {
            return Object.NewObject<VerwaltungVonAktivitäten>();
        }

        /// <summary>
        /// Creates a mapping between keys and ids of objects of this class.
        /// Example: { "[Fred] 49af93a2-0f7b-45cf-b93b-e89e40d6b69d":1 ... "
        /// Keys are created by concatenating the value of all attributes with IsKey==true.
        /// If inverseAttributeName and inverseAttributeTarget are given, only those objects
        /// are returned which have a link to inverseAttributeTarget using the attribute name inverseAttributeName.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) {
            // Without an inverse attribute name all objects are returned; otherwise the target's
            // Id filters them, and a target that is not an Object gives a null Id.
            var tid = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
            var objects = string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue<VerwaltungVonAktivitäten>(inverseAttributeName, tid);
            // Objects without an Id are skipped; two objects producing the same key text would
            // make ToDictionary throw.
            return objects.Where(x=>x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => (int)x.Id);
        }

        /// <summary>
        /// Loads all objects from the database.
        /// Hint: the query to the database is only performed when calling this method,
        /// the result is IEnumerable and may thus be enumerated multiple times without
        /// additional expensive roundtrips to the database.
        /// </summary>
        /// <returns>A list of VerwaltungVonAktivitäten objects.</returns>
        public static IList<VerwaltungVonAktivitäten> AllObjects(DatabaseSettings settings = null) {
            return AllObjects<VerwaltungVonAktivitäten>(settings);
        }

        public static IList<VerwaltungVonAktivitäten> AllObjects(String additionalJoins, String additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
            // Returns at most 10 rows ordered by UpdatedOn then Id, so callers page through the
            // table by passing the last UpdatedOn and Id seen as knownUpTo and knownUpToId. The
            // joins and conditions are inserted into the SQL text as given, so the conditions must
            // begin with their own "and".
            return ObjectsUsingSql<VerwaltungVonAktivitäten>($@"select top 10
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
        /// Loads a specific object from the database identified by id or null, if none could be found.
        /// To improve performance, use only in the context of a database transaction.
        /// </summary>
        /// <param name="id">Value of the attribute id the object to be found must have.</param>
        /// <returns>The VerwaltungVonAktivitäten object, having the requested value of the requested attribute; or null if no such object could be found.</returns>
        public static VerwaltungVonAktivitäten ObjectById(int? id, DatabaseSettings settings = null) {
            return ObjectById<VerwaltungVonAktivitäten>(id, settings);
        }

        /// <summary>
        /// Loads a specific object from the database identified by loid or null, if none could be found.
        /// To improve performance, use only in the context of a database transaction.
        /// </summary>
        /// <param name="loid">Value of the attribute loid the object to be found must have.</param>
        /// <returns>The VerwaltungVonAktivitäten object, having the requested value of the requested attribute; or null if no such object could be found.</returns>
        public static VerwaltungVonAktivitäten ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
            return ObjectByLoid<VerwaltungVonAktivitäten>(loid, settings);
        }

        public static VerwaltungVonAktivitäten OwnObject()
        {
            return OwnObject<VerwaltungVonAktivitäten>();
        }

        public static IList<VerwaltungVonAktivitäten> ObjectsByValue(string columnName, bool? value) {
            return ObjectsByValue<VerwaltungVonAktivitäten>(columnName, value);
        }

        public static IList<VerwaltungVonAktivitäten> ObjectsByValue(string columnName, Guid? value) {
            return ObjectsByValue<VerwaltungVonAktivitäten>(columnName, value);
        }

        public static IList<VerwaltungVonAktivitäten> ObjectsByValue(string columnName, DateTime? value) {
            return ObjectsByValue<VerwaltungVonAktivitäten>(columnName, value);
        }

        public static IList<VerwaltungVonAktivitäten> ObjectsByValue(string columnName, int? value) {
            return ObjectsByValue<VerwaltungVonAktivitäten>(columnName, value);
        }

        public static IList<VerwaltungVonAktivitäten> ObjectsByValue(string columnName, decimal? value) {
            return ObjectsByValue<VerwaltungVonAktivitäten>(columnName, value);
        }

        public static IList<VerwaltungVonAktivitäten> ObjectsByValue(string columnName, string value) {
            return ObjectsByValue<VerwaltungVonAktivitäten>(columnName, value);
        }

        public static IList<VerwaltungVonAktivitäten> ObjectsUsingSql(string sql, DatabaseSettings settings=null) {
            return ObjectsUsingSql<VerwaltungVonAktivitäten>(sql, settings);
        }
           
        // Statements

        /// <summary>
        /// Builds a statement using LIKE, surrounding the string with percent signs (so it works like Contains).
        /// For example, if the value is "James Bond", the resulting statement may look like this (depends on subtypes of sqlGenerator):
        /// SELECT t.[Id], t.[Loid], t.[CreatedOn], t.[UpdatedOn], t.[SortKey] FROM [de_sozialplattform_beispiel_gfjjk].[User] t WHERE LOWER(t.[Nachname]) LIKE LOWER(@p0) ORDER BY t.[SortKey] ASC, t.[Id] ASC
        /// and the command's parameter @p0 would hold the value '%James Bond%'.
        /// </summary>
        /// <param name="columnName">Unprefixed name of the column, the condition (=where clause) applies to</param>
        /// <param name="value">The value to be passed as a parameter (will neither be stringified, nor enclosed by percent signs by this method)</param>
        /// <returns>A SELECT statement with named parameters using ADO.net</returns>
        public static string BuildSelectStatementUsingLike(string columnName, object value) {
            // A non-string value becomes null through the as-cast.
            return Object.BuildSelectStatement(typeof(VerwaltungVonAktivitäten), new LikeCondition(columnName, value as string));
        }        

        /// <summary>
        /// Builds a statement, only returning the rows of the database where a specific column has a specific value.
        /// For example, if value is 2, the resulting statement may look like this (depends on subtypes of sqlGenerator):
        /// SELECT t.[Id], t.[Loid], t.[CreatedOn], t.[UpdatedOn], t.[SortKey] FROM [de_sozialplattform_beispiel_gfjjk].[User] t WHERE t.[Info_id] = @p0 ORDER BY t.[SortKey] ASC, t.[Id] ASC
        /// and the command's parameter @p0 would hold the value 2.
        /// </summary>
        /// <param name="columnName">Unprefixed name of the column, the condition (=where clause) applies to</param>
        /// <param name="value">The value to be passed as a parameter (will not be stringified by this method)</param>
        /// <returns>A SELECT statement with named parameters using ADO.net</returns>
        public static string BuildSelectStatement(string columnName, object value) {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAktivitäten), 
                new EqualCondition(new EqualColumn(columnName), value));
        }

        /// <summary>
        /// Builds a statement using the given condition, specifying the search parameters. 
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition) {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAktivitäten), condition, (OrderByColumn)null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAktivitäten), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
            // A null single order column is passed on as null rather than as an array holding
            // null.
            return Object.BuildSelectStatement(typeof(VerwaltungVonAktivitäten), condition, orderByColumns == null ? null : new OrderByColumn[]{orderByColumns}, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAktivitäten), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAktivitäten), condition, orderByColumns, tableNameInSql);
        }
    }
}
