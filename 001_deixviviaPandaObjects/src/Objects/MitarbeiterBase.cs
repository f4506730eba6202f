/*
 * Defines the abstract persistent base for employee records stored in the Mitarbeiter table. Each
 * stored column lives in a value holder created in the constructor and is exposed through a plain
 * property. Derived figures and child lists are fetched on first read and cached in protected
 * fields until RefreshDynamicValues clears them, with subclasses supplying the computations
 * through the abstract Get methods. Persistence runs through the base Object hooks overridden
 * here: loading from a column dictionary, building update assignments and parameters, amendment
 * checks and deleting compositions. The same column set drives XML import and export, data-object
 * conversion and deep copies. The single Mitarbeiterabwesenheiten composition is created on first
 * access and written with the owner, while list compositions are replaced on copy or matched by
 * Loid on import.
 */
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf.Tracing; using de.ixvivia.Charis.Tools; using de.ixvivia.Charis.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.Data.Common;
using System.Globalization;

using System.Reflection;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects.Values;



using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Abstract: subclasses provide the working-time, absence and account computations through the
    /// Get methods. The static helpers at the end name Mitarbeiter as their type argument, so they
    /// return and build queries for that concrete type.
    /// </summary>
    public abstract class MitarbeiterBase
        : Object
    {
        /// <summary>
        /// Creates one value holder per persisted column, each bound to this object and to the
        /// column name. These names must equal the keys used in UpdateObjectFromPersistentValues
        /// and AddUpdateAssignments and the XML element names, and nameof keeps them in step for
        /// the plain properties. The holders are get-only, so each lives as long as the object and
        /// ReinitValues resets them rather than replacing them.
        /// </summary>
        protected MitarbeiterBase()
        {
		    v_Anzeige = new StringValue(this, nameof(Anzeige));
            v_Vorname = new StringValue(this, nameof(Vorname));
            v_Nachname = new StringValue(this, nameof(Nachname));
            // EMailAdresse has its own holder type, EmailAddressValue, but it is read and written
            // as a string like the other text columns.
            v_EMailAdresse = new EmailAddressValue(this, nameof(EMailAdresse));
            v_Kürzel = new StringValue(this, nameof(Kürzel));
            v_Personalnummer = new StringValue(this, nameof(Personalnummer));
            // The reference holders take their name as a literal equal to the property and column
            // name. AddUpdateCommandParameters stores the holder's Id for them, not the object.
            v_Abteilung = new ReferenceByIdValue<Abteilung>(this, "Abteilung");
            v_Fremdorganisation = new StringValue(this, nameof(Fremdorganisation));
            v_Ausgetreten = new BooleanValue(this, nameof(Ausgetreten));
            v_EingetretenAm = new DateValue(this, nameof(EingetretenAm));
            v_AusgetretenAm = new DateValue(this, nameof(AusgetretenAm));
            v_Kommentar = new StringValue(this, nameof(Kommentar));
            v_ForeColor = new StringValue(this, nameof(ForeColor));
            v_BackColor = new StringValue(this, nameof(BackColor));
            v_ArbeitstageVon = new DateValue(this, nameof(ArbeitstageVon));
            v_ArbeitstageBis = new DateValue(this, nameof(ArbeitstageBis));
			v_Disziplinarvorgesetzter = new ReferenceByIdValue<Mitarbeiter>(this, "Disziplinarvorgesetzter");
            v_Fachvorgesetzter = new ReferenceByIdValue<Mitarbeiter>(this, "Fachvorgesetzter");
        }

        /// <summary>
        /// Each plain property reads and writes the holder's _Value. The holder, exposed as the
        /// matching v_ property, is what amendment checks, reinitialisation and persistent loading
        /// work on.
        /// </summary>
        public string Anzeige
        {
            get { return v_Anzeige._Value; }
            set { v_Anzeige._Value = value; }
        }
        public StringValue v_Anzeige { get; }

        public string Vorname
        {
            get { return v_Vorname._Value; }
            set { v_Vorname._Value = value; }
        }
        public StringValue v_Vorname { get; }

        public string Nachname
        {
            get { return v_Nachname._Value; }
            set { v_Nachname._Value = value; }
        }
        public StringValue v_Nachname { get; }

        public string EMailAdresse
        {
            get { return v_EMailAdresse._Value; }
            set { v_EMailAdresse._Value = value; }
        }
        public EmailAddressValue v_EMailAdresse { get; }

        public string Kürzel
        {
            get { return v_Kürzel._Value; }
            set { v_Kürzel._Value = value; }
        }
        public StringValue v_Kürzel { get; }

        public string Personalnummer
        {
            get { return v_Personalnummer._Value; }
            set { v_Personalnummer._Value = value; }
        }
        public StringValue v_Personalnummer { get; }

        /// <summary>
        /// Unlike the plain properties, the reference setters assign only when object.Equals
        /// reports a different value, so setting the same department again leaves the holder
        /// untouched. Null against null also counts as equal and is skipped.
        /// </summary>
        public Abteilung Abteilung
        {
            get { return v_Abteilung._Value; }
            set
            {
                if (!object.Equals(v_Abteilung._Value, value))
                {
                    v_Abteilung._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Abteilung> v_Abteilung { get; }

        public string Fremdorganisation
        {
            get { return v_Fremdorganisation._Value; }
            set { v_Fremdorganisation._Value = value; }
        }
        public StringValue v_Fremdorganisation { get; }

        /// <summary>
        /// Ausgetreten and the date columns are nullable, so an unset value stays null instead of
        /// becoming false or a default date. On XML import an empty element sets null.
        /// </summary>
        public Boolean? Ausgetreten
        {
            get { return v_Ausgetreten._Value; }
            set { v_Ausgetreten._Value = value; }
        }
        public BooleanValue v_Ausgetreten { get; }

        public DateTime? EingetretenAm
        {
            get { return v_EingetretenAm._Value; }
            set { v_EingetretenAm._Value = value; }
        }
        public DateValue v_EingetretenAm { get; }

        public DateTime? AusgetretenAm
        {
            get { return v_AusgetretenAm._Value; }
            set { v_AusgetretenAm._Value = value; }
        }
        public DateValue v_AusgetretenAm { get; }

        public string Kommentar
        {
            get { return v_Kommentar._Value; }
            set { v_Kommentar._Value = value; }
        }
        public StringValue v_Kommentar { get; }

        public string ForeColor
        {
            get { return v_ForeColor._Value; }
            set { v_ForeColor._Value = value; }
        }
        public StringValue v_ForeColor { get; }

        public string BackColor
        {
            get { return v_BackColor._Value; }
            set { v_BackColor._Value = value; }
        }
        public StringValue v_BackColor { get; }

        /// <summary>
        /// Read-through caches: each protected field stays null until its property is first read,
        /// and RefreshDynamicValues sets them all back to null. A getter that returns null is not
        /// cached, so the next read calls it again.
        /// </summary>
        protected IList<Arbeitszeitmodell> arbeitszeitmodelle;        
        public IList<Arbeitszeitmodell> Arbeitszeitmodelle
        {
            get
            {
                return arbeitszeitmodelle
                    ?? (arbeitszeitmodelle = GetArbeitszeitmodelle());
            }
        }
        /// <summary>
        /// Subclasses supply these computations; the properties in this class only cache what they
        /// return.
        /// </summary>
        public abstract String ArbeitstageAktualisieren(IObjectAdministration admin);
        public abstract IList<Arbeitszeitmodell> GetArbeitszeitmodelle();
        
        protected String anzeigeArbeitstage;        
        /// <summary>
        /// Uses an explicit null check instead of ??, with the same effect: a null result from
        /// GetAnzeigeArbeitstage is recomputed on every read.
        /// </summary>
        public String AnzeigeArbeitstage
        {
            get
            {
                if (anzeigeArbeitstage != null) return anzeigeArbeitstage;
                anzeigeArbeitstage = GetAnzeigeArbeitstage();
                return anzeigeArbeitstage;
            }
        }
        public abstract String GetAnzeigeArbeitstage();
        
        protected IList<Arbeitstag> arbeitstage;        
        public IList<Arbeitstag> Arbeitstage
        {
            get
            {
                return arbeitstage
                    ?? (arbeitstage = GetArbeitstage());
            }
        }
        public abstract IList<Arbeitstag> GetArbeitstage();
        
        /// <summary>
        /// The decimal caches test HasValue, so a computed null is never stored. For example, if
        /// GetSummeSollStunden returns null, each read calls it again, while a result of 0 is
        /// cached until the next refresh.
        /// </summary>
        protected Decimal? summeSollStunden;        
        public Decimal? SummeSollStunden
        {
            get
            {
                if (summeSollStunden.HasValue) return summeSollStunden;
                summeSollStunden = GetSummeSollStunden();
                return summeSollStunden;
            }
        }
		
        /// <summary>
        /// Persisted date range, loaded, saved, copied and exported like the other columns. It is
        /// kept in holders, not in the cache fields, so RefreshDynamicValues does not touch it.
        /// </summary>
        public DateTime? ArbeitstageVon
        {
            get { return v_ArbeitstageVon._Value; }
            set { v_ArbeitstageVon._Value = value; }
        }
        public DateValue v_ArbeitstageVon { get; }

        public DateTime? ArbeitstageBis
        {
            get { return v_ArbeitstageBis._Value; }
            set { v_ArbeitstageBis._Value = value; }
        }
        public DateValue v_ArbeitstageBis { get; }
		
        public abstract Decimal? GetSummeSollStunden();
        
        protected Decimal? summeIstStunden;        
        public Decimal? SummeIstStunden
        {
            get
            {
                if (summeIstStunden.HasValue) return summeIstStunden;
                summeIstStunden = GetSummeIstStunden();
                return summeIstStunden;
            }
        }
        public abstract Decimal? GetSummeIstStunden();
        
        protected Decimal? stundenkonto;        
        public Decimal? Stundenkonto
        {
            get
            {
                if (stundenkonto.HasValue) return stundenkonto;
                stundenkonto = GetStundenkonto();
                return stundenkonto;
            }
        }
        public abstract Decimal? GetStundenkonto();
        
        protected IList<Abwesenheit> abwesenheiten;        
        /// <summary>
        /// Loads every Abwesenheit whose Mitarbeiter column equals this object's Id, using this
        /// object's DbSettings. The list is cached until RefreshDynamicValues, so rows added or
        /// deleted in the database afterwards are not seen through this property until then.
        /// </summary>
        public IList<Abwesenheit> Abwesenheiten
        {
            get
            {
                return abwesenheiten
                    ?? (abwesenheiten = ObjectsByValue<Abwesenheit>("Mitarbeiter", Id, DbSettings));
            }
        }
        
        protected IList<Urlaubsanspruchsanpassung> urlaubsanspruchsanpassungen;        
        /// <summary>
        /// Same lookup as Abwesenheiten, by the Mitarbeiter column and this object's Id, cached the
        /// same way.
        /// </summary>
        public IList<Urlaubsanspruchsanpassung> Urlaubsanspruchsanpassungen
        {
            get
            {
                return urlaubsanspruchsanpassungen
                    ?? (urlaubsanspruchsanpassungen = ObjectsByValue<Urlaubsanspruchsanpassung>("Mitarbeiter", Id, DbSettings));
            }
        }
        
        protected IList<Stundenkontoanpassung> stundenkontoanpassungen;        
        /// <summary>
        /// Same lookup as Abwesenheiten, by the Mitarbeiter column and this object's Id, cached the
        /// same way.
        /// </summary>
        public IList<Stundenkontoanpassung> Stundenkontoanpassungen
        {
            get
            {
                return stundenkontoanpassungen
                    ?? (stundenkontoanpassungen = ObjectsByValue<Stundenkontoanpassung>("Mitarbeiter", Id, DbSettings));
            }
        }
		
        protected Decimal? summeArbeitstageAbweichungen;        
        public Decimal? SummeArbeitstageAbweichungen
        {
            get
            {
                if (summeArbeitstageAbweichungen.HasValue) return summeArbeitstageAbweichungen;
                summeArbeitstageAbweichungen = GetSummeArbeitstageAbweichungen();
                return summeArbeitstageAbweichungen;
            }
        }
		
        /// <summary>
        /// Holder for the single Mitarbeiterabwesenheiten composition, created on demand by
        /// v_Mitarbeiterabwesenheiten rather than in the constructor. IsAmended reads this field
        /// directly, so that check neither creates nor loads the composition.
        /// </summary>
        protected ReferenceByIdValue<Mitarbeiterabwesenheiten> mitarbeiterabwesenheiten;
        /// <summary>
        /// Every read goes through v_Mitarbeiterabwesenheiten. A read may therefore query the
        /// database or create a new composition, and it calls AssureUptoDate on the value.
        /// </summary>
        public Mitarbeiterabwesenheiten Mitarbeiterabwesenheiten { get { return v_Mitarbeiterabwesenheiten._Value; } }

        /// <summary>
        /// On each access this creates the holder if it is missing. If the holder has no value, it
        /// takes the stored row whose Mitarbeiter column equals Id through
        /// ObjectByValueDeleteOthers, or else a new composition made with Mitarbeiter as the owning
        /// attribute, and assigns it with AssignValueQuietly.
        /// </summary>
        public ReferenceByIdValue<Mitarbeiterabwesenheiten> v_Mitarbeiterabwesenheiten
        {
            get
            {
                if (mitarbeiterabwesenheiten == null)
                    mitarbeiterabwesenheiten = new ReferenceByIdValue<Mitarbeiterabwesenheiten>(this, nameof(Mitarbeiterabwesenheiten));

                if (mitarbeiterabwesenheiten._Value == null)
                {
                    var cc = ObjectByValueDeleteOthers<Mitarbeiterabwesenheiten>("Mitarbeiter", Id) // das gibt es nur einmal
                           ?? NewComposition<Mitarbeiterabwesenheiten>("Mitarbeiter");
                    mitarbeiterabwesenheiten.AssignValueQuietly(cc);
                }

                // Runs on every access, not only after a fetch, so each read of
                // Mitarbeiterabwesenheiten repeats this call on the present value.
                mitarbeiterabwesenheiten._Value?.AssureUptoDate();

                return mitarbeiterabwesenheiten;
            }
        }
		
        protected Decimal? urlaubskontoInTagen;        
        public Decimal? UrlaubskontoInTagen
        {
            get
            {
                if (urlaubskontoInTagen.HasValue) return urlaubskontoInTagen;
                urlaubskontoInTagen = GetUrlaubskontoInTagen();
                return urlaubskontoInTagen;
            }
        }
        
        /// <summary>
        /// Same equality guard as Abteilung. The value is itself a Mitarbeiter, so supervisors are
        /// ordinary employee records referenced by Id.
        /// </summary>
        public Mitarbeiter Disziplinarvorgesetzter
        {
            get { return v_Disziplinarvorgesetzter._Value; }
            set
            {
                if (!object.Equals(v_Disziplinarvorgesetzter._Value, value))
                {
                    v_Disziplinarvorgesetzter._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Mitarbeiter> v_Disziplinarvorgesetzter { get; }
        
        public Mitarbeiter Fachvorgesetzter
        {
            get { return v_Fachvorgesetzter._Value; }
            set
            {
                if (!object.Equals(v_Fachvorgesetzter._Value, value))
                {
                    v_Fachvorgesetzter._Value = value;
                }
            }
        }
        public ReferenceByIdValue<Mitarbeiter> v_Fachvorgesetzter { get; }
        
        public abstract Decimal? GetUrlaubskontoInTagen();
        /// <summary>
        /// Matches the static TableName used by AllObjects, the SQL helpers and EntityName.
        /// </summary>
        public override String DbTableName
        {
            get { return "Mitarbeiter"; }
        }
		
		/// <summary>
		/// Returns Anzeige whenever it is not null, an empty string included; only null falls back
		/// to the base text. KeyIdMap keys, progress messages in DeepCopyFrom and the DeepLoad log
		/// entry all use this text.
		/// </summary>
		public override String ToString()
		{
			if (Anzeige != null) return Anzeige;
			return base.ToString();
		}
		/// <summary>
		/// Maps a composition property name to a child created through NewComposition with
		/// Mitarbeiter as the owning attribute name. Any other name, including
		/// Mitarbeiterabwesenheiten, gives null. The accepted names are the five list entries of
		/// CompositionPropertyNames.
		/// </summary>
		public override Object AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "Arbeitszeitmodelle":
                    return NewComposition<Arbeitszeitmodell>("Mitarbeiter");
                case "Arbeitstage":
                    return NewComposition<Arbeitstag>("Mitarbeiter");
                case "Abwesenheiten":
                    return NewComposition<Abwesenheit>("Mitarbeiter");
                case "Urlaubsanspruchsanpassungen":
                    return NewComposition<Urlaubsanspruchsanpassung>("Mitarbeiter");
                case "Stundenkontoanpassungen":
                    return NewComposition<Stundenkontoanpassung>("Mitarbeiter");
                default:
                    return null;
            }
        }
				
        /// <summary>
        /// Command handlers for the admin view: each forwards one action to IObjectAdministration
        /// with a table name and returns null in every case. The table names must match those the
        /// view uses. Überlassungen has no property or composition in this class.
        /// </summary>
        public virtual String ArbeitsmittelüberlassungAusÜberlassungenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Überlassungen");
            return null;
        }

        public virtual String ArbeitsmittelüberlassungInÜberlassungenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Überlassungen", true);
            return null;
        }

        public virtual String ArbeitsmittelüberlassungAusÜberlassungenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Überlassungen");
            return null;
        }

        public virtual String ArbeitsmittelüberlassungAusÜberlassungenNachOben(IObjectAdministration admin)
        {
			admin.MoveUpSelectedRow("Überlassungen");
			return null;
        }

        public virtual String ArbeitsmittelüberlassungAusÜberlassungenNachUnten(IObjectAdministration admin)
        {
			admin.MoveDownSelectedRow("Überlassungen");
			return null;
        }

        /// <summary>
        /// The same five commands for the Arbeitszeitmodelle table.
        /// </summary>
        public virtual String ArbeitszeitmodellAusArbeitszeitmodelleÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Arbeitszeitmodelle");
            return null;
        }

        public virtual String ArbeitszeitmodellInArbeitszeitmodelleAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Arbeitszeitmodelle", true);
            return null;
        }

        public virtual String ArbeitszeitmodellAusArbeitszeitmodelleLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Arbeitszeitmodelle");
            return null;
        }

        public virtual String ArbeitszeitmodellAusArbeitszeitmodelleNachOben(IObjectAdministration admin)
        {
			admin.MoveUpSelectedRow("Arbeitszeitmodelle");
			return null;
        }

        public virtual String ArbeitszeitmodellAusArbeitszeitmodelleNachUnten(IObjectAdministration admin)
        {
			admin.MoveDownSelectedRow("Arbeitszeitmodelle");
			return null;
        }

        /// <summary>
        /// Arbeitstage offers only open, add and delete; it has no move-up or move-down commands.
        /// </summary>
        public virtual String ArbeitstagAusArbeitstageÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Arbeitstage");
            return null;
        }

        public virtual String ArbeitstagInArbeitstageAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Arbeitstage", true);
            return null;
        }

        public virtual String ArbeitstagAusArbeitstageLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Arbeitstage");
            return null;
        }

        /// <summary>
        /// The same five commands for Urlaubsanspruchsanpassungen and, further on, for
        /// Stundenkontoanpassungen.
        /// </summary>
        public virtual String UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Urlaubsanspruchsanpassungen");
            return null;
        }

        public virtual String UrlaubsanspruchsanpassungInUrlaubsanspruchsanpassungenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Urlaubsanspruchsanpassungen", true);
            return null;
        }

        public virtual String UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Urlaubsanspruchsanpassungen");
            return null;
        }

        public virtual String UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenNachOben(IObjectAdministration admin)
        {
			admin.MoveUpSelectedRow("Urlaubsanspruchsanpassungen");
			return null;
        }

        public virtual String UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenNachUnten(IObjectAdministration admin)
        {
			admin.MoveDownSelectedRow("Urlaubsanspruchsanpassungen");
			return null;
        }

        public virtual String StundenkontoanpassungAusStundenkontoanpassungenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Stundenkontoanpassungen");
            return null;
        }

        public virtual String StundenkontoanpassungInStundenkontoanpassungenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Stundenkontoanpassungen", true);
            return null;
        }

        public virtual String StundenkontoanpassungAusStundenkontoanpassungenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Stundenkontoanpassungen");
            return null;
        }

        public virtual String StundenkontoanpassungAusStundenkontoanpassungenNachOben(IObjectAdministration admin)
        {
			admin.MoveUpSelectedRow("Stundenkontoanpassungen");
			return null;
        }

        public virtual String StundenkontoanpassungAusStundenkontoanpassungenNachUnten(IObjectAdministration admin)
        {
			admin.MoveDownSelectedRow("Stundenkontoanpassungen");
			return null;
        }
		
        public abstract Decimal? GetSummeArbeitstageAbweichungen();
		
		/// <summary>
		/// Counts this object as 1 and adds the counts reported by the Mitarbeiterabwesenheiten
		/// composition and every Abwesenheit, Urlaubsanspruchsanpassung and Stundenkontoanpassung.
		/// These are the same compositions DeepCopyFrom passes its progress observer to;
		/// Arbeitszeitmodelle and Arbeitstage are not counted. For example, 1 + 2 from
		/// Mitarbeiterabwesenheiten + three Abwesenheiten reporting 1 each + no adjustments gives
		/// 6.
		/// </summary>
		public int GetCompositionObjectsCount()
        {
            // Reading Mitarbeiterabwesenheiten here may create and load the composition first.
            int count = 1 + Mitarbeiterabwesenheiten.GetCompositionObjectsCount();

            count += Abwesenheiten?.Sum(x => x.GetCompositionObjectsCount()) ?? 0;
            count += Urlaubsanspruchsanpassungen?.Sum(x => x.GetCompositionObjectsCount()) ?? 0;
            count += Stundenkontoanpassungen?.Sum(x => x.GetCompositionObjectsCount()) ?? 0;

            return count;
        }
        /// <summary>
        /// Copies the base data, all 18 columns and the four compositions from source inside quiet
        /// mode. StopQuietMode runs in finally, so an exception does not leave quiet mode on. With
        /// a null source every column becomes null, the existing list children are deleted and none
        /// are copied in.
        /// </summary>
        public virtual void DeepCopyFrom(Mitarbeiter source, ProgressObserver progressObserver = null)
        {
            // One progress step for this object, reported before any copying, with the source's
            // text as the message.
            if (progressObserver != null)
                progressObserver.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom(source);

            StartQuietMode();
            try
            {
                Anzeige = source?.Anzeige;
                Vorname = source?.Vorname;
                Nachname = source?.Nachname;
                EMailAdresse = source?.EMailAdresse;
                Kürzel = source?.Kürzel;
                Personalnummer = source?.Personalnummer;
                // References are copied as the same objects, not cloned; only the compositions
                // below are duplicated.
                Abteilung = source?.Abteilung;
                Fremdorganisation = source?.Fremdorganisation;
                Ausgetreten = source?.Ausgetreten;
                EingetretenAm = source?.EingetretenAm;
                AusgetretenAm = source?.AusgetretenAm;
                Kommentar = source?.Kommentar;
                ForeColor = source?.ForeColor;
                BackColor = source?.BackColor;
                ArbeitstageVon = source?.ArbeitstageVon;
                ArbeitstageBis = source?.ArbeitstageBis;
                Disziplinarvorgesetzter = source?.Disziplinarvorgesetzter;
                Fachvorgesetzter = source?.Fachvorgesetzter;

                // The single composition is copied into this object's own one. The lists are then
                // replaced: deleting first keeps the old children from surviving next to the new
                // copies.
                CopyMitarbeiterabwesenheitenFrom(source?.Mitarbeiterabwesenheiten, progressObserver);
                
                DeleteAllAbwesenheiten();
                CopyAbwesenheitenFrom(source?.Abwesenheiten, progressObserver);
                DeleteAllUrlaubsanspruchsanpassungen();
                CopyUrlaubsanspruchsanpassungenFrom(source?.Urlaubsanspruchsanpassungen, progressObserver);
                DeleteAllStundenkontoanpassungen();
                CopyStundenkontoanpassungenFrom(source?.Stundenkontoanpassungen, progressObserver);
            } finally
            {
                StopQuietMode();
            }
        }
        /// <summary>
        /// Works on the cached list, loading it first if needed, and deletes each child in the
        /// database. An empty list deletes nothing.
        /// </summary>
        public void DeleteAllAbwesenheiten()
        {
            if (Abwesenheiten == null) return;
            foreach (var cc in Abwesenheiten)
            {
                cc.DeleteInDatabase();
            }
        }
        public void DeleteAllUrlaubsanspruchsanpassungen()
        {
            if (Urlaubsanspruchsanpassungen == null) return;
            foreach (var cc in Urlaubsanspruchsanpassungen)
            {
                cc.DeleteInDatabase();
            }
        }
        public void DeleteAllStundenkontoanpassungen()
        {
            if (Stundenkontoanpassungen == null) return;
            foreach (var cc in Stundenkontoanpassungen)
            {
                cc.DeleteInDatabase();
            }
        }
        /// <summary>
        /// For each source child this creates a new composition, deep-copies the source into it,
        /// then points its Mitarbeiter at this object and writes it. Setting Mitarbeiter after
        /// DeepCopyFrom overrides whatever the copy put there, so the copy belongs to this
        /// employee. The as cast gives null when the runtime type is not Mitarbeiter. A null list
        /// copies nothing.
        /// </summary>
        public void CopyAbwesenheitenFrom(IList<Abwesenheit> sourceComps, ProgressObserver progressObserver = null)
        {
            if (sourceComps == null) return;
            foreach (var source in sourceComps)
            {
                var comp = NewComposition<Abwesenheit>("Mitarbeiter");
                comp.DeepCopyFrom(source, progressObserver);
                comp.Mitarbeiter = this as Mitarbeiter;
                comp.WriteToDatabase(true);
            }
        }
        /// <summary>
        /// Same steps as CopyAbwesenheitenFrom, for Urlaubsanspruchsanpassung children.
        /// </summary>
        public void CopyUrlaubsanspruchsanpassungenFrom(IList<Urlaubsanspruchsanpassung> sourceComps, ProgressObserver progressObserver = null)
        {
            if (sourceComps == null) return;
            foreach (var source in sourceComps)
            {
                var comp = NewComposition<Urlaubsanspruchsanpassung>("Mitarbeiter");
                comp.DeepCopyFrom(source, progressObserver);
                comp.Mitarbeiter = this as Mitarbeiter;
                comp.WriteToDatabase(true);
            }
        }
        /// <summary>
        /// Same steps as CopyAbwesenheitenFrom, for Stundenkontoanpassung children.
        /// </summary>
        public void CopyStundenkontoanpassungenFrom(IList<Stundenkontoanpassung> sourceComps, ProgressObserver progressObserver = null)
        {
            if (sourceComps == null) return;
            foreach (var source in sourceComps)
            {
                var comp = NewComposition<Stundenkontoanpassung>("Mitarbeiter");
                comp.DeepCopyFrom(source, progressObserver);
                comp.Mitarbeiter = this as Mitarbeiter;
                comp.WriteToDatabase(true);
            }
        }
        /// <summary>
        /// Reuses this object's own composition from the Mitarbeiterabwesenheiten getter instead of
        /// creating one, since one exists per employee. sourceComp is handed to DeepCopyFrom as
        /// given, null included, and the result is written at once.
        /// </summary>
        public void CopyMitarbeiterabwesenheitenFrom(Mitarbeiterabwesenheiten sourceComp, ProgressObserver progressObserver = null)
        {
            var comp = Mitarbeiterabwesenheiten;
            comp.DeepCopyFrom(sourceComp, progressObserver);
            comp.Mitarbeiter = this as Mitarbeiter;
            comp.WriteToDatabase(true);
        }        
        /// <summary>
        /// Reads everything this object owns while quiet mode is on. In the finally block it logs
        /// the time elapsed since t1 with this object's text, so the duration is logged even when
        /// loading throws.
        /// </summary>
        public override void DeepLoad()
        {
            var t1 = DateTime.Now;
            base.DeepLoad();

            StartQuietMode();
            try
            {
                // Every column is read and the result discarded into b, s or _, so only the
                // getters' side effects matter. Arbeitszeitmodelle, Arbeitstage and the cached
                // sums are not read here.
                bool b = Id.HasValue;
                b = Loid.HasValue;
                b = CreatedOn.HasValue;
                b = UpdatedOn.HasValue;
                b = SortKey.HasValue;
                string s = Anzeige;
                s = Vorname;
                s = Nachname;
                s = EMailAdresse;
                s = Kürzel;
                s = Personalnummer;
                _ = Abteilung;
                s = Fremdorganisation;
                b = Ausgetreten.HasValue;
                b = EingetretenAm.HasValue;
                b = AusgetretenAm.HasValue;
                s = Kommentar;
                s = ForeColor;
                s = BackColor;
                b = ArbeitstageVon.HasValue;
                b = ArbeitstageBis.HasValue;
                _ = Disziplinarvorgesetzter;
                _ = Fachvorgesetzter;
                // The compositions are loaded through their own DeepLoad, one level further down
                // each.
                var mitarbeiterabwesenheiten = Mitarbeiterabwesenheiten;
                mitarbeiterabwesenheiten.DeepLoad();
                var abwesenheiten = Abwesenheiten;
                foreach (var abwesenheitenComp in abwesenheiten)
                {
                    abwesenheitenComp.DeepLoad();
                }
                var urlaubsanspruchsanpassungen = Urlaubsanspruchsanpassungen;
                foreach (var urlaubsanspruchsanpassungenComp in urlaubsanspruchsanpassungen)
                {
                    urlaubsanspruchsanpassungenComp.DeepLoad();
                }
                var stundenkontoanpassungen = Stundenkontoanpassungen;
                foreach (var stundenkontoanpassungenComp in stundenkontoanpassungen)
                {
                    stundenkontoanpassungenComp.DeepLoad();
                }
            } finally
            {
                StopQuietMode();

                // GetCurrentMethod identifies this DeepLoad for the log entry.
                var method = MethodBase.GetCurrentMethod();
                if (method != null)
                    Log.LogDuration(method, t1, this.ToString());
            }
        }

        public override void OnAmended()
        {
            base.OnAmended();
        }
		
		/// <summary>
		/// True as soon as the base or any of the 18 column holders reports a change, checked in
		/// declaration order and stopping at the first. Mitarbeiterabwesenheiten counts only if it
		/// is already loaded, because the field is read directly instead of through the property.
		/// The list compositions are not checked.
		/// </summary>
		public override bool IsAmended()
        {
            if (base.IsAmended()) return true;
            
            if (v_Anzeige.IsAmended()) return true;
            if (v_Vorname.IsAmended()) return true;
            if (v_Nachname.IsAmended()) return true;
            if (v_EMailAdresse.IsAmended()) return true;
            if (v_Kürzel.IsAmended()) return true;
            if (v_Personalnummer.IsAmended()) return true;
            if (v_Abteilung.IsAmended()) return true;
            if (v_Fremdorganisation.IsAmended()) return true;
            if (v_Ausgetreten.IsAmended()) return true;
            if (v_EingetretenAm.IsAmended()) return true;
            if (v_AusgetretenAm.IsAmended()) return true;
            if (v_Kommentar.IsAmended()) return true;
            if (v_ForeColor.IsAmended()) return true;
            if (v_BackColor.IsAmended()) return true;
            if (v_ArbeitstageVon.IsAmended()) return true;
            if (v_ArbeitstageBis.IsAmended()) return true;
            if (v_Disziplinarvorgesetzter.IsAmended()) return true;
            if (v_Fachvorgesetzter.IsAmended()) return true;
            if (mitarbeiterabwesenheiten?._Value?.IsAmended() == true) return true;
			
			return false;
        }
        /// <summary>
        /// Reinitialises exactly the 18 holders created in the constructor. The
        /// Mitarbeiterabwesenheiten holder and the cache fields are left alone;
        /// RefreshDynamicValues clears the caches.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();

            v_Anzeige.Reinit();
            v_Vorname.Reinit();
            v_Nachname.Reinit();
            v_EMailAdresse.Reinit();
            v_Kürzel.Reinit();
            v_Personalnummer.Reinit();
            v_Abteilung.Reinit();
            v_Fremdorganisation.Reinit();
            v_Ausgetreten.Reinit();
            v_EingetretenAm.Reinit();
            v_AusgetretenAm.Reinit();
            v_Kommentar.Reinit();
            v_ForeColor.Reinit();
            v_BackColor.Reinit();
            v_ArbeitstageVon.Reinit();
            v_ArbeitstageBis.Reinit();
            v_Disziplinarvorgesetzter.Reinit();
            v_Fachvorgesetzter.Reinit();
        }
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }
        /// <summary>
        /// Writes the single composition together with the owner, passing false where the copy
        /// methods pass true. Reading the property here can create the composition first.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
            Mitarbeiterabwesenheiten?.WriteToDatabase(false);
        }
        /// <summary>
        /// Deletes the single composition and every child of all five lists, including
        /// Arbeitszeitmodelle and Arbeitstage, whose lists come from the subclass Get methods.
        /// Reading these properties may first load or compute them; for Mitarbeiterabwesenheiten it
        /// may first create one.
        /// </summary>
        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
            Mitarbeiterabwesenheiten?.DeleteInDatabase();
            if (Arbeitszeitmodelle != null)
                foreach(var comp in Arbeitszeitmodelle) { comp.DeleteInDatabase(); }
            if (Arbeitstage != null)
                foreach(var comp in Arbeitstage) { comp.DeleteInDatabase(); }
            if (Abwesenheiten != null)
                foreach(var comp in Abwesenheiten) { comp.DeleteInDatabase(); }
            if (Urlaubsanspruchsanpassungen != null)
                foreach(var comp in Urlaubsanspruchsanpassungen) { comp.DeleteInDatabase(); }
            if (Stundenkontoanpassungen != null)
                foreach(var comp in Stundenkontoanpassungen) { comp.DeleteInDatabase(); }
        }
        /// <summary>
        /// Drops all eleven caches so the next read of each property recomputes or reloads it. The
        /// Mitarbeiterabwesenheiten holder is not cleared here.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();

            arbeitszeitmodelle = null;
            anzeigeArbeitstage = null;
            arbeitstage = null;
            summeSollStunden = null;
            summeIstStunden = null;
            stundenkonto = null;
            abwesenheiten = null;
            urlaubsanspruchsanpassungen = null;
            stundenkontoanpassungen = null;
            summeArbeitstageAbweichungen = null;
            urlaubskontoInTagen = null;
        }
		
		/// <summary>
		/// Assigns only the columns present as keys; a column missing from the dictionary keeps its
		/// current value, so a partial row updates only part of the object. Each key is also passed
		/// to the holder as the name argument. The reference columns receive the stored value,
		/// which AddUpdateCommandParameters writes as the referenced Id.
		/// </summary>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
			
            if (value.ContainsKey("Anzeige"))
                v_Anzeige.AssignValueQuietly(value["Anzeige"], "Anzeige");
            if (value.ContainsKey("Vorname"))
                v_Vorname.AssignValueQuietly(value["Vorname"], "Vorname");
            if (value.ContainsKey("Nachname"))
                v_Nachname.AssignValueQuietly(value["Nachname"], "Nachname");
            if (value.ContainsKey("EMailAdresse"))
                v_EMailAdresse.AssignValueQuietly(value["EMailAdresse"], "EMailAdresse");
            if (value.ContainsKey("Kürzel"))
                v_Kürzel.AssignValueQuietly(value["Kürzel"], "Kürzel");
            if (value.ContainsKey("Personalnummer"))
                v_Personalnummer.AssignValueQuietly(value["Personalnummer"], "Personalnummer");
            if (value.ContainsKey("Abteilung"))
                v_Abteilung.AssignValueQuietly(value["Abteilung"], "Abteilung");
            if (value.ContainsKey("Fremdorganisation"))
                v_Fremdorganisation.AssignValueQuietly(value["Fremdorganisation"], "Fremdorganisation");
            if (value.ContainsKey("Ausgetreten"))
                v_Ausgetreten.AssignValueQuietly(value["Ausgetreten"], "Ausgetreten");
            if (value.ContainsKey("EingetretenAm"))
                v_EingetretenAm.AssignValueQuietly(value["EingetretenAm"], "EingetretenAm");
            if (value.ContainsKey("AusgetretenAm"))
                v_AusgetretenAm.AssignValueQuietly(value["AusgetretenAm"], "AusgetretenAm");
            if (value.ContainsKey("Kommentar"))
                v_Kommentar.AssignValueQuietly(value["Kommentar"], "Kommentar");
            if (value.ContainsKey("ForeColor"))
                v_ForeColor.AssignValueQuietly(value["ForeColor"], "ForeColor");
            if (value.ContainsKey("BackColor"))
                v_BackColor.AssignValueQuietly(value["BackColor"], "BackColor");
            if (value.ContainsKey("ArbeitstageVon"))
                v_ArbeitstageVon.AssignValueQuietly(value["ArbeitstageVon"], "ArbeitstageVon");
            if (value.ContainsKey("ArbeitstageBis"))
                v_ArbeitstageBis.AssignValueQuietly(value["ArbeitstageBis"], "ArbeitstageBis");
            if (value.ContainsKey("Disziplinarvorgesetzter"))
                v_Disziplinarvorgesetzter.AssignValueQuietly(value["Disziplinarvorgesetzter"], "Disziplinarvorgesetzter");
            if (value.ContainsKey("Fachvorgesetzter"))
                v_Fachvorgesetzter.AssignValueQuietly(value["Fachvorgesetzter"], "Fachvorgesetzter");
        }
        /// <summary>
        /// Adds the same 18 column names that AddUpdateCommandParameters supplies values for, after
        /// the base columns. They are also the tail of ColumnNames from Anzeige on, so a new column
        /// must be added in all of these places.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            
            AddUpdateAssignment(assignments, "Anzeige");
            AddUpdateAssignment(assignments, "Vorname");
            AddUpdateAssignment(assignments, "Nachname");
            AddUpdateAssignment(assignments, "EMailAdresse");
            AddUpdateAssignment(assignments, "Kürzel");
            AddUpdateAssignment(assignments, "Personalnummer");
            AddUpdateAssignment(assignments, "Abteilung");
            AddUpdateAssignment(assignments, "Fremdorganisation");
            AddUpdateAssignment(assignments, "Ausgetreten");
            AddUpdateAssignment(assignments, "EingetretenAm");
            AddUpdateAssignment(assignments, "AusgetretenAm");
            AddUpdateAssignment(assignments, "Kommentar");
            AddUpdateAssignment(assignments, "ForeColor");
            AddUpdateAssignment(assignments, "BackColor");
            AddUpdateAssignment(assignments, "ArbeitstageVon");
            AddUpdateAssignment(assignments, "ArbeitstageBis");
            AddUpdateAssignment(assignments, "Disziplinarvorgesetzter");
            AddUpdateAssignment(assignments, "Fachvorgesetzter");
        }
        /// <summary>
        /// Scalar columns pass the property value. The three reference columns pass the holder's
        /// Id, so the table stores the referenced row's Id, while XML and data objects carry Loids
        /// instead.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            
            AddDbParameter(parameters, "Anzeige", Anzeige);
            AddDbParameter(parameters, "Vorname", Vorname);
            AddDbParameter(parameters, "Nachname", Nachname);
            AddDbParameter(parameters, "EMailAdresse", EMailAdresse);
            AddDbParameter(parameters, "Kürzel", Kürzel);
            AddDbParameter(parameters, "Personalnummer", Personalnummer);
            AddDbParameter(parameters, "Abteilung", v_Abteilung.Id);
            AddDbParameter(parameters, "Fremdorganisation", Fremdorganisation);
            AddDbParameter(parameters, "Ausgetreten", Ausgetreten);
            AddDbParameter(parameters, "EingetretenAm", EingetretenAm);
            AddDbParameter(parameters, "AusgetretenAm", AusgetretenAm);
            AddDbParameter(parameters, "Kommentar", Kommentar);
            AddDbParameter(parameters, "ForeColor", ForeColor);
            AddDbParameter(parameters, "BackColor", BackColor);
            AddDbParameter(parameters, "ArbeitstageVon", ArbeitstageVon);
            AddDbParameter(parameters, "ArbeitstageBis", ArbeitstageBis);
            AddDbParameter(parameters, "Disziplinarvorgesetzter", v_Disziplinarvorgesetzter.Id);
            AddDbParameter(parameters, "Fachvorgesetzter", v_Fachvorgesetzter.Id);
        }
        /// <summary>
        /// Applies each child element of node by its name, in document order, inside quiet mode.
        /// Unknown names are skipped, including computed ones WriteXml emits such as
        /// SummeSollStunden, Arbeitszeitmodelle and Arbeitstage. Because elements are handled in
        /// order, a later element for the same property overwrites an earlier one.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();
            try
            {
                foreach (System.Xml.XmlNode childNode in node.ChildNodes)
                {
                    // value is the element text and loid the optional Loid attribute; the
                    // reference cases rely on the attribute, the other cases on the text.
                    var value = childNode.InnerText;
                    var loid = childNode.Attributes?["Loid"]?.Value;
                    switch (childNode.Name)
                    {
                        // Sets Loid from the text, or null when it is empty, and writes the object
                        // at once. Non-empty text that is not a Guid makes the Guid constructor
                        // throw.
                        case "Loid":
                            Loid = (!string.IsNullOrEmpty(value)) ? (Guid?) new Guid(value) : null;
                            UpdateObjectInDatabase();
                            break;

                        case nameof(Anzeige): Anzeige = value; break;
                        case nameof(Vorname): Vorname = value; break;
                        case nameof(Nachname): Nachname = value; break;
                        case nameof(EMailAdresse): EMailAdresse = value; break;
                        case nameof(Kürzel): Kürzel = value; break;
                        case nameof(Personalnummer): Personalnummer = value; break;
                        // A department is looked up only when the element has a Loid attribute:
                        // first by that Loid, then by Name equal to the element text. Without the
                        // attribute the reference is cleared even if text is present. An attribute
                        // that is not a Guid makes Guid.Parse throw.
                        case "Abteilung": Abteilung = !string.IsNullOrEmpty(loid) ? ObjectByValue<Abteilung>("Loid", Guid.Parse(loid)) ?? ObjectByValue<Abteilung>("Name", value) : null; break;
                        case nameof(Fremdorganisation): Fremdorganisation = value; break;
                        // bool.Parse accepts True or False in any letter case and throws on other
                        // text; an empty element sets null. The dates below are parsed with the
                        // invariant culture, so the result does not depend on the machine's
                        // culture settings.
                        case nameof(Ausgetreten): Ausgetreten = (!string.IsNullOrEmpty(value)) ? bool.Parse(value) : (bool?) null; break;
                        case nameof(EingetretenAm): EingetretenAm = (!string.IsNullOrEmpty(value)) ? DateTime.Parse(value, CultureInfo.InvariantCulture) : (DateTime?) null; break;
                        case nameof(AusgetretenAm): AusgetretenAm = (!string.IsNullOrEmpty(value)) ? DateTime.Parse(value, CultureInfo.InvariantCulture) : (DateTime?) null; break;
                        case nameof(Kommentar): Kommentar = value; break;
                        case nameof(ForeColor): ForeColor = value; break;
                        case nameof(BackColor): BackColor = value; break;
                        case nameof(ArbeitstageVon): ArbeitstageVon = (!string.IsNullOrEmpty(value)) ? DateTime.Parse(value, CultureInfo.InvariantCulture) : (DateTime?) null; break;
                        case nameof(ArbeitstageBis): ArbeitstageBis = (!string.IsNullOrEmpty(value)) ? DateTime.Parse(value, CultureInfo.InvariantCulture) : (DateTime?) null; break;
                        
                        // Synchronises the list with the XML, after first writing the owner. Each
                        // child node is matched to an existing Abwesenheit of this employee by
                        // Loid, then by Anzeige, or else a new one is made; it is then updated,
                        // attached to this object and written. For example, with stored A, B and C
                        // and nodes for A and an unknown D, A is updated, D is created, and B and
                        // C are deleted.
                        case "Abwesenheiten":
                            UpdateObjectInDatabase();
                            var abwesenheitenToDelete = Abwesenheiten.Cast<Object>().ToList();
                            foreach (System.Xml.XmlNode abwesenheitenNode in childNode.ChildNodes)
                            {
                                // Each node needs a Loid child that Guid.Parse accepts; otherwise
                                // Guid.Parse throws before the Anzeige fallback is tried.
                                var abwesenheitenLoid = abwesenheitenNode.GetChildNodeValue("Loid");
                                var abwesenheitenAsString = abwesenheitenNode.GetChildNodeValue("Anzeige");
                                var abwesenheitenComp = CompositionByValue<Abwesenheit>("Mitarbeiter", "Loid", Guid.Parse(abwesenheitenLoid))
                                                     ?? CompositionByValue<Abwesenheit>("Mitarbeiter", "Anzeige", abwesenheitenAsString)
                                                     ?? NewComposition<Abwesenheit>("Mitarbeiter");
                                // Removing a matched child keeps it off the delete list. For a
                                // newly created composition, Remove finds nothing and has no
                                // effect.
                                abwesenheitenToDelete.Remove(abwesenheitenComp);
                                abwesenheitenComp.UpdateFromXml(abwesenheitenNode);
                                abwesenheitenComp.Mitarbeiter = this as Mitarbeiter;
                                abwesenheitenComp.UpdateObjectInDatabase();
                            }
                            // Runs after all nodes are processed, so only children that no node
                            // matched are deleted. A list element with no child nodes deletes them
                            // all.
                            foreach (var comp in abwesenheitenToDelete) comp.DeleteInDatabase();
                            break;
                        // Same synchronisation as Abwesenheiten, except that existing children are
                        // matched only by Loid before a new one is created.
                        case "Urlaubsanspruchsanpassungen":
                            UpdateObjectInDatabase();
                            var urlaubsanspruchsanpassungenToDelete = Urlaubsanspruchsanpassungen.Cast<Object>().ToList();
                            foreach (System.Xml.XmlNode urlaubsanspruchsanpassungenNode in childNode.ChildNodes)
                            {
                                var urlaubsanspruchsanpassungenLoid = urlaubsanspruchsanpassungenNode.GetChildNodeValue("Loid");
                                var urlaubsanspruchsanpassungenAsString = urlaubsanspruchsanpassungenNode.GetChildNodeValue("AsString");
                                var urlaubsanspruchsanpassungenComp = CompositionByValue<Urlaubsanspruchsanpassung>("Mitarbeiter", "Loid", Guid.Parse(urlaubsanspruchsanpassungenLoid))
                                                     ?? NewComposition<Urlaubsanspruchsanpassung>("Mitarbeiter");
                                urlaubsanspruchsanpassungenToDelete.Remove(urlaubsanspruchsanpassungenComp);
                                urlaubsanspruchsanpassungenComp.UpdateFromXml(urlaubsanspruchsanpassungenNode);
                                urlaubsanspruchsanpassungenComp.Mitarbeiter = this as Mitarbeiter;
                                urlaubsanspruchsanpassungenComp.UpdateObjectInDatabase();
                            }
                            foreach (var comp in urlaubsanspruchsanpassungenToDelete) comp.DeleteInDatabase();
                            break;
                        // Same synchronisation as Urlaubsanspruchsanpassungen, matched only by
                        // Loid.
                        case "Stundenkontoanpassungen":
                            UpdateObjectInDatabase();
                            var stundenkontoanpassungenToDelete = Stundenkontoanpassungen.Cast<Object>().ToList();
                            foreach (System.Xml.XmlNode stundenkontoanpassungenNode in childNode.ChildNodes)
                            {
                                var stundenkontoanpassungenLoid = stundenkontoanpassungenNode.GetChildNodeValue("Loid");
                                var stundenkontoanpassungenAsString = stundenkontoanpassungenNode.GetChildNodeValue("AsString");
                                var stundenkontoanpassungenComp = CompositionByValue<Stundenkontoanpassung>("Mitarbeiter", "Loid", Guid.Parse(stundenkontoanpassungenLoid))
                                                     ?? NewComposition<Stundenkontoanpassung>("Mitarbeiter");
                                stundenkontoanpassungenToDelete.Remove(stundenkontoanpassungenComp);
                                stundenkontoanpassungenComp.UpdateFromXml(stundenkontoanpassungenNode);
                                stundenkontoanpassungenComp.Mitarbeiter = this as Mitarbeiter;
                                stundenkontoanpassungenComp.UpdateObjectInDatabase();
                            }
                            foreach (var comp in stundenkontoanpassungenToDelete) comp.DeleteInDatabase();
                            break;

                        // Each child node is applied to the stored composition whose Mitarbeiter
                        // column equals Id, or to a new one when none is found, and that
                        // composition is then attached and written. The mitarbeiterabwesenheiten
                        // holder field is not assigned here.
                        case "Mitarbeiterabwesenheiten":
                            foreach (System.Xml.XmlNode mitarbeiterabwesenheitenNode in childNode.ChildNodes)
                            {
                                var mitarbeiterabwesenheitenComp = ObjectByValue<Mitarbeiterabwesenheiten>("Mitarbeiter", Id)
                                                     ?? NewComposition<Mitarbeiterabwesenheiten>("Mitarbeiter");
                                mitarbeiterabwesenheitenComp.UpdateFromXml(mitarbeiterabwesenheitenNode);
                                mitarbeiterabwesenheitenComp.Mitarbeiter = this as Mitarbeiter;
                                mitarbeiterabwesenheitenComp.UpdateObjectInDatabase();
                            }
                            break;

                        // Supervisors are resolved like Abteilung, but the fallback looks up a
                        // Mitarbeiter by Anzeige, the IdentifyingAttributeName, instead of by
                        // Name.
                        case "Disziplinarvorgesetzter": Disziplinarvorgesetzter = !string.IsNullOrEmpty(loid) ? ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(loid)) ?? ObjectByValue<Mitarbeiter>("Anzeige", value) : null; break;
                        case "Fachvorgesetzter": Fachvorgesetzter = !string.IsNullOrEmpty(loid) ? ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(loid)) ?? ObjectByValue<Mitarbeiter>("Anzeige", value) : null; break;
                    }
                }
            } finally
            {
                StopQuietMode();
            }
        }
        /// <summary>
        /// Writes the columns, the computed values and the compositions after the base elements.
        /// Reading the computed properties runs and caches their subclass computations, and
        /// Mitarbeiterabwesenheiten may be created. Element names equal the property names, which
        /// UpdateFromXml switches on when reading them back.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            writer.WriteElement(nameof(Anzeige), Anzeige);
            writer.WriteElement(nameof(Vorname), Vorname);
            writer.WriteElement(nameof(Nachname), Nachname);
            writer.WriteElement(nameof(EMailAdresse), EMailAdresse);
            writer.WriteElement(nameof(Kürzel), Kürzel);
            writer.WriteElement(nameof(Personalnummer), Personalnummer);
            writer.WriteElement("Abteilung", Abteilung);
            writer.WriteElement(nameof(Fremdorganisation), Fremdorganisation);
            writer.WriteElement(nameof(Ausgetreten), Ausgetreten);
            writer.WriteElement(nameof(EingetretenAm), EingetretenAm);
            writer.WriteElement(nameof(AusgetretenAm), AusgetretenAm);
            writer.WriteElement(nameof(Kommentar), Kommentar);
            writer.WriteElement(nameof(ForeColor), ForeColor);
            writer.WriteElement(nameof(BackColor), BackColor);
            // Lists are cast to Object arrays for IncludeElement; a null list is passed on as
            // null.
            writer.IncludeElement("Arbeitszeitmodelle", Arbeitszeitmodelle?.Select(x => (Object) x).ToArray());
            writer.WriteElement(nameof(AnzeigeArbeitstage), AnzeigeArbeitstage);
            writer.IncludeElement("Arbeitstage", Arbeitstage?.Select(x => (Object) x).ToArray());
            writer.WriteElement(nameof(SummeSollStunden), SummeSollStunden);
            writer.WriteElement(nameof(SummeIstStunden), SummeIstStunden);
            writer.WriteElement(nameof(Stundenkonto), Stundenkonto);
            writer.WriteElement(nameof(ArbeitstageVon), ArbeitstageVon);
            writer.WriteElement(nameof(ArbeitstageBis), ArbeitstageBis);
            writer.IncludeElement("Abwesenheiten", Abwesenheiten?.Select(x => (Object) x).ToArray());
            writer.IncludeElement("Urlaubsanspruchsanpassungen", Urlaubsanspruchsanpassungen?.Select(x => (Object) x).ToArray());
            writer.IncludeElement("Stundenkontoanpassungen", Stundenkontoanpassungen?.Select(x => (Object) x).ToArray());
            writer.WriteElement(nameof(SummeArbeitstageAbweichungen), SummeArbeitstageAbweichungen);
            writer.IncludeElement("Mitarbeiterabwesenheiten", Mitarbeiterabwesenheiten);
            writer.WriteElement(nameof(UrlaubskontoInTagen), UrlaubskontoInTagen);
            writer.WriteElement(nameof(Disziplinarvorgesetzter), Disziplinarvorgesetzter);
            writer.WriteElement(nameof(Fachvorgesetzter), Fachvorgesetzter);
        }
		
        
        /// <summary>
        /// Builds a flat data object: scalars and computed values are copied, each reference
        /// becomes the referenced object's Loid, and each list becomes the Loids of those members
        /// that have one. For example, three Abwesenheiten of which one has no Loid give a list of
        /// two Guids. Reading the computed properties fills their caches.
        /// </summary>
        public Panda.Objects.DataObjects.Mitarbeiter ToDataObject()
        {
            var result = new Panda.Objects.DataObjects.Mitarbeiter
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                Anzeige = Anzeige,
                Vorname = Vorname,
                Nachname = Nachname,
                EMailAdresse = EMailAdresse,
                Kürzel = Kürzel,
                Personalnummer = Personalnummer,
                Abteilung = Abteilung?.Loid,
                Fremdorganisation = Fremdorganisation,
                Ausgetreten = Ausgetreten,
                EingetretenAm = EingetretenAm,
                AusgetretenAm = AusgetretenAm,
                Kommentar = Kommentar,
                ForeColor = ForeColor,
                BackColor = BackColor,
                Arbeitszeitmodelle = Arbeitszeitmodelle?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                AnzeigeArbeitstage = AnzeigeArbeitstage,
                Arbeitstage = Arbeitstage?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                SummeSollStunden = SummeSollStunden,
                SummeIstStunden = SummeIstStunden,
                Stundenkonto = Stundenkonto,
                ArbeitstageVon = ArbeitstageVon,
                ArbeitstageBis = ArbeitstageBis,
                Abwesenheiten = Abwesenheiten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                Urlaubsanspruchsanpassungen = Urlaubsanspruchsanpassungen?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                Stundenkontoanpassungen = Stundenkontoanpassungen?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                SummeArbeitstageAbweichungen = SummeArbeitstageAbweichungen,
                Mitarbeiterabwesenheiten = Mitarbeiterabwesenheiten?.Loid,
                UrlaubskontoInTagen = UrlaubskontoInTagen,
                Disziplinarvorgesetzter = Disziplinarvorgesetzter?.Loid,
                Fachvorgesetzter = Fachvorgesetzter?.Loid,
            };

            return result;
        }
        
        /// <summary>
        /// Applies a data object back onto this instance. Id and SortKey are not taken over,
        /// computed values and lists are ignored, and each reference is resolved with ObjectByLoid
        /// from its Loid. Unlike UpdateFromXml and DeepCopyFrom, it runs outside quiet mode.
        /// </summary>
        public void UpdateFromDataObject(Panda.Objects.DataObjects.Mitarbeiter from)
        {
            // Loid is overwritten from the data object, so a null Loid there clears this object's
            // Loid.
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Anzeige = from.Anzeige;
            Vorname = from.Vorname;
            Nachname = from.Nachname;
            EMailAdresse = from.EMailAdresse;
            Kürzel = from.Kürzel;
            Personalnummer = from.Personalnummer;
            Abteilung = Object.ObjectByLoid<Abteilung>(from.Abteilung);
            Fremdorganisation = from.Fremdorganisation;
            Ausgetreten = from.Ausgetreten;
            EingetretenAm = from.EingetretenAm;
            AusgetretenAm = from.AusgetretenAm;
            Kommentar = from.Kommentar;
            ForeColor = from.ForeColor;
            BackColor = from.BackColor;
            ArbeitstageVon = from.ArbeitstageVon;
            ArbeitstageBis = from.ArbeitstageBis;
            Disziplinarvorgesetzter = Object.ObjectByLoid<Mitarbeiter>(from.Disziplinarvorgesetzter);
            Fachvorgesetzter = Object.ObjectByLoid<Mitarbeiter>(from.Fachvorgesetzter);
        }

        public override string EntityName { get { return TableName; } }

        /// <summary>
        /// Builds a column list for SQL by prefixing and bracketing each name in ColumnNames; with
        /// prefix x it yields x.[Id], x.[Loid] and so on, joined by the ToCommaSeparatedString
        /// helper.
        /// </summary>
        public static String GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        public static Mitarbeiter NewObject() { return NewObject<Mitarbeiter>(); }
		/// <summary>
		/// Without inverseAttributeName all employees are taken; otherwise those whose column of
		/// that name equals the Id of inverseAttributeTarget, or null when the target is not an
		/// Object. Objects without an Id are skipped. Each key joins ToString and the technical
		/// text of the Id holder with a space. ToDictionary throws ArgumentException if two objects
		/// produce the same key.
		/// </summary>
		public static IDictionary<string, Int32> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var target = (inverseAttributeTarget as Object)?.Id;
            var allObjects = string.IsNullOrEmpty(inverseAttributeName)
                  ? AllObjects()
                  : ObjectsByValue<Mitarbeiter>(inverseAttributeName, target);
            var objectsWithId = allObjects.Where(x => x.Id.HasValue);
            return objectsWithId.ToDictionary(key => $"{key} {key.v_Id.ToTechnicalString()}", value => value.Id.GetValueOrDefault());
        }
		
        public static IList<Mitarbeiter> AllObjects(DatabaseSettings settings = null) { return AllObjects<Mitarbeiter>(settings); }
        /// <summary>
        /// Returns at most 10 employees, ordered by UpdatedOn and then Id ascending, with the table
        /// aliased x. additionalJoins and additionalConditions go into the SQL text as given. Since
        /// the where clause starts with 1=1, each condition must begin with a connective such as
        /// and. GetKnownUpToSqlCondition adds a condition built from knownUpTo and knownUpToId.
        /// </summary>
        public static IList<Mitarbeiter> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            return ObjectsUsingSql<Mitarbeiter>($@"select top 10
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
        /// Typed shortcuts to the generic base lookups, fixing the type argument to Mitarbeiter so
        /// callers get that type back.
        /// </summary>
        public static Mitarbeiter ObjectById(int? id, DatabaseSettings settings = null) { return ObjectById<Mitarbeiter>(id, settings); }
        public static Mitarbeiter ObjectByLoid(Guid? loid, DatabaseSettings settings = null) { return ObjectByLoid<Mitarbeiter>(loid, settings); }
        public static Mitarbeiter OwnObject() { return OwnObject<Mitarbeiter>(); }
        public static IList<Mitarbeiter> ObjectsByValue(string columnName, bool? value) { return ObjectsByValue<Mitarbeiter>(columnName, value); }
        public static IList<Mitarbeiter> ObjectsByValue(string columnName, Guid? value) { return ObjectsByValue<Mitarbeiter>(columnName, value); }
        public static IList<Mitarbeiter> ObjectsByValue(string columnName, DateTime? value) { return ObjectsByValue<Mitarbeiter>(columnName, value); }
        public static IList<Mitarbeiter> ObjectsByValue(string columnName, Int32? value) { return ObjectsByValue<Mitarbeiter>(columnName, value); }
        public static IList<Mitarbeiter> ObjectsByValue(string columnName, Decimal? value) { return ObjectsByValue<Mitarbeiter>(columnName, value); }
        public static IList<Mitarbeiter> ObjectsByValue(string columnName, string value) { return ObjectsByValue<Mitarbeiter>(columnName, value); }
        public static IList<Mitarbeiter> ObjectsUsingSql(string sql, DatabaseSettings settings = null) { return ObjectsUsingSql<Mitarbeiter>(sql, settings); }
        public static readonly string TableName = "Mitarbeiter";
        /// <summary>
        /// The 23 stored columns: the five base columns followed by the 18 held in this class.
        /// GetColumnNamesAsString, and through it AllObjects, selects exactly these. AllColumnNames
        /// holds the same names in the same order.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Vorname", "Nachname", "EMailAdresse", "Kürzel", "Personalnummer", "Abteilung", "Fremdorganisation", "Ausgetreten", "EingetretenAm", "AusgetretenAm", "Kommentar", "ForeColor", "BackColor", "ArbeitstageVon", "ArbeitstageBis", "Disziplinarvorgesetzter", "Fachvorgesetzter"};
        public static readonly string[] AllColumnNames = new string[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Vorname", "Nachname", "EMailAdresse", "Kürzel", "Personalnummer", "Abteilung", "Fremdorganisation", "Ausgetreten", "EingetretenAm", "AusgetretenAm", "Kommentar", "ForeColor", "BackColor", "ArbeitstageVon", "ArbeitstageBis", "Disziplinarvorgesetzter", "Fachvorgesetzter" };		
        /// <summary>
        /// Six composition names: the five lists and the single Mitarbeiterabwesenheiten, in the
        /// order their properties are declared.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[] { "Arbeitszeitmodelle", "Arbeitstage", "Abwesenheiten", "Urlaubsanspruchsanpassungen", "Stundenkontoanpassungen", "Mitarbeiterabwesenheiten" };
        /// <summary>
        /// Anzeige is also what ToString returns when it is set, and the field the XML import falls
        /// back to when matching Abwesenheiten and supervisors.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "Anzeige";
		
		/// <summary>
		/// Builds a select for rows whose columnName equals value. The overloads below forward a
		/// condition and optional ordering to the base builder; the overload taking one
		/// OrderByColumn and a name wraps it in a one-element array, or passes null.
		/// </summary>
		public static String BuildSelectStatement(String columnName, object value) { return Object.BuildSelectStatement(typeof(Mitarbeiter), new EqualCondition(new EqualColumn(columnName), value)); }

        public static string BuildSelectStatement(SqlCondition condition) { return Object.BuildSelectStatement(typeof(Mitarbeiter), condition); }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) { return Object.BuildSelectStatement(typeof(Mitarbeiter), condition, orderByColumns); }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) { return Object.BuildSelectStatement(typeof(Mitarbeiter), condition, orderByColumns == null ? null : new OrderByColumn[]{orderByColumns}, name); }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) { return Object.BuildSelectStatement(typeof(Mitarbeiter), condition, orderByColumns); }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) { return Object.BuildSelectStatement(typeof(Mitarbeiter), condition, orderByColumns, tableNameInSql); }
		
		/// <summary>
		/// Like the equality form but uses a LikeCondition. value is converted with as string, so a
		/// value that is not a string becomes null.
		/// </summary>
		public static string BuildSelectStatementUsingLike(String columnName, object value) { return Object.BuildSelectStatement(typeof(Mitarbeiter), new LikeCondition(columnName, value as string)); }
    }
}
