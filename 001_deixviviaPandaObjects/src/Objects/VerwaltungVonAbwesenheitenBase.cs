/*
 * Holds the stored filter settings for listing absences and leaves four computed values (allowed
 * employees, allowed kinds, a display text and the matching absences) to subclasses through
 * abstract Get methods. It caches each computed value until RefreshDynamicValues clears it. Ten
 * filter attributes live in value wrappers that the base Object machinery drives:
 * UpdateObjectFromPersistentValues fills them from a row dictionary, AddUpdateAssignments and
 * AddUpdateCommandParameters write them back, and IsAmended and ReinitValues track their changes.
 * XML import and export, conversion to and from a data object, and static query helpers that
 * delegate to the generic Object methods complete the persistence paths.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Globalization;
    using System.Linq;
    using System.Xml;

    using de.ixvivia.Charis.Interfaces;
    using de.ixvivia.Charis.Objects;
    using de.ixvivia.Charis.Objects.Abstract;
    using de.ixvivia.Charis.Objects.Values;
    using de.ixvivia.Charis.Tools;
    using de.ixvivia.Charis.Objects.SqlHelper;
    using de.ixvivia.Charis.Conf.Tracing;
    using Object = de.ixvivia.Charis.Objects.Abstract.Object;






    /// <summary>
    /// Die verwalt Objekt ist ein Singletonobjekt zum Verwalten der Abwesenheiteten aller Mitarbeiter.
    /// </summary>
    public abstract class VerwaltungVonAbwesenheitenBase : Object
    {

        #region Constructors


        /// <summary>
        /// Each wrapper is bound to this object under a string name that must match the dictionary
        /// keys in UpdateObjectFromPersistentValues, the update column names and the ColumnNames
        /// entries; renaming an attribute means changing all of these together.
        /// </summary>
        protected VerwaltungVonAbwesenheitenBase()
        {
            this.v_Owner = new ReferenceByIdValue<User>(this, "Owner");
            this.v_Suchbegriff = new StringValue(this, "Suchbegriff");
            this.v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter");
            this.v_Typ = new ReferenceByIdValue<Abwesenheitsartstyp>(this, "Typ");
            this.v_Art = new ReferenceByIdValue<Abwesenheitsart>(this, "Art");
            this.v_Status = new ReferenceByIdValue<Abwesenheitsstatus>(this, "Status");
            this.v_Von = new DateValue(this, "Von");
            this.v_Bis = new DateValue(this, "Bis");
            this.v_AuchFremd = new BooleanValue(this, "AuchFremd");
            this.v_AuchAusgetretene = new BooleanValue(this, "AuchAusgetretene");
        }

        #endregion


        #region Attributes

        /// <summary>
        /// Der Besitzer dieser Verwaltung. Wird beim Aufruf der verwaltung nicht beachtet. Dient nur zur Speicherung.
        /// </summary>
        public User Owner
        {
            get
            {
                return this.v_Owner._Value;
            }

            // The wrapper is left untouched when Equals reports that the new owner equals the
            // current one, so assigning the same object again does nothing.
            set
            {
                if (!Equals(this.v_Owner._Value, value))
                {
                    this.v_Owner._Value = value;
                }
            }
        }

        public ReferenceByIdValue<User> v_Owner { get; }


        /// <summary>
        /// Suchbegriff, der bei der Suche sowohl auf den Mitarbeiter als auch auf den Kommentar angewendet wird. Groß-/Kleinschreibung sollte nicht beachtet werden.
        /// </summary>
        public string Suchbegriff
        {
            get
            {
                return this.v_Suchbegriff._Value;
            }

            // Unlike the reference setters, this setter assigns to the wrapper without first
            // comparing with the current value.
            set
            {
                this.v_Suchbegriff._Value = value;
            }
        }

        public StringValue v_Suchbegriff { get; }


        /// <summary>
        /// Computed on first read by the abstract GetErlaubteMitarbeiter and cached in
        /// erlaubteMitarbeiter until RefreshDynamicValues resets it. If the subclass returns null,
        /// nothing is cached and each read calls it again.
        /// </summary>
        public IList<Mitarbeiter> ErlaubteMitarbeiter
        {
            get
            {
                return this.erlaubteMitarbeiter ?? (this.erlaubteMitarbeiter = this.GetErlaubteMitarbeiter());
            }
        }


        /// <summary>
        /// Gibt den Mitarbeiter an, dessen Abwesenheitsliste angezeigt werden soll. Wird kein Mitarbeiter angegeben, werden alle Mitarbeiter nach der Suche gefiltert.
        /// </summary>
        public Mitarbeiter Mitarbeiter
        {
            get
            {
                return this.v_Mitarbeiter._Value;
            }

            // Equal values are skipped here as in the other reference setters; a null value clears
            // the filter, which the summary describes as searching across all employees.
            set
            {
                if (!Equals(this.v_Mitarbeiter._Value, value))
                {
                    this.v_Mitarbeiter._Value = value;
                }
            }
        }

        public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

        /// <summary>
        /// Same lazy caching as ErlaubteMitarbeiter, backed by erlaubteArten and GetErlaubteArten;
        /// UpdateFromXml uses this list to resolve the Art element.
        /// </summary>
        public IList<Abwesenheitsart> ErlaubteArten
        {
            get
            {
                return this.erlaubteArten ?? (this.erlaubteArten = this.GetErlaubteArten());
            }
        }


        /// <summary>
        /// Dient als Filter für die Anzeige der Abwesenheitsarten/-Typen. Wird kein Typ angegeben, werden alle Typen angezeigt.
        /// </summary>
        public Abwesenheitsartstyp Typ
        {
            get
            {
                return this.v_Typ._Value;
            }

            set
            {
                if (!Equals(this.v_Typ._Value, value))
                {
                    this.v_Typ._Value = value;
                }
            }
        }

        public ReferenceByIdValue<Abwesenheitsartstyp> v_Typ { get; }


        /// <summary>
        /// Diese Art wird verwendet, wenn die Art vorgegeben werden soll.
        /// </summary>
        public Abwesenheitsart Art
        {
            get
            {
                return this.v_Art._Value;
            }

            set
            {
                if (!Equals(this.v_Art._Value, value))
                {
                    this.v_Art._Value = value;
                }
            }
        }

        public ReferenceByIdValue<Abwesenheitsart> v_Art { get; }


        /// <summary>
        /// Dient als Filter für die Anzeige des Stati der Abwesenheiten. Wird kein Status angegeben, werden alle Stati angezeigt.
        /// </summary>
        public Abwesenheitsstatus Status
        {
            get
            {
                return this.v_Status._Value;
            }

            set
            {
                if (!Equals(this.v_Status._Value, value))
                {
                    this.v_Status._Value = value;
                }
            }
        }

        public ReferenceByIdValue<Abwesenheitsstatus> v_Status { get; }


        /// <summary>
        /// Beginndatum als Filter für die Abwesenheitsanzeige.
        /// </summary>
        public DateTime? Von
        {
            // Von and Bis are nullable; null means that side of the date range is unset, and the
            // setters assign without an equality check.
            get
            {
                return this.v_Von._Value;
            }

            set
            {
                this.v_Von._Value = value;
            }
        }

        public DateValue v_Von { get; }


        /// <summary>
        /// Endndatum als Filter für die Abwesenheitsanzeige.
        /// </summary>
        public DateTime? Bis
        {
            get
            {
                return this.v_Bis._Value;
            }

            set
            {
                this.v_Bis._Value = value;
            }
        }

        public DateValue v_Bis { get; }


        /// <summary>
        /// Gibt an, wenn der Zeitraum eine Mitarbeiterabsenz zeigt ist, ob die Mitarbeiter angezeigt werden sollen die nicht im Team sind.
        /// </summary>
        public bool? AuchFremd
        {
            get
            {
                return this.v_AuchFremd._Value;
            }

            set
            {
                this.v_AuchFremd._Value = value;
            }
        }

        public BooleanValue v_AuchFremd { get; }


        /// <summary>
        /// Gibt an, ob auch ausgetretene Mitarbeiter angezeigt werden sollen.
        /// </summary>
        public bool? AuchAusgetretene
        {
            get
            {
                return this.v_AuchAusgetretene._Value;
            }

            set
            {
                this.v_AuchAusgetretene._Value = value;
            }
        }

        public BooleanValue v_AuchAusgetretene { get; }


        /// <summary>
        /// Cached like the lists, but through an explicit null test. A null result from GetAnzeige
        /// is never kept, so the abstract method runs again on the next read.
        /// </summary>
        public string Anzeige
        {
            get
            {
                if (this.anzeige != null)
                {
                    return this.anzeige;
                }

                this.anzeige = this.GetAnzeige();
                return this.anzeige;
            }
        }


        /// <summary>
        /// Die zur Anzeigeliste liefert die zum aktuellem Filter übereinstimmenden Abwesenheiten.
        /// </summary>
        public IList<Abwesenheit> Abwesenheiten
        {
            // Cached in abwesenheiten; WriteXml and ToDataObject both read this property, so
            // either call can trigger GetAbwesenheiten.
            get
            {
                return this.abwesenheiten ?? (this.abwesenheiten = this.GetAbwesenheiten());
            }
        }

        /// <summary>
        /// The four cache fields are protected so subclasses can reach them; null means not yet
        /// computed, and RefreshDynamicValues sets all four back to null.
        /// </summary>
        protected IList<Mitarbeiter> erlaubteMitarbeiter;

        protected IList<Abwesenheitsart> erlaubteArten;

        protected string anzeige;

        protected IList<Abwesenheit> abwesenheiten;

        #endregion


        #region Dynamic values

        /// <summary>
        /// Subclasses implement these four hooks; the base class calls each one only when its cache
        /// field is null.
        /// </summary>
        public abstract IList<Mitarbeiter> GetErlaubteMitarbeiter();

        public abstract IList<Abwesenheitsart> GetErlaubteArten();

        public abstract string GetAnzeige();

        public abstract IList<Abwesenheit> GetAbwesenheiten();

        #endregion


        #region Overrides

        /// <summary>
        /// Same string as the static TableName below.
        /// </summary>
        public override string DbTableName
        {
            get
            {
                return "VerwaltungVonAbwesenheiten";
            }
        }


        /// <summary>
        /// Maps a list attribute name to a new, empty element of that list's type. Only the three
        /// list names are known; any other name, including single references such as "Mitarbeiter",
        /// returns null. For example "Abwesenheiten" yields a new Abwesenheit.
        /// </summary>
        public override Object AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "ErlaubteMitarbeiter":
                    return Object.NewObject<Mitarbeiter>();
                case "ErlaubteArten":
                    return Object.NewObject<Abwesenheitsart>();
                case "Abwesenheiten":
                    return Object.NewObject<Abwesenheit>();
                default:
                    return null;
            }
        }

        #endregion

        #region Keyhandling

        /// <summary>
        /// Abstract action that receives the administration object and returns a string; its
        /// behaviour is defined by the subclass.
        /// </summary>
        public abstract string AlleGenehmigen(IObjectAdministration admin);

        #endregion


        #region Abwesenheiten In Abwesenheit Anzeigen


        /// <summary>
        /// Eine Abwesenheit wird ausgewählt.
        /// </summary>
        public virtual string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin)
        {
            // These row actions each pass the list name "Abwesenheiten" to the administration
            // object and return null. The name has to match the property name so that the correct
            // list is addressed.
            admin.ActivateSelectedRow("Abwesenheiten");
            return null;
        }


        /// <summary>
        /// Es folgt das Hinzufügen eine Abwesenheit in Abwesenheiten.
        /// </summary>
        public virtual string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin)
        {
            // Adds a row to the Abwesenheiten list; the meaning of the second argument is defined
            // by IObjectAdministration.AddRow.
            admin.AddRow("Abwesenheiten", true);
            return null;
        }


        /// <summary>
        /// Die selektierte Abwesenheit wird gelöscht.
        /// </summary>
        public virtual string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin)
        {
            // Deletes whichever row the administration object currently has selected in
            // Abwesenheiten.
            admin.DeleteSelectedRow("Abwesenheiten");
            return null;
        }


        /// <summary>
        /// Ein Element wird nach oben verschoben.
        /// </summary>
        public virtual string AbwesenheitAusAbwesenheitenNachOben(IObjectAdministration admin)
        {
            // Moves the selected Abwesenheiten row one place up, or down in the following method,
            // through the administration object.
            admin.MoveUpSelectedRow("Abwesenheiten");
            return null;
        }


        /// <summary>
        /// Ein Element wird nach unten verschoben.
        /// </summary>
        public virtual string AbwesenheitAusAbwesenheitenNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Abwesenheiten");
            return null;
        }

        #endregion


        #region Composition

        public int GetCompositionObjectsCount()
        {
          int result = 1;

          return result;
        }

        #endregion


        #region Copying

        /// <summary>
        /// Deep copies an object from another one. All values from all Attributes and Compositions
        /// are copied into this one. Id and Loid are not copied. If an progressObserver is given, it is
        /// incremented by this method.
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonAbwesenheiten source, ProgressObserver progressObserver = null)
        {
            // The progress observer is incremented before any copying; with a null source,
            // ToString is skipped and null is passed as the message.
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
            // The base part is copied first. The attribute assignments then run between
            // StartQuietMode and StopQuietMode, and the finally block makes sure quiet mode is
            // ended even if a setter throws.
            base.DeepCopyFrom(source);
        	this.StartQuietMode();
            try
            {
                // Attributes
                this.Owner = source?.Owner;
                // Because each read uses ?., a null source would set every attribute here to null.
                // The computed lists are not copied and are recomputed on their next read.
                this.Suchbegriff = source?.Suchbegriff;
                this.Mitarbeiter = source?.Mitarbeiter;
                this.Typ = source?.Typ;
                this.Art = source?.Art;
                this.Status = source?.Status;
                this.Von = source?.Von;
                this.Bis = source?.Bis;
                this.AuchFremd = source?.AuchFremd;
                this.AuchAusgetretene = source?.AuchAusgetretene;
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>
        /// Liest das ganze Object mit allen Attributen.
        /// </summary>
        public override void DeepLoad()
        {
        	// The timestamp is taken before base.DeepLoad, so the logged duration covers both the
        	// base load and the attribute reads below.
        	var timestamp = DateTime.Now;
            base.DeepLoad();

            this.StartQuietMode();
            // Every persistent attribute, base columns included, is read once and the result
            // discarded, so each getter runs inside quiet mode. The four computed values are
            // deliberately not read here.
            try
            {
                // Attributes
                { var _ = this.Id; }
                { var _ = this.Loid; }
                { var _ = this.CreatedOn; }
                { var _ = this.UpdatedOn; }
                { var _ = this.SortKey; }
                { var _ = this.Owner; }
                { var _ = this.Suchbegriff; }
                { var _ = this.Mitarbeiter; }
                { var _ = this.Typ; }
                { var _ = this.Art; }
                { var _ = this.Status; }
                { var _ = this.Von; }
                { var _ = this.Bis; }
                { var _ = this.AuchFremd; }
                { var _ = this.AuchAusgetretene; }
            }
            finally
            {
                this.StopQuietMode();
            	// The current method is found through reflection and logged only when it is not
            	// null, together with this object's ToString text.
            	var currentMethod = System.Reflection.MethodBase.GetCurrentMethod();
            	if (currentMethod != null)
            	{
            		Log.LogDuration(currentMethod, timestamp, this.ToString());
            	}
            }
        }

        #endregion


        #region DirtyHandling

        /// <summary>
        /// Marks all objects which are directly dependent from this to be amended. This is used to
        /// refresh sums on composition changes. It does not call AmendValues. The implementation of
        /// a class anhaving incremented sum values must override
        /// the OnAmended() method to set its values dirty itself.
        /// </summary>
        public override void OnAmended()
        {
            // Only delegates to the base class; this class has no dependent objects of its own to
            // mark.
            base.OnAmended();
        }

        /// <summary>
        /// Short-circuits: returns true as soon as the base object or any one of the ten wrappers
        /// reports a change, checked in declaration order. The cached computed values play no part
        /// in this check.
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

            if (v_Suchbegriff.IsAmended())
            {
                return true;
            }

            if (v_Mitarbeiter.IsAmended())
            {
                return true;
            }

            if (v_Typ.IsAmended())
            {
                return true;
            }

            if (v_Art.IsAmended())
            {
                return true;
            }

            if (v_Status.IsAmended())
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

            if (v_AuchFremd.IsAmended())
            {
                return true;
            }

            if (v_AuchAusgetretene.IsAmended())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the state of all values to unchanged by resetting the original value with the current value.
        /// </summary>
        public override void ReinitValues()
        {
            // After the base values, each of the ten wrappers is reset. A new attribute must be
            // added here and in IsAmended, or its changes would either never be cleared or never
            // be detected.
            base.ReinitValues();

            v_Owner.Reinit();
            v_Suchbegriff.Reinit();
            v_Mitarbeiter.Reinit();
            v_Typ.Reinit();
            v_Art.Reinit();
            v_Status.Reinit();
            v_Von.Reinit();
            v_Bis.Reinit();
            v_AuchFremd.Reinit();
            v_AuchAusgetretene.Reinit();
        }

        /// <summary>
        /// Values for which ValueStrategy==Transient must provide a mechanism to reset their value here.
        /// </summary>
        public override void ResetTransientValues()
        {
            // Only delegates; this class declares no transient values to reset.
            base.ResetTransientValues();
        }

        protected override void WriteSingleValueCompositions()
        {
            // Only delegates; CompositionPropertyNames is empty for this class, so there are no
            // extra single value compositions to write.
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// Deletes the compositions. Overriding methods should call this one afterwards.
        /// </summary>
        protected override void DeleteCompositions()
        {
            // Only delegates; this class holds no compositions to delete.
            base.DeleteCompositions();
        }

        /// <summary>
        /// Refresh values which had been dynamic. Should be overridden be object having such, but
        /// overriders should call this base method too.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            // Clearing the four caches after the base refresh forces the next read of each
            // property to call its abstract Get method again, for instance after filter values
            // have changed.
            base.RefreshDynamicValues();

            this.erlaubteMitarbeiter = null;
            this.erlaubteArten = null;
            this.anzeige = null;
            this.abwesenheiten = null;
        }

        #endregion


        #region ReadingFromData

        /// <summary>
        /// Only keys present in the dictionary are applied; missing keys leave the current value as
        /// it is. For example, a dictionary with just "Von" and "Bis" updates only those two
        /// wrappers. Each value goes through AssignValueQuietly together with its attribute name.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {

            base.UpdateObjectFromPersistentValues(value);
            if (value.ContainsKey("Owner"))
            {
                this.v_Owner.AssignValueQuietly(value["Owner"], "Owner");
            }

            if (value.ContainsKey("Suchbegriff"))
            {
                this.v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");
            }

            if (value.ContainsKey("Mitarbeiter"))
            {
                this.v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
            }

            if (value.ContainsKey("Typ"))
            {
                this.v_Typ.AssignValueQuietly(value["Typ"], "Typ");
            }

            if (value.ContainsKey("Art"))
            {
                this.v_Art.AssignValueQuietly(value["Art"], "Art");
            }

            if (value.ContainsKey("Status"))
            {
                this.v_Status.AssignValueQuietly(value["Status"], "Status");
            }

            if (value.ContainsKey("Von"))
            {
                this.v_Von.AssignValueQuietly(value["Von"], "Von");
            }

            if (value.ContainsKey("Bis"))
            {
                this.v_Bis.AssignValueQuietly(value["Bis"], "Bis");
            }

            if (value.ContainsKey("AuchFremd"))
            {
                this.v_AuchFremd.AssignValueQuietly(value["AuchFremd"], "AuchFremd");
            }

            if (value.ContainsKey("AuchAusgetretene"))
            {
                this.v_AuchAusgetretene.AssignValueQuietly(value["AuchAusgetretene"], "AuchAusgetretene");
            }
        }

        #endregion


        #region DatabaseOperations

        /// <summary>
        /// Column names are added after the base columns in the same order as the parameters in
        /// AddUpdateCommandParameters and the attribute part of ColumnNames.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            this.AddUpdateAssignment(assignments, "Owner");
            this.AddUpdateAssignment(assignments, "Suchbegriff");
            this.AddUpdateAssignment(assignments, "Mitarbeiter");
            this.AddUpdateAssignment(assignments, "Typ");
            this.AddUpdateAssignment(assignments, "Art");
            this.AddUpdateAssignment(assignments, "Status");
            this.AddUpdateAssignment(assignments, "Von");
            this.AddUpdateAssignment(assignments, "Bis");
            this.AddUpdateAssignment(assignments, "AuchFremd");
            this.AddUpdateAssignment(assignments, "AuchAusgetretene");
        }

        /// <summary>
        /// For the five references, the wrapper's Id is passed rather than the referenced object,
        /// so those columns store the target's Id. Strings, dates and flags are passed as they are.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            this.AddDbParameter(parameters, "Owner", this.v_Owner.Id);
            this.AddDbParameter(parameters, "Suchbegriff", this.Suchbegriff);
            this.AddDbParameter(parameters, "Mitarbeiter", this.v_Mitarbeiter.Id);
            this.AddDbParameter(parameters, "Typ", this.v_Typ.Id);
            this.AddDbParameter(parameters, "Art", this.v_Art.Id);
            this.AddDbParameter(parameters, "Status", this.v_Status.Id);
            this.AddDbParameter(parameters, "Von", this.Von);
            this.AddDbParameter(parameters, "Bis", this.Bis);
            this.AddDbParameter(parameters, "AuchFremd", this.AuchFremd);
            this.AddDbParameter(parameters, "AuchAusgetretene", this.AuchAusgetretene);
        }

        #endregion


        #region XmlImport

        /// <summary>
        /// Walks the direct child elements and switches on their names. Names without a case,
        /// including ErlaubteMitarbeiter, ErlaubteArten, Anzeige and Abwesenheiten that WriteXml
        /// emits, are skipped. All assignments run in quiet mode, which the finally block always
        /// ends.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            this.StartQuietMode();
            try
            {
            	foreach (XmlNode child in node.ChildNodes)
            	{
            	    var innerText = child.InnerText;
            		// With ?., a child that has no attribute collection or no Loid attribute
            		// yields null, which the reference cases below treat as no reference.
            		var loidAttribute = child.Attributes?["Loid"]?.Value;
            	
            	    switch (child.Name)
            	    {
            	    	case "Loid":
            	    		// An empty Loid text sets the Loid to null. The object is written to
            	    		// the database as soon as this element is met, so values from children
            	    		// that follow it are assigned only after that write.
            	    		this.Loid = !string.IsNullOrEmpty(innerText) ? new Guid(innerText) : default(Guid?);
            	    		this.UpdateObjectInDatabase();
            	    		break;
            	    	case "Owner":
            	    		// Owner is resolved only by the Loid attribute; its text is not used
            	    		// as a fallback.
            	    		this.Owner = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<User>("Loid", Guid.Parse(loidAttribute));
            	    		break;
            	    	case "Suchbegriff":
            	    		this.Suchbegriff = innerText;
            	    		break;
            	    	case "Mitarbeiter":
            	    		// Resolved only among ErlaubteMitarbeiter, which is computed here if
            	    		// not yet cached: first by Loid, then by an Anzeige equal to the
            	    		// element text. The text fallback is tried only when a Loid attribute
            	    		// exists; without one the result is null. For example, a Loid that
            	    		// matches no allowed employee still finds the employee whose Anzeige
            	    		// equals the text.
            	    		this.Mitarbeiter = !string.IsNullOrEmpty(loidAttribute) ? this.ErlaubteMitarbeiter?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? this.ErlaubteMitarbeiter?.FirstOrDefault(x => Equals(x.Anzeige, innerText)) : null;
            	    		break;
            	    	case "Typ":
            	    		// Typ is looked up among all stored objects, first by Loid and then by
            	    		// a Bezeichnung equal to the element text, again only when a Loid
            	    		// attribute is present.
            	    		this.Typ = !string.IsNullOrEmpty(loidAttribute) ? ObjectByValue<Abwesenheitsartstyp>("Loid", Guid.Parse(loidAttribute)) ?? ObjectByValue<Abwesenheitsartstyp>("Bezeichnung", innerText) : null;
            	    		break;
            	    	case "Art":
            	    		// Like Mitarbeiter, but limited to ErlaubteArten and falling back to a
            	    		// Bezeichnung that matches the text.
            	    		this.Art = !string.IsNullOrEmpty(loidAttribute) ? this.ErlaubteArten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? this.ErlaubteArten?.FirstOrDefault(x => Equals(x.Bezeichnung, innerText)) : null;
            	    		break;
            	    	case "Status":
            	    		// Status uses the same global lookup pattern as Typ, but its text
            	    		// fallback matches the Name column.
            	    		this.Status = !string.IsNullOrEmpty(loidAttribute) ? ObjectByValue<Abwesenheitsstatus>("Loid", Guid.Parse(loidAttribute)) ?? ObjectByValue<Abwesenheitsstatus>("Name", innerText) : null;
            	    		break;
            	    	case "Von":
            	    		// Dates are parsed with the invariant culture, so the text does not
            	    		// depend on the machine's regional settings. Empty text clears the
            	    		// value, and unparsable text makes DateTime.Parse throw.
            	    		this.Von = !string.IsNullOrEmpty(innerText) ? DateTime.Parse(innerText, CultureInfo.InvariantCulture) : default(DateTime?);
            	    		break;
            	    	case "Bis":
            	    		this.Bis = !string.IsNullOrEmpty(innerText) ? DateTime.Parse(innerText, CultureInfo.InvariantCulture) : default(DateTime?);
            	    		break;
            	    	case "AuchFremd":
            	    		// bool.Parse accepts only "true" or "false", ignoring case and
            	    		// surrounding white space, and throws a FormatException for any other
            	    		// text. Empty text sets null.
            	    		this.AuchFremd = !string.IsNullOrEmpty(innerText) ? bool.Parse(innerText) : default(bool?);
            	    		break;
            	    	case "AuchAusgetretene":
            	    		this.AuchAusgetretene = !string.IsNullOrEmpty(innerText) ? bool.Parse(innerText) : default(bool?);
            	    		break;
            	    }
            		
            	}
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>
        /// After the base elements, the stored attributes are written together with the computed
        /// lists and Anzeige, which this call computes if they are not cached. The lists are
        /// written as Object arrays.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElement("Owner", this.Owner);
            writer.WriteElement("Suchbegriff", this.Suchbegriff);
            writer.WriteElement("ErlaubteMitarbeiter", ErlaubteMitarbeiter?.Select(x => (Object)x).ToArray());
            writer.WriteElement("Mitarbeiter", this.Mitarbeiter);
            writer.WriteElement("ErlaubteArten", ErlaubteArten?.Select(x => (Object)x).ToArray());
            writer.WriteElement("Typ", this.Typ);
            writer.WriteElement("Art", this.Art);
            writer.WriteElement("Status", this.Status);
            writer.WriteElement("Von", this.Von);
            writer.WriteElement("Bis", this.Bis);
            writer.WriteElement("AuchFremd", this.AuchFremd);
            writer.WriteElement("AuchAusgetretene", this.AuchAusgetretene);
            writer.WriteElement("Anzeige", this.Anzeige);
            writer.WriteElement("Abwesenheiten", this.Abwesenheiten?.Select(x => (Object)x).ToArray());
        }

        #endregion
        #region Dataobjektliste

        /// <summary>
        /// References are reduced to their Loid. The computed lists keep only entries that have a
        /// Loid, so if Abwesenheiten holds three entries and one has no Loid, two GUIDs are
        /// written. Reading Anzeige and the lists here can trigger their computation.
        /// </summary>
        public DataObjects.VerwaltungVonAbwesenheiten ToDataObject()
        {
            return new()
            { 
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = this.CreatedOn,
                UpdatedOn = this.UpdatedOn,
                SortKey = this.SortKey,
                Owner = this.Owner?.Loid,
                Suchbegriff = this.Suchbegriff,
                ErlaubteMitarbeiter = this.ErlaubteMitarbeiter?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
                Mitarbeiter = this.Mitarbeiter?.Loid,
                ErlaubteArten = this.ErlaubteArten?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
                Typ = this.Typ?.Loid,
                Art = this.Art?.Loid,
                Status = this.Status?.Loid,
                Von = this.Von,
                Bis = this.Bis,
                AuchFremd = this.AuchFremd,
                AuchAusgetretene = this.AuchAusgetretene,
                Anzeige = this.Anzeige,
                Abwesenheiten = this.Abwesenheiten?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList()
            };
        }

        /// <summary>
        /// Copies back the stored attributes and the Loid and timestamps; Id and SortKey are not
        /// assigned, and the computed values in the data object are ignored. References are
        /// resolved again from their Loids.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonAbwesenheiten from)
        {
            this.Loid = from.Loid;
            this.CreatedOn = from.CreatedOn;
            this.UpdatedOn = from.UpdatedOn;
            this.Owner = ObjectByLoid<User>(from.Owner);
            this.Suchbegriff = from.Suchbegriff;
            this.Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
            this.Typ = ObjectByLoid<Abwesenheitsartstyp>(from.Typ);
            this.Art = ObjectByLoid<Abwesenheitsart>(from.Art);
            this.Status = ObjectByLoid<Abwesenheitsstatus>(from.Status);
            this.Von = from.Von;
            this.Bis = from.Bis;
            this.AuchFremd = from.AuchFremd;
            this.AuchAusgetretene = from.AuchAusgetretene;
        }



        #endregion

        #region Format

        /// <summary>
        /// Human-readable name of the entity type, as opposed to the technical table name.
        /// </summary>
        public override string EntityName
        {
            get
            {
                return "Verwaltung von Abwesenheiten";
            }
        }

        #endregion


        #region Database statics

        /// <summary>
        /// Kept equal to DbTableName, which the instance uses.
        /// </summary>
        public static readonly string TableName = "VerwaltungVonAbwesenheiten";


        /// <summary>
        /// Fifteen columns: the five base columns, then the ten attributes in the same order as
        /// AddUpdateAssignments. AllColumnNames lists the same columns because this type adds no
        /// composition columns.
        /// </summary>
        public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff", "Mitarbeiter", "Typ", "Art", "Status", "Von", "Bis", "AuchFremd", "AuchAusgetretene" };


        public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff", "Mitarbeiter", "Typ", "Art", "Status", "Von", "Bis", "AuchFremd", "AuchAusgetretene" };


        public static readonly string[] CompositionPropertyNames = Array.Empty<string>();


        public static readonly string IdentifyingAttributeName = "";


        /// <summary>
        /// Prefixes and brackets each column name; with prefix "x" the list begins x.[Id], x.[Loid]
        /// and is joined by ToCommaSeparatedString, ready for a select list.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return de.ixvivia.Charis.Tools.StringListExtension.ToCommaSeparatedString(VerwaltungVonAbwesenheiten.ColumnNames.Select(name => $"{prefix}.[{name}]"));
        }


        /// <summary>
        /// Creation goes through the generic Object.NewObject rather than a constructor call.
        /// </summary>
        public static VerwaltungVonAbwesenheiten NewObject()
        { 
            return Object.NewObject<VerwaltungVonAbwesenheiten>();
        }

        /// <summary>
        /// Liefert ein Dictionary, das für eine Anzeige verwendet werden kann. Der Schlüsselteil
        /// enthält die Anzeige und dahinter angehängt die ID.
        /// Wird ein InverseAttributeName angegeben, wird die Menge der Objekte auf die inverse
        /// Abhängigkeit eingeschränkt.
        /// </summary>
        /// <param name="inverseAttributeName">Der Name des Attributes in diesem Objekt, das vom Aufrufer auf dieses Objekt verweist.</param>
        /// <param name="inverseAttributeTarget">Das Referenzobjekt in diesem Objekt.</param>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // A target that is not an Object yields a null id. Because that id is an int?, the
            // int? overload of ObjectsByValue filters on inverseAttributeName, while an empty or
            // null name selects all objects instead.
            var inverseAttributeTargetBeerer = inverseAttributeTarget as Object;
            var inverseAttributeTargetId = inverseAttributeTargetBeerer?.Id;
            // Objects without an Id are dropped. Each key is the object's ToString text, a space
            // and v_Id.ToTechnicalString(), and the value is the Id; so an object shown as "A"
            // with Id 7 maps to 7 under "A " followed by the technical form of 7.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId)).Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault()); 
        }


        public static IList<VerwaltungVonAbwesenheiten> AllObjects(de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return Object.AllObjects<VerwaltungVonAbwesenheiten>(settings);
        }

        /// <summary>
        /// Builds the SQL by inserting the caller's joins and conditions into the text. The "1=1"
        /// lets additionalConditions begin with "and", and the condition GetKnownUpToSqlCondition
        /// builds for alias x is appended after them. At most ten rows are returned, ordered by
        /// UpdatedOn and then Id, ascending.
        /// </summary>
        public static IList<VerwaltungVonAbwesenheiten> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
          return Object.ObjectsUsingSql<VerwaltungVonAbwesenheiten>($@"select top 10
    {VerwaltungVonAbwesenheiten.GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {Object.GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
        }

        /// <summary>
        /// Lookup by Id and by Loid both delegate to the generic Object methods, with optional
        /// database settings.
        /// </summary>
        public static VerwaltungVonAbwesenheiten ObjectById(int? id, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return Object.ObjectById<VerwaltungVonAbwesenheiten>(id, settings);
        }

        public static VerwaltungVonAbwesenheiten ObjectByLoid(Guid? loid, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<VerwaltungVonAbwesenheiten>(loid, settings);
        }

        public static VerwaltungVonAbwesenheiten OwnObject()
        {
            return Object.OwnObject<VerwaltungVonAbwesenheiten>();
        }

        /// <summary>
        /// These overloads differ only in the type of value, which decides the generic
        /// ObjectsByValue overload used. Each passes null as the third argument.
        /// </summary>
        public static IList<VerwaltungVonAbwesenheiten> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<VerwaltungVonAbwesenheiten>(columnName, value, null);
        }

        public static IList<VerwaltungVonAbwesenheiten> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<VerwaltungVonAbwesenheiten>(columnName, value, null);
        }

        public static IList<VerwaltungVonAbwesenheiten> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<VerwaltungVonAbwesenheiten>(columnName, value, null);
        }

        public static IList<VerwaltungVonAbwesenheiten> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<VerwaltungVonAbwesenheiten>(columnName, value, null);
        }

        public static IList<VerwaltungVonAbwesenheiten> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<VerwaltungVonAbwesenheiten>(columnName, value, null);
        }

        public static IList<VerwaltungVonAbwesenheiten> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<VerwaltungVonAbwesenheiten>(columnName, value, null);
        }

        /// <summary>
        /// Runs caller-supplied SQL and maps the resulting rows to this type through the generic
        /// helper.
        /// </summary>
        public static IList<VerwaltungVonAbwesenheiten> ObjectsUsingSql(string sql, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<VerwaltungVonAbwesenheiten>(sql, settings);
        }

        /// <summary>
        /// The value is passed on with as string, so a value that is not a string reaches the LIKE
        /// condition as null.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheiten), new LikeCondition(columnName, value as string));
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            // Builds an equality condition on a single column and leaves the rest of the statement
            // to the generic builder.
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheiten), new EqualCondition(new EqualColumn(columnName), value));
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheiten), condition, null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheiten), condition, orderByColumns, null);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element array, while null stays null, so
            // the generic builder receives either no ordering or exactly one column.
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheiten), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheiten), condition, orderByColumns, null);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList <OrderByColumn> orderByColumns, string tableNameInSql)
        {
            // The remaining overloads pass their condition, order list and optional table name on
            // to Object.BuildSelectStatement for this type.
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheiten), condition, orderByColumns, tableNameInSql);
        }

        #endregion

    }
}
