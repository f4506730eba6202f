/*
 * Holds the stored fields of one time-entry record: who and what the entry is for, its start and
 * end as date, time and instant, its duration in several forms, billing flags and euro amounts.
 * Each field is kept in a typed value wrapper created in the constructor under a fixed attribute
 * name. That same name is the database column, the key in the persistent-value dictionary, the
 * update assignment, the command parameter and the XML element name. The record moves between the
 * database, XML and a flat data object through matching per-field methods. Four derived values
 * (candidate lists and an effective rate) are computed by the concrete subclass, cached here, and
 * dropped again by RefreshDynamicValues.
 */
using de.ixvivia.Charis.Objects.VariableAttributes;
using de.ixvivia.Charis.Objects.Values;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using de.ixvivia.Charis.Objects.Abstract.XmlExport;
using de.ixvivia.Charis.Objects.Values.ValueMatrix;
using System.Globalization;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using Conf = de.ixvivia.Charis.Conf;

namespace de.ixvivia.Panda.Objects.Objects
{ 
	/// <summary>
	/// Abstract base that a concrete Zeiterfassungseintrag subclass completes by implementing the
	/// four Get… methods for derived values; the static helpers below always work on that subclass
	/// type, not on this base.
	/// </summary>
	public abstract class ZeiterfassungseintragBase : de.ixvivia.Charis.Objects.Abstract.Object
	{
		#region Dynamic value variables
		/// <summary>
		/// Cache behind MöglicherMitarbeiter; null means the list has not been computed yet, or
		/// must be recomputed after RefreshDynamicValues.
		/// </summary>
		protected IList<Mitarbeiter> möglicherMitarbeiter;
		protected IList<Aktivität> möglicheAktivitäten;
		protected IList<Tätigkeit> möglicheTätigkeiten;
		/// <summary>
		/// Cache behind EffektiverStundensatzInEUR; because a computed null cannot be told apart
		/// from "not computed", a null rate is recomputed on every read.
		/// </summary>
		protected decimal? effektiverStundensatzInEUR;
		#endregion
		#region Dynamic value methods
		/// <summary>
		/// Supplies the candidate lists and the effective rate; called lazily by the accessors
		/// further down, never by the constructor, so implementations may rely on the object's own
		/// values already being set.
		/// </summary>
		public abstract IList<Mitarbeiter> GetMöglicherMitarbeiter();
		public abstract IList<Aktivität> GetMöglicheAktivitäten();
		public abstract IList<Tätigkeit> GetMöglicheTätigkeiten();
		public abstract decimal? GetEffektiverStundensatzInEUR();
		#endregion
        #region Database table name
        /// <summary>
        /// Points the base persistence code at the static TableName, so instance and static SQL
        /// helpers use the same table.
        /// </summary>
        public override string DbTableName => TableName;
        #endregion
        #region Composition object(s) management
        /// <summary>
        /// Creates a new, empty object of the matching type for the three candidate-list
        /// attributes, e.g. "MöglicheAktivitäten" yields a new Aktivität; any other name, including
        /// the single references such as "Aktivität", returns null.
        /// </summary>
        public override de.ixvivia.Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
        {
            switch(attributeName)
            {
                    case "MöglicherMitarbeiter": return NewObject<Mitarbeiter>();
    case "MöglicheAktivitäten": return NewObject<Aktivität>();
    case "MöglicheTätigkeiten": return NewObject<Tätigkeit>();
    default: return null;
            }
        }

        /// <summary>
        /// Returns a fixed count of 1, independent of the object's state or of
        /// CompositionPropertyNames.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            return 1;
        }

