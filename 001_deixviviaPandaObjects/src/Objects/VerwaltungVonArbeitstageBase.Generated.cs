/*
 * Defines the abstract persisted base for VerwaltungVonArbeitstage objects. It keeps five stored
 * attributes (Owner, AuchFremd, AuchAusgetretene, Von, Bis) in value wrappers that track changes,
 * and it owns a composition list of Mitarbeiterverweis rows tied to this table. Derived values
 * (Anzeige, ErlaubteMitarbeiter, Arbeitstage and the hour sums) come from abstract Get methods
 * that subclasses implement; getters cache the results until RefreshDynamicValues clears them. The
 * same attributes move through database updates, XML import and export, deep copies and flat data
 * objects. Static helpers at the end query or build SQL for this table.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.Common;
using System.Linq;
using System.Xml;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Original type: VerwaltungVonArbeitstage
    /// </summary>
    public abstract class VerwaltungVonArbeitstageBase : Charis.Objects.Abstract.Object
    {
        #region Id to object resolution
        /// <summary>
        /// Maps a collection attribute name to a fresh element object for the caller to fill.
        /// Mitarbeiterverweise gets a composition bound to this table, so the element belongs to
        /// this owner; the other two names get plain new objects. Any other name, including a name
        /// with different case, returns null.
        /// </summary>
        public override Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "ErlaubteMitarbeiter":
                    return NewObject<Mitarbeiter>();

                case "Mitarbeiterverweise":
                    return NewComposition<Mitarbeiterverweis>(DbTableName);

                case "Arbeitstage":
                    return NewObject<Arbeitstag>();

                default:
                return null;
            }
        }
        #endregion

        #region Collections
        /// <summary>
        /// Caches for the two lists; null means not loaded yet. RefreshDynamicValues sets both back
        /// to null.
        /// </summary>
        protected IList<Mitarbeiter> erlaubteMitarbeiter;
        protected IList<Mitarbeiterverweis> mitarbeiterverweise;
        #endregion

        #region Constructor
        /// <summary>
        /// Each wrapper is given this object and the exact name that serves as its column, XML
        /// element and persistent-value key, so these strings must match those used in the
        /// persistence methods below.
        /// </summary>
        protected VerwaltungVonArbeitstageBase()
        {
            this.v_Owner = new ReferenceByIdValue<User>(this, "Owner");
            this.v_AuchFremd = new BooleanValue(this, "AuchFremd");
            this.v_AuchAusgetretene = new BooleanValue(this, "AuchAusgetretene");
            this.v_Von = new DateValue(this, "Von");
            this.v_Bis = new DateValue(this, "Bis");
        }
        #endregion

        #region Radio Group

        #endregion

        #region Priority


        #endregion

        #region LifeCycle


        #endregion

        #region Values
        #region Owner


        /// <summary>
        /// Original type: User
        /// </summary>
        public User Owner {
            get {
                return this.v_Owner._Value;
            }

            // Assigns only when the new user differs by object.Equals, so setting the same
            // reference again does not touch the wrapper.
            set {
                if (!object.Equals(this.v_Owner._Value, value))
                {
                    this.v_Owner._Value = value;
                }
            }
        }

        /// <summary>
        /// Original type: User
        /// </summary>
        public ReferenceByIdValue<User> v_Owner { get; }
        #endregion

        #region AuchFremd


        /// <summary>
        /// Null means no value. Unlike Owner, this setter and the other simple ones always hand the
        /// value to the wrapper, even when it is unchanged.
        /// </summary>
        public bool? AuchFremd {
            get {
                return this.v_AuchFremd._Value;
            }

            set {
                this.v_AuchFremd._Value = value;
            }
        }

        public BooleanValue v_AuchFremd { get; }
        #endregion

        #region AuchAusgetretene


        public bool? AuchAusgetretene {
            get {
                return this.v_AuchAusgetretene._Value;
            }

            set {
                this.v_AuchAusgetretene._Value = value;
            }
        }

        public BooleanValue v_AuchAusgetretene { get; }
        #endregion

        #region ErlaubteMitarbeiter
        /// <summary>
        /// Loaded on first read from the abstract GetErlaubteMitarbeiter. A null result is not
        /// kept, so every later read calls the method again until it returns a list.
        /// </summary>
        public IList<Mitarbeiter> ErlaubteMitarbeiter {
            get {
                return this.erlaubteMitarbeiter ?? (this.erlaubteMitarbeiter = GetErlaubteMitarbeiter());
            }
        }
        #endregion

        #region Mitarbeiterverweise
        /// <summary>
        /// Original type: Mitarbeiterverweis
        /// </summary>
        public IList<Mitarbeiterverweis> Mitarbeiterverweise {
            get {
                // Loads the composition rows whose parent is identified by this table name and
                // this object's Id, using this object's database settings.
                return this.mitarbeiterverweise ?? (this.mitarbeiterverweise = ObjectsByValue<Mitarbeiterverweis>(DbTableName, this.Id, DbSettings));
            }
        }
        #endregion

        #region Von


        public DateTime? Von {
            get {
                return this.v_Von._Value;
            }

            set {
                this.v_Von._Value = value;
            }
        }

        public DateValue v_Von { get; }
        #endregion

        #region Bis


        public DateTime? Bis {
            get {
                return this.v_Bis._Value;
            }

            set {
                this.v_Bis._Value = value;
            }
        }

        public DateValue v_Bis { get; }
        #endregion

        #region Anzeige

        protected string anzeige;
        /// <summary>
        /// Uses the same lazy pattern as the lists: GetAnzeige runs on first read. Because null
        /// means "not computed", a null result is never cached and is computed again on each read.
        /// </summary>
        public string Anzeige {
            get {
                if (this.anzeige != null)
                {
                    return this.anzeige;
                }

                this.anzeige = GetAnzeige();

                return this.anzeige;
            }
        }

        /// <summary>
        /// Subclasses must implement these; the abstract Get methods feed the caching getters in
        /// this region.
        /// </summary>
        public abstract string ArbeitstageAktualisieren(IObjectAdministration admin);
        public abstract string AlleMitarbeiterSelektieren(IObjectAdministration admin);
        public abstract string KeineMitarbeiterSelektieren(IObjectAdministration admin);
        public abstract IList<Mitarbeiter> GetErlaubteMitarbeiter();

        public abstract string GetAnzeige();

        #endregion

        #region Arbeitstage

        protected IList<Arbeitstag> arbeitstage;
        /// <summary>
        /// Lazily filled from GetArbeitstage. Only the row actions below change the dialog
        /// collection named "Arbeitstage".
        /// </summary>
        public IList<Arbeitstag> Arbeitstage {
            get {
                return this.arbeitstage ?? (this.arbeitstage = GetArbeitstage());
            }
        }

        public abstract IList<Arbeitstag> GetArbeitstage();
        #endregion

        #region SummeSollStunden

        protected decimal? summeSollStunden;

        /// <summary>
        /// Caches the subclass result. A null sum is not cached, so GetSummeSollStunden runs again
        /// on the next read. The same applies to SummeIstStunden and Stundenkonto.
        /// </summary>
        public decimal? SummeSollStunden {
            get {
                if (this.summeSollStunden != null)
                {
                    return this.summeSollStunden;
                }

                this.summeSollStunden = GetSummeSollStunden();

                return this.summeSollStunden;
            }
        }

        public abstract decimal? GetSummeSollStunden();
        #endregion

        #region SummeIstStunden

        protected decimal? summeIstStunden;

        public decimal? SummeIstStunden {
            get {
                if (this.summeIstStunden != null)
                {
                    return this.summeIstStunden;
                }

                this.summeIstStunden = GetSummeIstStunden();

                return this.summeIstStunden;
            }
        }

        public abstract decimal? GetSummeIstStunden();
        #endregion

        #region Stundenkonto

        protected decimal? stundenkonto;

        /// <summary>
        /// Cached separately from the two sums, so after one of them changes, this value stays
        /// stale until RefreshDynamicValues clears all caches together.
        /// </summary>
        public decimal? Stundenkonto {
            get {
                if (this.stundenkonto != null)
                {
                    return this.stundenkonto;
                }

                this.stundenkonto = GetStundenkonto();

                return this.stundenkonto;
            }
        }

        public abstract decimal? GetStundenkonto();
        #endregion

        #endregion

        #region Texts
        #endregion

        #region State management
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Reports a change if the base object or any of the five stored wrappers is amended. The
        /// checks stop at the first hit. The derived caches and collections play no part, so a
        /// change only in Mitarbeiterverweise does not show up here.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }

            if (v_Owner.IsAmended())
            {
                return true;
            }

            if (v_AuchFremd.IsAmended())
            {
                return true;
            }

            if (v_AuchAusgetretene.IsAmended())
            {
                return true;
            }

            if (v_Von.IsAmended())
            {
                return true;
            }

            if (v_Bis.IsAmended())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resets the base values first, then each stored wrapper. A new stored attribute needs a
        /// matching Reinit call here and a check in IsAmended.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            this.v_Owner.Reinit();
            this.v_AuchFremd.Reinit();
            this.v_AuchAusgetretene.Reinit();
            this.v_Von.Reinit();
            this.v_Bis.Reinit();
        }

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        #endregion

        #region Arbeitstag actions
        /// <summary>
        /// Action to open a row in the collection Arbeitstage, open a sub-dialog to edit it.
        /// </summary>
        /// <param name="admin">Object administration of current dialog session.</param>
        /// <returns>Optional error message. If an error occurs the message will be displayed. Null or empty indicates success.</returns>
        public virtual string ArbeitstagAusArbeitstageÖffnen(IObjectAdministration admin)
        {
            // Each row action forwards to the dialog administration using the collection name
            // "Arbeitstage" and always returns null, so it never reports an error itself.
            admin.ActivateSelectedRow("Arbeitstage");
            return null;
        }

        /// <summary>
        /// Action to add a row in the collection Arbeitstage, open a sub-dialog to edit it. There is no return: The result is added in the collection.
        /// </summary>
        /// <param name="admin">Object administration of current dialog session.</param>
        /// <returns>Optional error message. If an error occurs the message will be displayed. Null or empty indicates success.</returns>
        public virtual string ArbeitstagInArbeitstageAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Arbeitstage", true);
            return null;
        }

        /// <summary>
        /// Action to delete an optionally selected row in the collection Arbeitstage.
        /// </summary>
        /// <param name="admin">Object administration of current dialog session.</param>
        /// <returns>Optional error message. If an error occurs the message will be displayed. Null or empty indicates success.</returns>
        public virtual string ArbeitstagAusArbeitstageLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Arbeitstage");
            return null;
        }

        /// <summary>
        /// Action to moving an optionally selected row up in the collection Arbeitstage, if possible.
        /// </summary>
        /// <param name="admin">Object administration of current dialog session.</param>
        /// <returns>Optional error message. If an error occurs the message will be displayed. Null or empty indicates success.</returns>
        public virtual string ArbeitstagAusArbeitstageNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Arbeitstage");
            return null;
        }

        /// <summary>
        /// Action to moving an optionally selected row down in the collection Arbeitstage, if possible.
        /// </summary>
        /// <param name="admin">Object administration of current dialog session.</param>
        /// <returns>Optional error message. If an error occurs the message will be displayed. Null or empty indicates success.</returns>
        public virtual string ArbeitstagAusArbeitstageNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Arbeitstage");
            return null;
        }
        #endregion

        #region CompositionObjectsCount
        /// <summary>
        /// Counts this object as 1 plus whatever each composition row reports. Example: two rows
        /// that each return 1 give 3. With no rows the sum is 0 and the result is 1.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            int count = 1;

            count += this.Mitarbeiterverweise?.Sum(x => x.GetCompositionObjectsCount()) ?? 0;
            return count;
        }
        #endregion

        #region DeepCopyFrom
        /// <summary>
        /// Replaces this object's stored values and compositions with those of source. With a null
        /// source every stored value becomes null, the existing rows are deleted and none are
        /// copied. The copy runs in quiet mode, and the finally block ends quiet mode even if a
        /// step throws.
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonArbeitstage source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom(source);

            StartQuietMode();
            try
            {
                this.Owner = source?.Owner;
                this.AuchFremd = source?.AuchFremd;
                this.AuchAusgetretene = source?.AuchAusgetretene;
                this.Von = source?.Von;
                this.Bis = source?.Bis;
                // Deletes the current rows before copying, so the target ends with only copies of
                // the source rows and not a union of both sets.
                DeleteAllMitarbeiterverweise();
                CopyMitarbeiterverweiseFrom(source?.Mitarbeiterverweise, progressObserver);
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Deletes each current composition row in the database. The cached list is not cleared
        /// here.
        /// </summary>
        public void DeleteAllMitarbeiterverweise()
        {
            if (this.Mitarbeiterverweise == null)
            {
                return;
            }
            foreach (var comp in this.Mitarbeiterverweise)
            {
                comp.DeleteInDatabase();
            }
        }

        /// <summary>
        /// Each source row becomes a new composition of this table. It is deep-copied, re-parented
        /// to this object and written at once, so the copies never share identity with the source
        /// rows. A null list copies nothing.
        /// </summary>
        public void CopyMitarbeiterverweiseFrom(IList<Mitarbeiterverweis> sourceComps, ProgressObserver progressObserver = null)
        {
            if (sourceComps == null)
            {
                return;
            }
            foreach (var sourceComp in sourceComps)
            {
                var comp = NewComposition<Mitarbeiterverweis>(DbTableName);
                comp.DeepCopyFrom(sourceComp, progressObserver);
                comp.VerwaltungVonArbeitstage = this as VerwaltungVonArbeitstage;
                comp.WriteToDatabase(true);
            }
        }
        #endregion

        #region DeepLoad

        /// <summary>
        /// Forces every stored value and each composition row to load, so the object can be used
        /// without further lazy loads. The discarded reads exist only for that side effect.
        /// </summary>
        public override void DeepLoad()
        {
            DateTime startTime = DateTime.Now;
            base.DeepLoad();

            this.StartQuietMode();
            try
            {
                _ = this.Id;
                _ = this.Loid;
                _ = this.CreatedOn;
                _ = this.UpdatedOn;
                _ = this.SortKey;
                _ = this.Owner;
                _ = this.AuchFremd;
                _ = this.AuchAusgetretene;
                _ = this.Von;
                _ = this.Bis;
                foreach (var item in Mitarbeiterverweise)
                {
                    item.DeepLoad();
                }
            }
            finally
            {
                this.StopQuietMode();
                // Logs the elapsed time since startTime under this method's name. It runs in
                // finally, so a failed load is logged too.
                var method = MethodBase.GetCurrentMethod();
                if (method != null)
                {
                    Log.LogDuration(method, startTime, this.ToString());
                }
            }
        }
        #endregion

        #region Create SQL for file based database

        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// Deleting this object also deletes each of its composition rows in the database after the
        /// base deletion runs.
        /// </summary>
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
            if (this.Mitarbeiterverweise != null)
            {
                foreach (var comp in this.Mitarbeiterverweise)
                {
                    comp.DeleteInDatabase();
                }
            }
        }
        #endregion

        #region Load values from DB

        /// <summary>
        /// Drops all cached collections and derived values so the next getter reloads or recomputes
        /// them. A new cached field needs a reset here, or it keeps showing old data.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            this.erlaubteMitarbeiter = null;
            this.mitarbeiterverweise = null;
            this.anzeige = null;
            this.arbeitstage = null;
            this.summeSollStunden = null;
            this.summeIstStunden = null;
            this.stundenkonto = null;
        }
        #endregion

        #region Save values

        /// <summary>
        /// Assigns only keys that are present. Missing keys leave the current value unchanged, so a
        /// partial dictionary updates only part of the object. Values are assigned quietly.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            if (value.ContainsKey("Owner"))
            {
                v_Owner.AssignValueQuietly(value["Owner"], "Owner");
            }

            if (value.ContainsKey("AuchFremd"))
            {
                v_AuchFremd.AssignValueQuietly(value["AuchFremd"], "AuchFremd");
            }

            if (value.ContainsKey("AuchAusgetretene"))
            {
                v_AuchAusgetretene.AssignValueQuietly(value["AuchAusgetretene"], "AuchAusgetretene");
            }

            if (value.ContainsKey("Von"))
            {
                v_Von.AssignValueQuietly(value["Von"], "Von");
            }

            if (value.ContainsKey("Bis"))
            {
                v_Bis.AssignValueQuietly(value["Bis"], "Bis");
            }
        }

        /// <summary>
        /// Adds one assignment per stored column. The names must match the parameters added in
        /// AddUpdateCommandParameters.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Owner");
            AddUpdateAssignment(assignments, "AuchFremd");
            AddUpdateAssignment(assignments, "AuchAusgetretene");
            AddUpdateAssignment(assignments, "Von");
            AddUpdateAssignment(assignments, "Bis");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // Owner is stored as the referenced user's Id taken from the wrapper, not as the
            // object.
            this.AddDbParameter(parameters, "Owner", v_Owner.Id);
            this.AddDbParameter(parameters, "AuchFremd", AuchFremd);
            this.AddDbParameter(parameters, "AuchAusgetretene", AuchAusgetretene);
            this.AddDbParameter(parameters, "Von", Von);
            this.AddDbParameter(parameters, "Bis", Bis);
        }

        /// <summary>
        /// Applies each child element of node by its name. Unknown names, such as the derived
        /// values that WriteXml emits, are ignored. Parsing throws on malformed text: bool.Parse
        /// accepts only True or False in any case, and the Guid constructors and DateTime.Parse
        /// reject bad formats.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            this.StartQuietMode();
            try
            {
                foreach (XmlNode attributeOrCompositionNode in node.ChildNodes)
                {
                    var value = attributeOrCompositionNode.InnerText;

                    // Owner refers to its user through a Loid XML attribute and not through the
                    // inner text. An element with no such attribute sets Owner to null.
                    string loid = attributeOrCompositionNode.Attributes?["Loid"]?.Value;

                    switch (attributeOrCompositionNode.Name)
                    {
                        case "Loid":
                            // Writes the object as soon as its Loid is set, so later steps in the
                            // same import find it in the database.
                            this.Loid = string.IsNullOrEmpty(value) ? (Guid?)null : new Guid(value);
                            UpdateObjectInDatabase();
                            break;

                        case "Owner":
                            Owner = string.IsNullOrEmpty(loid) ? (User)null : ObjectByLoid<User>(new Guid(loid));
                            break;

                        case "AuchFremd":
                            AuchFremd = string.IsNullOrEmpty(value) ? (bool?)null : bool.Parse(value);
                            break;

                        case "AuchAusgetretene":
                            AuchAusgetretene = string.IsNullOrEmpty(value) ? (bool?)null : bool.Parse(value);
                            break;

                        // Brings the stored rows in line with the XML list. This object is written
                        // first. Each element is found by its Loid or created new, updated,
                        // re-parented and written. Stored rows that no element matched stay in
                        // existingMitarbeiterverweise and are deleted afterwards.
                        case "Mitarbeiterverweise":
                            UpdateObjectInDatabase();
                            var existingMitarbeiterverweise = new List<Object>(this.Mitarbeiterverweise.Cast<Object>());
                            foreach (XmlNode elementNode in attributeOrCompositionNode.ChildNodes)
                            {
                                var compositionLoid = elementNode.GetChildNodeValue("Loid");
                                var asString = elementNode.GetChildNodeValue("AsString");
                                // Guid.Parse throws if the element has no Loid child or its text
                                // is not a GUID, which stops the import of the remaining elements.
                                var comp = CompositionByValue<Mitarbeiterverweis>(DbTableName, "Loid", Guid.Parse(compositionLoid));
                                comp = comp ?? NewComposition<Mitarbeiterverweis>(DbTableName);
                                existingMitarbeiterverweise.Remove(comp);
                                comp.UpdateFromXml(elementNode);
                                comp.VerwaltungVonArbeitstage = this as VerwaltungVonArbeitstage;
                                comp.UpdateObjectInDatabase();
                            }
                            foreach (var item in existingMitarbeiterverweise)
                            {
                                item.DeleteInDatabase();
                            }
                            break; // case Mitarbeiterverweise

                        case "Von":
                            // Dates use the invariant culture, so the XML text must be readable
                            // without regard to the local regional format.
                            Von = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                            break;

                        case "Bis":
                            Bis = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                    } // switch
                } // foreach
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>
        /// Writes the stored values and also the derived ones. Reading them calls the abstract Get
        /// methods and fills the caches. Only Mitarbeiterverweise goes through IncludeElement,
        /// while the other lists are passed to WriteElement.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Owner", Owner);
            writer.WriteElement("AuchFremd", AuchFremd);
            writer.WriteElement("AuchAusgetretene", AuchAusgetretene);
            writer.WriteElement("ErlaubteMitarbeiter", ErlaubteMitarbeiter?.Select(x => (Object)x)?.ToArray());
            writer.IncludeElement("Mitarbeiterverweise", Mitarbeiterverweise?.Select(x => (Object)x)?.ToArray());
            writer.WriteElement("Von", Von);
            writer.WriteElement("Bis", Bis);
            writer.WriteElement("Anzeige", Anzeige);
            writer.WriteElement("Arbeitstage", Arbeitstage?.Select(x => (Object)x)?.ToArray());
            writer.WriteElement("SummeSollStunden", SummeSollStunden);
            writer.WriteElement("SummeIstStunden", SummeIstStunden);
            writer.WriteElement("Stundenkonto", Stundenkonto);
        }
        #endregion

        #region Data transfer
        /// <summary>
        /// Flattens this object into a transfer object. References and lists are reduced to Loids.
        /// Reading the derived properties here can trigger their computation.
        /// </summary>
        public DataObjects.VerwaltungVonArbeitstage ToDataObject()
        {
            var result = new DataObjects.VerwaltungVonArbeitstage();

            result.Id = this.Id;
            result.Loid = this.Loid;
            result.CreatedOn = this.CreatedOn;
            result.UpdatedOn = this.UpdatedOn;
            result.SortKey = this.SortKey;
            result.Owner = this.Owner?.Loid;
            result.AuchFremd = this.AuchFremd;
            result.AuchAusgetretene = this.AuchAusgetretene;
            // Elements without a Loid are dropped, so the list can be shorter than
            // ErlaubteMitarbeiter. A null collection stays null.
            result.ErlaubteMitarbeiter = ErlaubteMitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid.Value)?.ToList();
            result.Mitarbeiterverweise = Mitarbeiterverweise?.Where(x => x.Loid != null).Select(x => x.Loid.Value)?.ToList();
            result.Von = this.Von;
            result.Bis = this.Bis;
            result.Anzeige = Anzeige;
            result.Arbeitstage = Arbeitstage?.Where(x => x.Loid != null).Select(x => x.Loid.Value)?.ToList();
            result.SummeSollStunden = this.SummeSollStunden;
            result.SummeIstStunden = this.SummeIstStunden;
            result.Stundenkonto = this.Stundenkonto;
            return result;
        }

        /// <summary>
        /// Copies stored values back from a transfer object. Owner is resolved by Loid. Id,
        /// SortKey, the lists and the derived values are not taken over.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonArbeitstage from)
        {
            this.Loid = from.Loid;
            this.CreatedOn = from.CreatedOn;
            this.UpdatedOn = from.UpdatedOn;

            this.Owner = ObjectByLoid<User>(from.Owner);
            this.AuchFremd = from.AuchFremd;
            this.AuchAusgetretene = from.AuchAusgetretene;
            this.Von = from.Von;
            this.Bis = from.Bis;
        }
        #endregion

        #region Implementation of abstract methods
        /// <summary>
        /// The same table name serves as the parent key for composition rows through NewComposition
        /// and ObjectsByValue.
        /// </summary>
        public override string DbTableName => "VerwaltungVonArbeitstage";

        public override string EntityName => "Verwaltung von Arbeitstage";
        #endregion

        #region Column names for SQL
        public static readonly string TableName = "VerwaltungVonArbeitstage";

        /// <summary>
        /// Column list used to build SELECT lists. It has the same ten entries, in the same order,
        /// as AllColumnNames.
        /// </summary>
        public static readonly string[] ColumnNames = new string[]
        {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "AuchFremd",
            "AuchAusgetretene",
            "Von",
            "Bis"
        };

        public static readonly string[] AllColumnNames = new string[]
        {
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "AuchFremd",
            "AuchAusgetretene",
            "Von",
            "Bis"
        };

        /// <summary>
        /// The only composition property is Mitarbeiterverweise, the one that DeepCopyFrom,
        /// DeleteCompositions and UpdateFromXml handle.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[]
        {
            "Mitarbeiterverweise"
        };

        public static readonly string IdentifyingAttributeName = "";

        /// <summary>
        /// Qualifies and brackets each column with the alias. For example, prefix "x" turns Id into
        /// x.[Id], and the parts are joined with ToCommaSeparatedString.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return ColumnNames.Select( name=> prefix+ ".[" + name + "]").ToCommaSeparatedString();
        }
        #endregion

        #region Static helpers
        public static VerwaltungVonArbeitstage NewObject()
        {
            return Object.NewObject<VerwaltungVonArbeitstage>();
        }

        /// <summary>
        /// Builds a display-key to Id map. With no attribute name it uses every object. Otherwise
        /// it uses objects whose column equals the target's Id, and that Id is null if the target
        /// is not an Object. Rows without an Id are skipped. Two rows with the same key make
        /// ToDictionary throw an ArgumentException.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            int? inverseAttributeId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;

            return (
                string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName,inverseAttributeId)
            ).Where(x => x.Id != null).ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => (int)x.Id.Value);
        }

        public static IList<VerwaltungVonArbeitstage> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<VerwaltungVonArbeitstage>(settings);
        }

        public static IList<VerwaltungVonArbeitstage> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows ordered by UpdatedOn, then Id. Because additionalConditions
            // follows "1=1" directly, it must begin with a connector such as "and";
            // additionalJoins is inserted after the table alias x.
            return ObjectsUsingSql($@"select top 10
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

        public static VerwaltungVonArbeitstage ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<VerwaltungVonArbeitstage>(id, settings);
        }

        public static VerwaltungVonArbeitstage ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<VerwaltungVonArbeitstage>(loid, settings);
        }

        public static VerwaltungVonArbeitstage OwnObject()
        {
            return OwnObject<VerwaltungVonArbeitstage>();
        }

        public static IList<VerwaltungVonArbeitstage> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<VerwaltungVonArbeitstage>(columnName, value);
        }

        public static IList<VerwaltungVonArbeitstage> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<VerwaltungVonArbeitstage>(columnName, value);
        }

        public static IList<VerwaltungVonArbeitstage> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<VerwaltungVonArbeitstage>(columnName, value);
        }

        public static IList<VerwaltungVonArbeitstage> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<VerwaltungVonArbeitstage>(columnName, value);
        }

        public static IList<VerwaltungVonArbeitstage> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<VerwaltungVonArbeitstage>(columnName, value);
        }

        public static IList<VerwaltungVonArbeitstage> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<VerwaltungVonArbeitstage>(columnName, value);
        }

        public static IList<VerwaltungVonArbeitstage> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<VerwaltungVonArbeitstage>(sql, settings);
        }

        /// <summary>
        /// A non-string value turns into null through the as cast before the LIKE condition is
        /// built.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            var condition = new LikeCondition(columnName, value as string);

            return BuildSelectStatement(typeof(VerwaltungVonArbeitstage), condition);
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            var condition = new EqualCondition(new EqualColumn(columnName), value);
            return BuildSelectStatement(typeof(VerwaltungVonArbeitstage), condition);
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(VerwaltungVonArbeitstage), condition, (OrderByColumn)null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonArbeitstage), condition, orderByColumns, (string)null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // Wraps a single order column in a one-element array, and a null order becomes null
            // rather than an empty array.
            return BuildSelectStatement(typeof(VerwaltungVonArbeitstage), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonArbeitstage), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(VerwaltungVonArbeitstage), condition, orderByColumns, tableNameInSql);
        }
        #endregion
    }
}