        /// <summary>
        /// Copies every stored field from source after base.DeepCopyFrom has copied the base state;
        /// derived caches are not copied and stay as they were. A null source sets all fields here
        /// to null, since every right-hand side uses ?. and yields null.
        /// </summary>
        public virtual void DeepCopyFrom(Zeiterfassungseintrag source, de.ixvivia.Charis.Tools.ProgressObserver progressObserver = null)
        {
            // Reports progress before any copying, so the observer's count also rises for a copy
            // that later fails.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            base.DeepCopyFrom(source);
            StartQuietMode();
            // Quiet mode covers only the field assignments; the finally block ends it even when a
            // setter throws, so the object never stays in quiet mode.
            try
            {
                        // Reference setters skip the assignment when the value already equals the
                        // current one, so copying an identical reference leaves that wrapper
                        // untouched.
                        Mitarbeiter = source?.Mitarbeiter;
        Organisation = source?.Organisation;
        Aktivität = source?.Aktivität;
        Tätigkeit = source?.Tätigkeit;
        Tätigkeitsdetails = source?.Tätigkeitsdetails;
        BeginnDatum = source?.BeginnDatum;
        BeginnUhrzeit = source?.BeginnUhrzeit;
        EndeDatum = source?.EndeDatum;
        EndeUhrzeit = source?.EndeUhrzeit;
        Beginn = source?.Beginn;
        Ende = source?.Ende;
        DauerInStunden = source?.DauerInStunden;
        DauerAsString = source?.DauerAsString;
        DauerInMinuten = source?.DauerInMinuten;
        Leistungsnachweis = source?.Leistungsnachweis;
        Fakturierbar = source?.Fakturierbar;
        Hintergrundfarbe = source?.Hintergrundfarbe;
        Vordergrundfarbe = source?.Vordergrundfarbe;
        ClockodoId = source?.ClockodoId;
        ClockodoLetzteänderungutc = source?.ClockodoLetzteänderungutc;
        AbweichenderStundensatzInEUR = source?.AbweichenderStundensatzInEUR;
        WertInEUR = source?.WertInEUR;
            }
            finally
            {
                StopQuietMode();
            }            
        }
        #endregion
        #region Deep values loading
        /// <summary>
        /// Touches every property once, base fields included, and logs how long the whole pass
        /// took; the read values are not kept.
        /// </summary>
        public override void DeepLoad()
        {
            // Taken before base.DeepLoad so the logged duration includes the base class's share of
            // the work.
            var starttime = DateTime.Now;
            base.DeepLoad();
            StartQuietMode();
            try
            {
                        // Each local only forces the property getter, and thereby the value
                        // wrapper's _Value, to run while quiet mode is on; the locals shadow the
                        // property names and are discarded at the end of the block.
                        var Id = this.Id;
        var Loid = this.Loid;
        var CreatedOn = this.CreatedOn;
        var UpdatedOn = this.UpdatedOn;
        var SortKey = this.SortKey;
        var Mitarbeiter = this.Mitarbeiter;
        var Organisation = this.Organisation;
        var Aktivität = this.Aktivität;
        var Tätigkeit = this.Tätigkeit;
        var Tätigkeitsdetails = this.Tätigkeitsdetails;
        var BeginnDatum = this.BeginnDatum;
        var BeginnUhrzeit = this.BeginnUhrzeit;
        var EndeDatum = this.EndeDatum;
        var EndeUhrzeit = this.EndeUhrzeit;
        var Beginn = this.Beginn;
        var Ende = this.Ende;
        var DauerInStunden = this.DauerInStunden;
        var DauerAsString = this.DauerAsString;
        var DauerInMinuten = this.DauerInMinuten;
        var Leistungsnachweis = this.Leistungsnachweis;
        var Fakturierbar = this.Fakturierbar;
        var Hintergrundfarbe = this.Hintergrundfarbe;
        var Vordergrundfarbe = this.Vordergrundfarbe;
        var ClockodoId = this.ClockodoId;
        var ClockodoLetzteänderungutc = this.ClockodoLetzteänderungutc;
        var AbweichenderStundensatzInEUR = this.AbweichenderStundensatzInEUR;
        var WertInEUR = this.WertInEUR;
            }
            finally
            {
                StopQuietMode();
                // The timing is logged in finally, so a failing load is still logged; the null
                // check only skips logging when no method info is available.
                var method = System.Reflection.MethodBase.GetCurrentMethod();
                if (method != null)
                {
                    Conf.Tracing.Log.LogDuration(method, starttime, ToString());
                }
            }
        }
        #endregion
        #region ValueMatrixCollection methods
        #endregion
        /// <summary>
        /// Creates one wrapper per stored field. The string passed to each must equal the column
        /// name in ColumnNames and the keys used in UpdateObjectFromPersistentValues,
        /// AddUpdateAssignments, AddUpdateCommandParameters and UpdateFromXml; a new field needs
        /// entries in all of them, plus IsAmended and ReinitValues.
        /// </summary>
        protected ZeiterfassungseintragBase()
        {
                // The five reference fields are stored by id and created with
                // allowsInverseAssignment: false, so assigning them is not set up to update
                // anything on the referenced object.
                v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", allowsInverseAssignment: false);
        v_Organisation = new ReferenceByIdValue<Organisation>(this, "Organisation", allowsInverseAssignment: false);
        v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität", allowsInverseAssignment: false);
        v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this, "Tätigkeit", allowsInverseAssignment: false);
        v_Tätigkeitsdetails = new StringValue(this, "Tätigkeitsdetails");
        v_BeginnDatum = new DateValue(this, "BeginnDatum");
        v_BeginnUhrzeit = new TimeValue(this, "BeginnUhrzeit");
        v_EndeDatum = new DateValue(this, "EndeDatum");
        v_EndeUhrzeit = new TimeValue(this, "EndeUhrzeit");
        v_Beginn = new InstantValue(this, "Beginn");
        v_Ende = new InstantValue(this, "Ende");
        v_DauerInStunden = new RealValue(this, "DauerInStunden");
        v_DauerAsString = new StringValue(this, "DauerAsString");
        v_DauerInMinuten = new RealValue(this, "DauerInMinuten");
        v_Leistungsnachweis = new ReferenceByIdValue<Leistungsnachweis>(this, "Leistungsnachweis", allowsInverseAssignment: false);
        v_Fakturierbar = new BooleanValue(this, "Fakturierbar");
        v_Hintergrundfarbe = new StringValue(this, "Hintergrundfarbe");
        v_Vordergrundfarbe = new StringValue(this, "Vordergrundfarbe");
        v_ClockodoId = new IntegerValue(this, "ClockodoId");
        v_ClockodoLetzteänderungutc = new InstantValue(this, "ClockodoLetzteänderungutc");
        v_AbweichenderStundensatzInEUR = new RealValue(this, "AbweichenderStundensatzInEUR");
        v_WertInEUR = new RealValue(this, "WertInEUR");
        }

        #region Accessors for dynamic value getter
        /// <summary>
        /// Lazy accessors: the first read calls the abstract Get… method and stores the result. If
        /// that method returns null, nothing is cached and the next read calls it again.
        /// </summary>
        public IList<Mitarbeiter> MöglicherMitarbeiter
        {
            get { return möglicherMitarbeiter ?? (möglicherMitarbeiter = GetMöglicherMitarbeiter()); }
        }
        public IList<Aktivität> MöglicheAktivitäten
        {
            get { return möglicheAktivitäten ?? (möglicheAktivitäten = GetMöglicheAktivitäten()); }
        }
        public IList<Tätigkeit> MöglicheTätigkeiten
        {
            get { return möglicheTätigkeiten ?? (möglicheTätigkeiten = GetMöglicheTätigkeiten()); }
        }
        /// <summary>
        /// Caches only a rate that has a value; e.g. a computed 85.00 is returned from the cache on
        /// later reads, while a computed null calls GetEffektiverStundensatzInEUR on every read
        /// until RefreshDynamicValues or a non-null result.
        /// </summary>
        public decimal? EffektiverStundensatzInEUR
        {
            get
            {
                if (effektiverStundensatzInEUR.HasValue)
                {
                    return effektiverStundensatzInEUR;
                }
                effektiverStundensatzInEUR = GetEffektiverStundensatzInEUR();
                return effektiverStundensatzInEUR;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Reference properties compare with object.Equals before writing, so assigning the same
        /// object does not write to the wrapper; the scalar properties below write unconditionally.
        /// </summary>
        public Mitarbeiter Mitarbeiter { 
            get { return v_Mitarbeiter._Value; }
            set 
            {
                if (!object.Equals(v_Mitarbeiter._Value, value))
                {
                    v_Mitarbeiter._Value = value;
                }
            }
        }
        /// <summary>
        /// The wrapper itself is exposed so persistence code can read its Id (see
        /// AddUpdateCommandParameters) instead of the referenced object.
        /// </summary>
        public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }
        public Organisation Organisation { 
            get { return v_Organisation._Value; }
            set 
            {
                if (!object.Equals(v_Organisation._Value, value))
                {
                    v_Organisation._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Organisation> v_Organisation { get; }
        public Aktivität Aktivität { 
            get { return v_Aktivität._Value; }
            set 
            {
                if (!object.Equals(v_Aktivität._Value, value))
                {
                    v_Aktivität._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Aktivität> v_Aktivität { get; }
        public Tätigkeit Tätigkeit { 
            get { return v_Tätigkeit._Value; }
            set 
            {
                if (!object.Equals(v_Tätigkeit._Value, value))
                {
                    v_Tätigkeit._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }
        public string Tätigkeitsdetails { 
            get { return v_Tätigkeitsdetails._Value; }
            set { v_Tätigkeitsdetails._Value = value; }
        }
        public StringValue v_Tätigkeitsdetails { get; }
        /// <summary>
        /// Date and time of day are stored separately from the combined Beginn/Ende instants;
        /// nothing in this class keeps the two forms consistent.
        /// </summary>
        public DateTime? BeginnDatum { 
            get { return v_BeginnDatum._Value; }
            set { v_BeginnDatum._Value = value; }
        }
        public DateValue v_BeginnDatum { get; }
        public TimeSpan? BeginnUhrzeit { 
            get { return v_BeginnUhrzeit._Value; }
            set { v_BeginnUhrzeit._Value = value; }
        }
        public TimeValue v_BeginnUhrzeit { get; }
        public DateTime? EndeDatum { 
            get { return v_EndeDatum._Value; }
            set { v_EndeDatum._Value = value; }
        }
        public DateValue v_EndeDatum { get; }
        public TimeSpan? EndeUhrzeit { 
            get { return v_EndeUhrzeit._Value; }
            set { v_EndeUhrzeit._Value = value; }
        }
        public TimeValue v_EndeUhrzeit { get; }
        public DateTime? Beginn { 
            get { return v_Beginn._Value; }
            set { v_Beginn._Value = value; }
        }
        public InstantValue v_Beginn { get; }
        public DateTime? Ende { 
            get { return v_Ende._Value; }
            set { v_Ende._Value = value; }
        }
        public InstantValue v_Ende { get; }
        /// <summary>
        /// Duration is held as three independent values (hours, minutes, text); each is set on its
        /// own and none is derived from another here.
        /// </summary>
        public decimal? DauerInStunden { 
            get { return v_DauerInStunden._Value; }
            set { v_DauerInStunden._Value = value; }
        }
        public RealValue v_DauerInStunden { get; }
        public string DauerAsString { 
            get { return v_DauerAsString._Value; }
            set { v_DauerAsString._Value = value; }
        }
        public StringValue v_DauerAsString { get; }
        public decimal? DauerInMinuten { 
            get { return v_DauerInMinuten._Value; }
            set { v_DauerInMinuten._Value = value; }
        }
        public RealValue v_DauerInMinuten { get; }
        public Leistungsnachweis Leistungsnachweis { 
            get { return v_Leistungsnachweis._Value; }
            set 
            {
                if (!object.Equals(v_Leistungsnachweis._Value, value))
                {
                    v_Leistungsnachweis._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Leistungsnachweis> v_Leistungsnachweis { get; }
        public bool? Fakturierbar { 
            get { return v_Fakturierbar._Value; }
            set { v_Fakturierbar._Value = value; }
        }
        public BooleanValue v_Fakturierbar { get; }
        public string Hintergrundfarbe { 
            get { return v_Hintergrundfarbe._Value; }
            set { v_Hintergrundfarbe._Value = value; }
        }
        public StringValue v_Hintergrundfarbe { get; }
        public string Vordergrundfarbe { 
            get { return v_Vordergrundfarbe._Value; }
            set { v_Vordergrundfarbe._Value = value; }
        }
        public StringValue v_Vordergrundfarbe { get; }
        public int? ClockodoId { 
            get { return v_ClockodoId._Value; }
            set { v_ClockodoId._Value = value; }
        }
        public IntegerValue v_ClockodoId { get; }
        public DateTime? ClockodoLetzteänderungutc { 
            get { return v_ClockodoLetzteänderungutc._Value; }
            set { v_ClockodoLetzteänderungutc._Value = value; }
        }
        public InstantValue v_ClockodoLetzteänderungutc { get; }
        public decimal? AbweichenderStundensatzInEUR { 
            get { return v_AbweichenderStundensatzInEUR._Value; }
            set { v_AbweichenderStundensatzInEUR._Value = value; }
        }
        public RealValue v_AbweichenderStundensatzInEUR { get; }
        public decimal? WertInEUR { 
            get { return v_WertInEUR._Value; }
            set { v_WertInEUR._Value = value; }
        }
        public RealValue v_WertInEUR { get; }
        #endregion
        #region OnAmended / IsAmended methods
        /// <summary>
        /// Only forwards to the base class; this type adds no own reaction to an amendment.
        /// </summary>
        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// True as soon as the base state or any one wrapper reports a change; checks stop at the
        /// first amended value, so later wrappers are not queried in that case.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) return true;
            if (v_Mitarbeiter.IsAmended()) return true;
        if (v_Organisation.IsAmended()) return true;
        if (v_Aktivität.IsAmended()) return true;
        if (v_Tätigkeit.IsAmended()) return true;
        if (v_Tätigkeitsdetails.IsAmended()) return true;
        if (v_BeginnDatum.IsAmended()) return true;
        if (v_BeginnUhrzeit.IsAmended()) return true;
        if (v_EndeDatum.IsAmended()) return true;
        if (v_EndeUhrzeit.IsAmended()) return true;
        if (v_Beginn.IsAmended()) return true;
        if (v_Ende.IsAmended()) return true;
        if (v_DauerInStunden.IsAmended()) return true;
        if (v_DauerAsString.IsAmended()) return true;
        if (v_DauerInMinuten.IsAmended()) return true;
        if (v_Leistungsnachweis.IsAmended()) return true;
        if (v_Fakturierbar.IsAmended()) return true;
        if (v_Hintergrundfarbe.IsAmended()) return true;
        if (v_Vordergrundfarbe.IsAmended()) return true;
        if (v_ClockodoId.IsAmended()) return true;
        if (v_ClockodoLetzteänderungutc.IsAmended()) return true;
        if (v_AbweichenderStundensatzInEUR.IsAmended()) return true;
        if (v_WertInEUR.IsAmended()) return true;
            return false;
        }
        #endregion
        #region Reinitialize values methods
        /// <summary>
        /// Resets the base values first, then every wrapper; the derived caches are not cleared
        /// here, only by RefreshDynamicValues.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Mitarbeiter.Reinit();
                    v_Organisation.Reinit();
                    v_Aktivität.Reinit();
                    v_Tätigkeit.Reinit();
                    v_Tätigkeitsdetails.Reinit();
                    v_BeginnDatum.Reinit();
                    v_BeginnUhrzeit.Reinit();
                    v_EndeDatum.Reinit();
                    v_EndeUhrzeit.Reinit();
                    v_Beginn.Reinit();
                    v_Ende.Reinit();
                    v_DauerInStunden.Reinit();
                    v_DauerAsString.Reinit();
                    v_DauerInMinuten.Reinit();
                    v_Leistungsnachweis.Reinit();
                    v_Fakturierbar.Reinit();
                    v_Hintergrundfarbe.Reinit();
                    v_Vordergrundfarbe.Reinit();
                    v_ClockodoId.Reinit();
                    v_ClockodoLetzteänderungutc.Reinit();
                    v_AbweichenderStundensatzInEUR.Reinit();
                    v_WertInEUR.Reinit();
        }
        #endregion
        #region ResetTransientValues methods
        /// <summary>
        /// Only forwards to the base class; none of this type's values are treated as transient.
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }
        #endregion
        /// <summary>
        /// Forwards to the base class; this type has no single-value compositions of its own to
        /// write or delete.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }
        #region Refresh dynamic values methods
        /// <summary>
        /// Drops all four caches so the next read of each derived accessor calls its Get… method
        /// again; the base refresh runs first.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            möglicherMitarbeiter = null;
            möglicheAktivitäten = null;
            möglicheTätigkeiten = null;
            effektiverStundensatzInEUR = null;
        }
        #endregion
        #region UpdateObjectFromPersistentValues method
        /// <summary>
        /// Loads values coming from storage. Only keys present in the dictionary are applied, so a
        /// missing key leaves that field unchanged rather than clearing it; AssignValueQuietly
        /// receives the raw stored object and the attribute name.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            if (value.ContainsKey("Mitarbeiter")) v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
            if (value.ContainsKey("Organisation")) v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
            if (value.ContainsKey("Aktivität")) v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
            if (value.ContainsKey("Tätigkeit")) v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], "Tätigkeit");
            if (value.ContainsKey("Tätigkeitsdetails")) v_Tätigkeitsdetails.AssignValueQuietly(value["Tätigkeitsdetails"], "Tätigkeitsdetails");
            if (value.ContainsKey("BeginnDatum")) v_BeginnDatum.AssignValueQuietly(value["BeginnDatum"], "BeginnDatum");
            if (value.ContainsKey("BeginnUhrzeit")) v_BeginnUhrzeit.AssignValueQuietly(value["BeginnUhrzeit"], "BeginnUhrzeit");
            if (value.ContainsKey("EndeDatum")) v_EndeDatum.AssignValueQuietly(value["EndeDatum"], "EndeDatum");
            if (value.ContainsKey("EndeUhrzeit")) v_EndeUhrzeit.AssignValueQuietly(value["EndeUhrzeit"], "EndeUhrzeit");
            if (value.ContainsKey("Beginn")) v_Beginn.AssignValueQuietly(value["Beginn"], "Beginn");
            if (value.ContainsKey("Ende")) v_Ende.AssignValueQuietly(value["Ende"], "Ende");
            if (value.ContainsKey("DauerInStunden")) v_DauerInStunden.AssignValueQuietly(value["DauerInStunden"], "DauerInStunden");
            if (value.ContainsKey("DauerAsString")) v_DauerAsString.AssignValueQuietly(value["DauerAsString"], "DauerAsString");
            if (value.ContainsKey("DauerInMinuten")) v_DauerInMinuten.AssignValueQuietly(value["DauerInMinuten"], "DauerInMinuten");
            if (value.ContainsKey("Leistungsnachweis")) v_Leistungsnachweis.AssignValueQuietly(value["Leistungsnachweis"], "Leistungsnachweis");
            if (value.ContainsKey("Fakturierbar")) v_Fakturierbar.AssignValueQuietly(value["Fakturierbar"], "Fakturierbar");
            if (value.ContainsKey("Hintergrundfarbe")) v_Hintergrundfarbe.AssignValueQuietly(value["Hintergrundfarbe"], "Hintergrundfarbe");
            if (value.ContainsKey("Vordergrundfarbe")) v_Vordergrundfarbe.AssignValueQuietly(value["Vordergrundfarbe"], "Vordergrundfarbe");
            if (value.ContainsKey("ClockodoId")) v_ClockodoId.AssignValueQuietly(value["ClockodoId"], "ClockodoId");
            if (value.ContainsKey("ClockodoLetzteänderungutc")) v_ClockodoLetzteänderungutc.AssignValueQuietly(value["ClockodoLetzteänderungutc"], "ClockodoLetzteänderungutc");
            if (value.ContainsKey("AbweichenderStundensatzInEUR")) v_AbweichenderStundensatzInEUR.AssignValueQuietly(value["AbweichenderStundensatzInEUR"], "AbweichenderStundensatzInEUR");
            if (value.ContainsKey("WertInEUR")) v_WertInEUR.AssignValueQuietly(value["WertInEUR"], "WertInEUR");
        }
        #endregion
        #region AddUpdateAssignments method
        /// <summary>
        /// Adds one update assignment per stored field after the base ones; the names here must
        /// match the parameter names added in AddUpdateCommandParameters.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Mitarbeiter");
            AddUpdateAssignment(assignments, "Organisation");
            AddUpdateAssignment(assignments, "Aktivität");
            AddUpdateAssignment(assignments, "Tätigkeit");
            AddUpdateAssignment(assignments, "Tätigkeitsdetails");
            AddUpdateAssignment(assignments, "BeginnDatum");
            AddUpdateAssignment(assignments, "BeginnUhrzeit");
            AddUpdateAssignment(assignments, "EndeDatum");
            AddUpdateAssignment(assignments, "EndeUhrzeit");
            AddUpdateAssignment(assignments, "Beginn");
            AddUpdateAssignment(assignments, "Ende");
            AddUpdateAssignment(assignments, "DauerInStunden");
            AddUpdateAssignment(assignments, "DauerAsString");
            AddUpdateAssignment(assignments, "DauerInMinuten");
            AddUpdateAssignment(assignments, "Leistungsnachweis");
            AddUpdateAssignment(assignments, "Fakturierbar");
            AddUpdateAssignment(assignments, "Hintergrundfarbe");
            AddUpdateAssignment(assignments, "Vordergrundfarbe");
            AddUpdateAssignment(assignments, "ClockodoId");
            AddUpdateAssignment(assignments, "ClockodoLetzteänderungutc");
            AddUpdateAssignment(assignments, "AbweichenderStundensatzInEUR");
            AddUpdateAssignment(assignments, "WertInEUR");
        }
        #endregion
        #region AddUpdateCommandParameters method
        /// <summary>
        /// Supplies the values for the update statement. References are passed as the wrapper's Id,
        /// not as objects, so an unset reference is sent as the wrapper's Id for no value; plain
        /// fields are passed as their current property values.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
            AddDbParameter(parameters, "Organisation", v_Organisation.Id);
            AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
            AddDbParameter(parameters, "Tätigkeit", v_Tätigkeit.Id);
            AddDbParameter(parameters, "Tätigkeitsdetails", Tätigkeitsdetails);
            AddDbParameter(parameters, "BeginnDatum", BeginnDatum);
            AddDbParameter(parameters, "BeginnUhrzeit", BeginnUhrzeit);
            AddDbParameter(parameters, "EndeDatum", EndeDatum);
            AddDbParameter(parameters, "EndeUhrzeit", EndeUhrzeit);
            AddDbParameter(parameters, "Beginn", Beginn);
            AddDbParameter(parameters, "Ende", Ende);
            AddDbParameter(parameters, "DauerInStunden", DauerInStunden);
            AddDbParameter(parameters, "DauerAsString", DauerAsString);
            AddDbParameter(parameters, "DauerInMinuten", DauerInMinuten);
            AddDbParameter(parameters, "Leistungsnachweis", v_Leistungsnachweis.Id);
            AddDbParameter(parameters, "Fakturierbar", Fakturierbar);
            AddDbParameter(parameters, "Hintergrundfarbe", Hintergrundfarbe);
            AddDbParameter(parameters, "Vordergrundfarbe", Vordergrundfarbe);
            AddDbParameter(parameters, "ClockodoId", ClockodoId);
            AddDbParameter(parameters, "ClockodoLetzteänderungutc", ClockodoLetzteänderungutc);
            AddDbParameter(parameters, "AbweichenderStundensatzInEUR", AbweichenderStundensatzInEUR);
            AddDbParameter(parameters, "WertInEUR", WertInEUR);
        }

        #endregion
        #region XML Serialize methods
        /// <summary>
        /// Applies child elements from an XML node by name; unknown names, including the derived
        /// elements that WriteXml emits such as "EffektiverStundensatzInEUR", fall through the
        /// switch and are ignored. Quiet mode starts after base.UpdateFromXml and is ended in
        /// finally.
        /// </summary>
        public override void UpdateFromXml(System.Xml.XmlNode node)
        {
            base.UpdateFromXml(node);            
            StartQuietMode();
            try
            {
                foreach (System.Xml.XmlNode childNode in node.ChildNodes)
                {
                    var innerText = childNode.InnerText;
                    // The Loid attribute is read for every child, but only the reference cases use
                    // it; a child without attributes yields null here.
                    string loidAttribute = childNode.Attributes?["Loid"]?.Value;
                    switch (childNode.Name)
                    {
                        // Sets Loid and immediately calls UpdateObjectInDatabase, before the
                        // remaining child elements are handled, so elements that follow Loid in
                        // the document are applied after that call.
                        case "Loid":
                            Loid = string.IsNullOrEmpty(innerText) ? null : new Guid(innerText);
                            UpdateObjectInDatabase();
                            break;
            case "Mitarbeiter":
            {
                // Resolves the reference by the Loid attribute first and falls back to the
                // "Anzeige" column matched against the element text. Without a Loid attribute the
                // field becomes null even if text is present; a malformed attribute makes
                // Guid.Parse throw a FormatException.
                Mitarbeiter = string.IsNullOrEmpty(loidAttribute)
                    ? null
                    : ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(loidAttribute)) ??
                      ObjectByValue<Mitarbeiter>("Anzeige", innerText);
                break;
            }
            case "Organisation":
            {
                Organisation = string.IsNullOrEmpty(loidAttribute)
                    ? null
                    : ObjectByValue<Organisation>("Loid", Guid.Parse(loidAttribute)) ??
                      ObjectByValue<Organisation>("Anzeige", innerText);
                break;
            }
            case "Aktivität":
            {
                // Looks only among MöglicheAktivitäten (computing that list on first use), first
                // by Loid, then by Bezeichnung equal to the element text; an activity outside the
                // candidate list resolves to null.
                Aktivität = string.IsNullOrEmpty(loidAttribute)
                    ? null
                    : MöglicheAktivitäten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ??
                      MöglicheAktivitäten?.FirstOrDefault(x => Equals(x.Bezeichnung, innerText));
                break;
            }
            case "Tätigkeit":
            {
                // Same two-step lookup as for Aktivität, restricted to MöglicheTätigkeiten.
                Tätigkeit = string.IsNullOrEmpty(loidAttribute)
                    ? null
                    : MöglicheTätigkeiten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ??
                      MöglicheTätigkeiten?.FirstOrDefault(x => Equals(x.Bezeichnung, innerText));
                break;
            }
            case "Tätigkeitsdetails":
            {
                // Text fields take the element text as is, so an empty element gives an empty
                // string, not null.
                Tätigkeitsdetails = innerText;
                break;
            }
            case "BeginnDatum":
            {
                // Empty text gives null; otherwise the invariant culture is used, so e.g.
                // "2024-03-01" parses regardless of the machine's locale settings.
                BeginnDatum = string.IsNullOrEmpty(innerText)
                    ? null
                    : DateTime.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "BeginnUhrzeit":
            {
                BeginnUhrzeit = string.IsNullOrEmpty(innerText)
                    ? null
                    : TimeSpan.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "EndeDatum":
            {
                EndeDatum = string.IsNullOrEmpty(innerText)
                    ? null
                    : DateTime.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "EndeUhrzeit":
            {
                EndeUhrzeit = string.IsNullOrEmpty(innerText)
                    ? null
                    : TimeSpan.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "Beginn":
            {
                Beginn = string.IsNullOrEmpty(innerText)
                    ? null
                    : DateTime.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "Ende":
            {
                Ende = string.IsNullOrEmpty(innerText)
                    ? null
                    : DateTime.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "DauerInStunden":
            {
                // Invariant culture uses "." as decimal point: "1.5" gives 1.5. Because commas are
                // read as group separators, "1,5" gives 15, not 1.5.
                DauerInStunden = string.IsNullOrEmpty(innerText)
                    ? null
                    : (decimal?)decimal.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "DauerAsString":
            {
                DauerAsString = innerText;
                break;
            }
            case "DauerInMinuten":
            {
                DauerInMinuten = string.IsNullOrEmpty(innerText)
                    ? null
                    : (decimal?)decimal.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "Leistungsnachweis":
            {
                // Resolved only by the Loid attribute, with no fallback on the element text.
                Leistungsnachweis = string.IsNullOrEmpty(loidAttribute)
                    ? null
                    : ObjectByValue<Leistungsnachweis>("Loid", Guid.Parse(loidAttribute));
                break;
            }
            case "Fakturierbar":
            {
                // bool.Parse accepts "true"/"false" in any letter case; any other non-empty text
                // throws a FormatException.
                Fakturierbar = string.IsNullOrEmpty(innerText)
                    ? null
                    : (bool?)bool.Parse(innerText);
                break;
            }
            case "Hintergrundfarbe":
            {
                Hintergrundfarbe = innerText;
                break;
            }
            case "Vordergrundfarbe":
            {
                Vordergrundfarbe = innerText;
                break;
            }
            case "ClockodoId":
            {
                // int.Parse with the invariant culture; text beyond the int range throws an
                // OverflowException.
                ClockodoId = string.IsNullOrEmpty(innerText)
                    ? null
                    : (int?)int.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "ClockodoLetzteänderungutc":
            {
                ClockodoLetzteänderungutc = string.IsNullOrEmpty(innerText)
                    ? null
                    : DateTime.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "AbweichenderStundensatzInEUR":
            {
                AbweichenderStundensatzInEUR = string.IsNullOrEmpty(innerText)
                    ? null
                    : (decimal?)decimal.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
            case "WertInEUR":
            {
                WertInEUR = string.IsNullOrEmpty(innerText)
                    ? null
                    : (decimal?)decimal.Parse(innerText, CultureInfo.InvariantCulture);
                break;
            }
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }            
        }

        /// <summary>
        /// Writes the base elements, then each field in a fixed order, including the three
        /// candidate lists and EffektiverStundensatzInEUR, which are computed on demand if not yet
        /// cached; UpdateFromXml reads none of these four back.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            // Select(x => x) followed by ToArray turns the list into an array for WriteElement; a
            // null list passes null.
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"MöglicherMitarbeiter", MöglicherMitarbeiter?.Select(x => (x)).ToArray());
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Mitarbeiter", Mitarbeiter);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Organisation", Organisation);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"MöglicheAktivitäten", MöglicheAktivitäten?.Select(x => (x)).ToArray());
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Aktivität", Aktivität);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"MöglicheTätigkeiten", MöglicheTätigkeiten?.Select(x => (x)).ToArray());
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Tätigkeit", Tätigkeit);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Tätigkeitsdetails", Tätigkeitsdetails);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"BeginnDatum", BeginnDatum);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"BeginnUhrzeit", BeginnUhrzeit);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"EndeDatum", EndeDatum);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"EndeUhrzeit", EndeUhrzeit);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Beginn", Beginn);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Ende", Ende);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"DauerInStunden", DauerInStunden);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"DauerAsString", DauerAsString);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"DauerInMinuten", DauerInMinuten);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Leistungsnachweis", Leistungsnachweis);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Fakturierbar", Fakturierbar);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Hintergrundfarbe", Hintergrundfarbe);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"Vordergrundfarbe", Vordergrundfarbe);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"ClockodoId", ClockodoId);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"ClockodoLetzteänderungutc", ClockodoLetzteänderungutc);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"AbweichenderStundensatzInEUR", AbweichenderStundensatzInEUR);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"EffektiverStundensatzInEUR", EffektiverStundensatzInEUR);
            de.ixvivia.Charis.Objects.XmlWriterExtension.WriteElement(writer,"WertInEUR", WertInEUR);
        }
        #endregion
        #region Convert to data object methods
        /// <summary>
        /// Flattens the record into a data object: references become their Loid, and candidate
        /// lists become lists of Loids with entries lacking a Loid left out; reading the derived
        /// properties here may trigger their computation.
        /// </summary>
        public de.ixvivia.Panda.Objects.DataObjects.Zeiterfassungseintrag ToDataObject()
        {
            return new DataObjects.Zeiterfassungseintrag
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                MöglicherMitarbeiter = MöglicherMitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                Mitarbeiter = Mitarbeiter?.Loid,
                Organisation = Organisation?.Loid,
                MöglicheAktivitäten = MöglicheAktivitäten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                Aktivität = Aktivität?.Loid,
                MöglicheTätigkeiten = MöglicheTätigkeiten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                Tätigkeit = Tätigkeit?.Loid,
                Tätigkeitsdetails = Tätigkeitsdetails,
                BeginnDatum = BeginnDatum,
                BeginnUhrzeit = BeginnUhrzeit,
                EndeDatum = EndeDatum,
                EndeUhrzeit = EndeUhrzeit,
                Beginn = Beginn,
                Ende = Ende,
                DauerInStunden = DauerInStunden,
                DauerAsString = DauerAsString,
                DauerInMinuten = DauerInMinuten,
                Leistungsnachweis = Leistungsnachweis?.Loid,
                Fakturierbar = Fakturierbar,
                Hintergrundfarbe = Hintergrundfarbe,
                Vordergrundfarbe = Vordergrundfarbe,
                ClockodoId = ClockodoId,
                ClockodoLetzteänderungutc = ClockodoLetzteänderungutc,
                AbweichenderStundensatzInEUR = AbweichenderStundensatzInEUR,
                EffektiverStundensatzInEUR = EffektiverStundensatzInEUR,
                WertInEUR = WertInEUR,
            };
        }

        /// <summary>
        /// Reverse of ToDataObject for the stored fields: Id and SortKey are not taken over, and
        /// the derived values are ignored because they are recomputed on demand. References are
        /// looked up by Loid; from must not be null since its members are read without a check.
        /// </summary>
        public void UpdateFromDataObject(Panda.Objects.DataObjects.Zeiterfassungseintrag from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            // Each reference is looked up with its own ObjectByLoid call.
            Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
            Organisation = ObjectByLoid<Organisation>(from.Organisation);
            Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
            Tätigkeit = ObjectByLoid<Tätigkeit>(from.Tätigkeit);
            Tätigkeitsdetails = from.Tätigkeitsdetails;
            BeginnDatum = from.BeginnDatum;
            BeginnUhrzeit = from.BeginnUhrzeit;
            EndeDatum = from.EndeDatum;
            EndeUhrzeit = from.EndeUhrzeit;
            Beginn = from.Beginn;
            Ende = from.Ende;
            DauerInStunden = from.DauerInStunden;
            DauerAsString = from.DauerAsString;
            DauerInMinuten = from.DauerInMinuten;
            Leistungsnachweis = ObjectByLoid<Leistungsnachweis>(from.Leistungsnachweis);
            Fakturierbar = from.Fakturierbar;
            Hintergrundfarbe = from.Hintergrundfarbe;
            Vordergrundfarbe = from.Vordergrundfarbe;
            ClockodoId = from.ClockodoId;
            ClockodoLetzteänderungutc = from.ClockodoLetzteänderungutc;
            AbweichenderStundensatzInEUR = from.AbweichenderStundensatzInEUR;
            WertInEUR = from.WertInEUR;
        }
        #endregion
        #region Object Metadata
        /// <summary>
        /// Entity name used by the base class for this record type.
        /// </summary>
        public override string EntityName => "Zeiterfassungseintrag";

        /// <summary>
        /// Prefixes every column with a table alias and brackets, e.g. prefix "x" gives "x.[Id]",
        /// "x.[Loid]" and so on for all 27 names, joined by ToCommaSeparatedString.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }
        #endregion
        #region Object interface methods
        public static Zeiterfassungseintrag NewObject()
        {
            return NewObject<Zeiterfassungseintrag>();
        }

        /// <summary>
        /// Maps a display key to each record's Id. With an attribute name, only records whose
        /// column equals the target object's Id are used; a target that is not an Object gives a
        /// null Id filter. Records without an Id are skipped; ToDictionary throws an
        /// ArgumentException if two records produce the same key text.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            int? inverseAttributeId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
            return (!string.IsNullOrEmpty(inverseAttributeName) ? 
				ObjectsByValue<Zeiterfassungseintrag>(inverseAttributeName, value: inverseAttributeId): AllObjects<Zeiterfassungseintrag>())
					.Where(x => x.Id.HasValue).ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => x.Id.GetValueOrDefault());
        }

        public static IList<Zeiterfassungseintrag> AllObjects(Conf.DatabaseSettings settings = null)
        {
            return AllObjects<Zeiterfassungseintrag>(settings);
        }

        /// <summary>
        /// Returns one page of at most 10 records ordered by UpdatedOn, then Id. The known-up-to
        /// condition limits the page relative to the last seen timestamp and id, so repeated calls
        /// can page through the table. additionalJoins and additionalConditions are inserted
        /// verbatim; the conditions follow "1=1" and so need their own leading "and".
        /// </summary>
        public static IList<Zeiterfassungseintrag> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            return ObjectsUsingSql<Zeiterfassungseintrag>($@"select top 10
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
        /// The static wrappers here only fix the type argument to Zeiterfassungseintrag for the
        /// generic base methods.
        /// </summary>
        public static Zeiterfassungseintrag ObjectById(int? id, Conf.DatabaseSettings settings = null)
        {
            return ObjectById<Zeiterfassungseintrag>(id, settings);
        }

        public static Zeiterfassungseintrag ObjectByLoid(Guid? loid, Conf.DatabaseSettings settings = null)
        {
            return ObjectByLoid<Zeiterfassungseintrag>(loid, settings);
        }

        public static Zeiterfassungseintrag OwnObject()
        {
            return OwnObject<Zeiterfassungseintrag>();
        }

        /// <summary>
        /// One ObjectsByValue overload per value type, so a call picks the matching generic
        /// overload at compile time instead of passing an object.
        /// </summary>
        public static IList<Zeiterfassungseintrag> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<Zeiterfassungseintrag>(columnName, value);
        }

        public static IList<Zeiterfassungseintrag> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<Zeiterfassungseintrag>(columnName, value);
        }

        public static IList<Zeiterfassungseintrag> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<Zeiterfassungseintrag>(columnName, value);
        }

        public static IList<Zeiterfassungseintrag> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<Zeiterfassungseintrag>(columnName, value);
        }

        public static IList<Zeiterfassungseintrag> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<Zeiterfassungseintrag>(columnName, value);
        }

        public static IList<Zeiterfassungseintrag> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<Zeiterfassungseintrag>(columnName, value);
        }

        public static IList<Zeiterfassungseintrag> ObjectsUsingSql(string sql, Conf.DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<Zeiterfassungseintrag>(sql, settings);
        }
        #endregion
        #region BuildSelectStatement methods
        /// <summary>
        /// The value is cast with as string, so a non-string value turns into a null pattern for
        /// the LIKE condition.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            return BuildSelectStatement(typeof(Zeiterfassungseintrag), new LikeCondition(columnName, value as string));
        }

        /// <summary>
        /// Builds an equality condition on one column; value is passed unchanged as an object.
        /// </summary>
        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(Zeiterfassungseintrag), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(Zeiterfassungseintrag), condition);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(Zeiterfassungseintrag), condition, orderByColumns);
        }

        /// <summary>
        /// Wraps a single order column in a one-element array; a null order column stays null
        /// instead of becoming an array holding null.
        /// </summary>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            return BuildSelectStatement(typeof(Zeiterfassungseintrag), condition, orderByColumns is null ? null : new[] { orderByColumns }, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(Zeiterfassungseintrag), condition, orderByColumns);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(Zeiterfassungseintrag), condition, orderByColumns, tableNameInSql);
        }
        #endregion
        /// <summary>
        /// Table name used both by DbTableName and by the static SQL built in AllObjects.
        /// </summary>
        public static readonly string TableName = @"Zeiterfassungseintrag";
        /// <summary>
        /// Column order used in every select built from GetColumnNamesAsString: the five base
        /// columns, then the 22 stored fields. The derived values are not columns; AllColumnNames
        /// currently lists the same names.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "Organisation", "Aktivität", "Tätigkeit", "Tätigkeitsdetails", "BeginnDatum", "BeginnUhrzeit", "EndeDatum", "EndeUhrzeit", "Beginn", "Ende", "DauerInStunden", "DauerAsString", "DauerInMinuten", "Leistungsnachweis", "Fakturierbar", "Hintergrundfarbe", "Vordergrundfarbe", "ClockodoId", "ClockodoLetzteänderungutc", "AbweichenderStundensatzInEUR", "WertInEUR" };
        public static readonly string[] AllColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "Organisation", "Aktivität", "Tätigkeit", "Tätigkeitsdetails", "BeginnDatum", "BeginnUhrzeit", "EndeDatum", "EndeUhrzeit", "Beginn", "Ende", "DauerInStunden", "DauerAsString", "DauerInMinuten", "Leistungsnachweis", "Fakturierbar", "Hintergrundfarbe", "Vordergrundfarbe", "ClockodoId", "ClockodoLetzteänderungutc", "AbweichenderStundensatzInEUR", "WertInEUR" };
        /// <summary>
        /// No composition properties are declared for this type.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[] { };
		public static readonly string IdentifyingAttributeName = "";
    }
}
