/*
 * Base for a stored absence record whose attributes each live in a value wrapper created in the
 * constructor, while the public properties only read and write that wrapper's _Value. Loading goes
 * through UpdateObjectFromPersistentValues and saving through AddUpdateAssignments and
 * AddUpdateCommandParameters, which must name the same columns in step. The XML and
 * DataObjects.Abwesenheit conversions mirror that same attribute set. The Anhang column is read
 * only on first access, through the ReadAllColumns flag, and the Historieneinträge list is cached
 * in a field that RefreshDynamicValues clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Tools.Serialization;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using File = de.ixvivia.Charis.Objects.Objects.File;

namespace de.ixvivia.Panda.Objects.Objects;

/// <summary>
/// Maps to the table Abwesenheit, which DbTableName, TableName and EntityName all name. The static
/// helpers below are typed as Abwesenheit rather than as this abstract base.
/// </summary>
public abstract class AbwesenheitBase : Object
{
    /// <summary>
    /// Cache behind the Historieneinträge property. It is filled from GetHistorieneinträge on first
    /// read and reset to null by RefreshDynamicValues, so the next read loads the list again. A
    /// null result is not kept, so the load is tried again on every read until it returns a list.
    /// </summary>
    protected IList<Abwesenheitshistorieneintrag>? historieneinträge;

    /// <summary>
    /// Workflow actions left to a derived class. Like the row actions further down, each takes the
    /// administration context and returns a nullable string.
    /// </summary>
    public abstract string? Beantragen(IObjectAdministration admin);

    public abstract string? AntragZurücknehmen(IObjectAdministration admin);

    public abstract string? Wiederholen(IObjectAdministration admin, ParameterFürAbwesenheitWiederholen parameter);

    public abstract string? Genehmigen(IObjectAdministration admin);

    public abstract string? Ablehnen(IObjectAdministration admin);

    /// <summary>
    /// Supplies the history entries the first time Historieneinträge is read after construction or
    /// after a refresh.
    /// </summary>
    public abstract IList<Abwesenheitshistorieneintrag>? GetHistorieneinträge();

    public override string DbTableName => "Abwesenheit";

    /// <summary>
    /// Returns the display text in Anzeige when it is set and otherwise the base representation.
    /// KeyIdMap keys and the progress message in DeepCopyFrom are built from this text.
    /// </summary>
    public override string ToString()
    {
        return Anzeige is null ? base.ToString() : Anzeige.ToString();
    }

    /// <summary>
    /// Creates new child rows of a composition. Only the exact, case-sensitive name
    /// Historieneinträge yields a new entry, made with NewComposition and the name Abwesenheit. Any
    /// other name returns null.
    /// </summary>
    public override Object? AddObjectFor(string attributeName)
    {
        if (attributeName == "Historieneinträge")
        {
            return NewComposition<Abwesenheitshistorieneintrag>("Abwesenheit");
        }

        return null;
    }

    /// <summary>
    /// The three row actions forward to the administration context for the Historieneinträge
    /// attribute and return null. That name must match the one used in AddObjectFor and
    /// CompositionPropertyNames.
    /// </summary>
    public virtual string? AbwesenheitshistorieneintragAusHistorieneinträgeÖffnen(IObjectAdministration admin)
    {
        admin.ActivateSelectedRow("Historieneinträge");
        return null;
    }

    public virtual string? AbwesenheitshistorieneintragInHistorieneinträgeAnlegen(IObjectAdministration admin)
    {
        admin.AddRow("Historieneinträge", true);
        return null;
    }

    public virtual string? AbwesenheitshistorieneintragAusHistorieneinträgeLöschen(IObjectAdministration admin)
    {
        admin.DeleteSelectedRow("Historieneinträge");
        return null;
    }

    /// <summary>
    /// Returns the constant 1, which matches the single entry in CompositionPropertyNames.
    /// </summary>
    public int GetCompositionObjectsCount()
    {
        return 1;
    }

    /// <summary>
    /// Copies attribute values from source onto this object after reporting progress with the
    /// source's text. Each value is read with ?., so a null source clears the copied attributes to
    /// null instead of throwing.
    /// </summary>
    public virtual void DeepCopyFrom(Abwesenheit? source, ProgressObserver? progressObserver = null)
    {
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        // The base copy runs before quiet mode starts. The assignments below run in quiet mode,
        // and StopQuietMode in the finally block ends it even if a setter throws.
        base.DeepCopyFrom(source);
        try
        {
            StartQuietMode();

            Von = source?.Von;
            VonDatum = source?.VonDatum;
            VonUhrzeit = source?.VonUhrzeit;
            Bis = source?.Bis;
            BisDatum = source?.BisDatum;
            BisUhrzeit = source?.BisUhrzeit;
            Begründung = source?.Begründung;
            AnzahlKalendertage = source?.AnzahlKalendertage;
            AnzahlFeiertage = source?.AnzahlFeiertage;
            AnzahlBetroffenerArbeitstage = source?.AnzahlBetroffenerArbeitstage;
            AnzahlBetroffenerSollstunden = source?.AnzahlBetroffenerSollstunden;
            AnzahlEffektiverSollstundenAndererAbwesenheiten = source?.AnzahlEffektiverSollstundenAndererAbwesenheiten;
            EffektiveAnzahlSollstunden = source?.EffektiveAnzahlSollstunden;
            EffektiveArbeitstage = source?.EffektiveArbeitstage;
            Anzeige = source?.Anzeige;
            Art = source?.Art;
            Status = source?.Status;
            // Goes through the Anhang setter, which copies the source file into this object's own
            // File and writes that File to the database at once, so a deep copy that carries an
            // attachment already writes to storage. A null value only clears the wrapper.
            Anhang = source?.Anhang;
        }
        finally
        {
            StopQuietMode();
        }
    }

    /// <summary>
    /// Forces every attribute to be read by calling each property getter once. It then logs how
    /// long this took, under this method's name and this object's text.
    /// </summary>
    public override void DeepLoad()
    {
        DateTime from = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try
        {
            // The comparisons exist only to call the getters; the results stored in dummy are
            // discarded.
            bool dummy = Id != null;
            dummy = Loid != null;
            dummy = CreatedOn != null;
            dummy = UpdatedOn != null;
            dummy = SortKey != null;
            dummy = Mitarbeiter != null;
            dummy = Von != null;
            dummy = VonDatum != null;
            dummy = VonUhrzeit != null;
            dummy = Bis != null;
            dummy = BisDatum != null;
            dummy = BisUhrzeit != null;
            dummy = Begründung != null;
            dummy = AnzahlKalendertage != null;
            dummy = AnzahlFeiertage != null;
            dummy = AnzahlBetroffenerArbeitstage != null;
            dummy = AnzahlBetroffenerSollstunden != null;
            dummy = AnzahlEffektiverSollstundenAndererAbwesenheiten != null;
            dummy = EffektiveAnzahlSollstunden != null;
            dummy = EffektiveArbeitstage != null;
            dummy = Anzeige != null;
            dummy = Art != null;
            dummy = Status != null;
            // Reading Anhang triggers the attachment's lazy load when it has not been read yet,
            // and its Content is read as well.
            byte[] data = Anhang?.Content;
        }
        finally
        {
            StopQuietMode();
            // The timing is logged in the finally block, so a failure while loading is still
            // logged. The duration is measured from the time taken before base.DeepLoad.
            var method = System.Reflection.MethodBase.GetCurrentMethod();
            if (method is not null)
            {
                Log.LogDuration(method, from, ToString());
            }
        }
    }

    /// <summary>
    /// Each wrapper gets this object as its owner and the attribute name that the persistence and
    /// XML code use as a key. These names must match the strings in
    /// UpdateObjectFromPersistentValues, AddUpdateAssignments and ColumnNames. The three references
    /// Mitarbeiter, Art and Status are created with userResolvable false.
    /// </summary>
    protected AbwesenheitBase()
        : base()
    {
        v_Mitarbeiter = new(this, "Mitarbeiter", userResolvable: false);
        v_Von = new(this, "Von");
        v_VonDatum = new(this, "VonDatum");
        v_VonUhrzeit = new(this, "VonUhrzeit");
        v_Bis = new(this, "Bis");
        v_BisDatum = new(this, "BisDatum");
        v_BisUhrzeit = new(this, "BisUhrzeit");
        v_Begründung = new(this, "Begründung");
        v_AnzahlKalendertage = new(this, "AnzahlKalendertage");
        v_AnzahlFeiertage = new(this, "AnzahlFeiertage");
        v_AnzahlBetroffenerArbeitstage = new(this, "AnzahlBetroffenerArbeitstage");
        v_AnzahlBetroffenerSollstunden = new(this, "AnzahlBetroffenerSollstunden");
        v_AnzahlEffektiverSollstundenAndererAbwesenheiten = new(this, "AnzahlEffektiverSollstundenAndererAbwesenheiten");
        v_EffektiveAnzahlSollstunden = new(this, "EffektiveAnzahlSollstunden");
        v_EffektiveArbeitstage = new(this, "EffektiveArbeitstage");
        v_Anzeige = new(this, "Anzeige");
        v_Art = new(this, "Art", userResolvable: false);
        v_Status = new(this, "Status", userResolvable: false);
        v_Anhang = new(this, "Anhang");
    }

    /// <summary>
    /// Reference to the employee. The setter writes the wrapper only when the new value differs by
    /// Equals, so setting the same object again leaves the wrapper untouched. Art and Status follow
    /// the same pattern.
    /// </summary>
    public Mitarbeiter? Mitarbeiter
    {
        get => v_Mitarbeiter._Value;
        set
        {
            if (!Equals(v_Mitarbeiter._Value, value))
            {
                v_Mitarbeiter._Value = value;
            }
        }
    }

    public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

    /// <summary>
    /// Von and Bis hold full instants, while VonDatum/VonUhrzeit and BisDatum/BisUhrzeit keep the
    /// date and the time of day in separate wrappers.
    /// </summary>
    public DateTime? Von
    {
        get => v_Von._Value;
        set => v_Von._Value = value;
    }

    public InstantValue v_Von { get; }

    public DateTime? VonDatum
    {
        get => v_VonDatum._Value;
        set => v_VonDatum._Value = value;
    }

    public DateValue v_VonDatum { get; }

    public TimeSpan? VonUhrzeit
    {
        get => v_VonUhrzeit._Value;
        set => v_VonUhrzeit._Value = value;
    }

    public TimeValue v_VonUhrzeit { get; }

    public DateTime? Bis
    {
        get => v_Bis._Value;
        set => v_Bis._Value = value;
    }

    public InstantValue v_Bis { get; }

    public DateTime? BisDatum
    {
        get => v_BisDatum._Value;
        set => v_BisDatum._Value = value;
    }

    public DateValue v_BisDatum { get; }

    public TimeSpan? BisUhrzeit
    {
        get => v_BisUhrzeit._Value;
        set => v_BisUhrzeit._Value = value;
    }

    public TimeValue v_BisUhrzeit { get; }

    public string? Begründung
    {
        get => v_Begründung._Value;
        set => v_Begründung._Value = value;
    }

    public StringValue v_Begründung { get; }

    /// <summary>
    /// The day and hour counts are decimals, so fractional values such as 0.5 can be stored.
    /// </summary>
    public decimal? AnzahlKalendertage
    {
        get => v_AnzahlKalendertage._Value;
        set => v_AnzahlKalendertage._Value = value;
    }

    public RealValue v_AnzahlKalendertage { get; }

    public decimal? AnzahlFeiertage
    {
        get => v_AnzahlFeiertage._Value;
        set => v_AnzahlFeiertage._Value = value;
    }

    public RealValue v_AnzahlFeiertage { get; }

    public decimal? AnzahlBetroffenerArbeitstage
    {
        get => v_AnzahlBetroffenerArbeitstage._Value;
        set => v_AnzahlBetroffenerArbeitstage._Value = value;
    }

    public RealValue v_AnzahlBetroffenerArbeitstage { get; }

    public decimal? AnzahlBetroffenerSollstunden
    {
        get => v_AnzahlBetroffenerSollstunden._Value;
        set => v_AnzahlBetroffenerSollstunden._Value = value;
    }

    public RealValue v_AnzahlBetroffenerSollstunden { get; }

    public decimal? AnzahlEffektiverSollstundenAndererAbwesenheiten
    {
        get => v_AnzahlEffektiverSollstundenAndererAbwesenheiten._Value;
        set => v_AnzahlEffektiverSollstundenAndererAbwesenheiten._Value = value;
    }

    public RealValue v_AnzahlEffektiverSollstundenAndererAbwesenheiten { get; }

    public decimal? EffektiveAnzahlSollstunden
    {
        get => v_EffektiveAnzahlSollstunden._Value;
        set => v_EffektiveAnzahlSollstunden._Value = value;
    }

    public RealValue v_EffektiveAnzahlSollstunden { get; }

    public decimal? EffektiveArbeitstage
    {
        get => v_EffektiveArbeitstage._Value;
        set => v_EffektiveArbeitstage._Value = value;
    }

    public RealValue v_EffektiveArbeitstage { get; }

    /// <summary>
    /// Display text. ToString returns it and IdentifyingAttributeName names it.
    /// </summary>
    public string? Anzeige
    {
        get => v_Anzeige._Value;
        set => v_Anzeige._Value = value;
    }

    public StringValue v_Anzeige { get; }

    public Abwesenheitsart? Art
    {
        get => v_Art._Value;
        set
        {
            if (!Equals(v_Art._Value, value))
            {
                v_Art._Value = value;
            }
        }
    }

    public ReferenceByIdValue<Abwesenheitsart> v_Art { get; }

    /// <summary>
    /// Read-only, lazily loaded list of history entries. There is no setter; new entries come
    /// through AddObjectFor or the row actions.
    /// </summary>
    public IList<Abwesenheitshistorieneintrag>? Historieneinträge
    {
        get
        {
            historieneinträge ??= GetHistorieneinträge();
            return historieneinträge;
        }
    }

    public Abwesenheitsstatus? Status
    {
        get => v_Status._Value;
        set
        {
            if (!Equals(v_Status._Value, value))
            {
                v_Status._Value = value;
            }
        }
    }

    public ReferenceByIdValue<Abwesenheitsstatus> v_Status { get; }

    /// <summary>
    /// The attachment is not among ColumnNames, so a normal read can leave it null. On first access
    /// while ReadAllColumns is still false, the getter sets the flag, calls ReadFromDatabase, marks
    /// the object as amended and returns what was read. While the flag stays true, a null
    /// attachment is returned as null without another read.
    /// </summary>
    public File? Anhang
    {
        get
        {
            if (v_Anhang._Value is not null)
            {
                return v_Anhang._Value;
            }
            else
            {
                if (ReadAllColumns)
                {
                    return v_Anhang._Value;
                }
                else
                {
                    ReadAllColumns = true;
                    ReadFromDatabase();
                    // OnAmended also notifies Mitarbeiter through the override below.
                    OnAmended();
                    return v_Anhang._Value;
                }
            }
        }
        set
        {
            // A null value clears the wrapper; no stored file is deleted here. A value equal to
            // the current file is ignored. Otherwise the value itself is not stored: its contents
            // are copied into the held File, and that File is written to the database straight
            // away.
            if (value is null)
            {
                v_Anhang._Value = null;
                return;
            }
            if (v_Anhang._Value is not null && Equals(v_Anhang._Value, value))
            {
                return;
            }
            // Reuses the File already held and creates one only when none exists, so repeated
            // assignments update a single File object.
            v_Anhang._Value ??= NewObject<File>();
            v_Anhang._Value.DeepCopyFrom(value);
            v_Anhang._Value.WriteToDatabase(true);
        }
    }

    /// <summary>
    /// Write-only shortcut that hands a file path to the wrapper. It bypasses the copy-and-write
    /// steps of the Anhang setter.
    /// </summary>
    public string? Anhang_AsFilePath
    {
        set => v_Anhang.ValueAsFilePath = value;
    }

    public FileValue v_Anhang { get; }

    /// <summary>
    /// After the base handling, the referenced employee is notified as well. When Mitarbeiter is
    /// null, nothing more happens.
    /// </summary>
    public override void OnAmended()
    {
        base.OnAmended();
        Mitarbeiter?.OnAmended();
    }

    /// <summary>
    /// Reports a change when the base or any single wrapper reports one. A new attribute needs its
    /// wrapper added here, or edits to it go unreported by this check.
    /// </summary>
    public override bool IsAmended()
    {
        if ((base.IsAmended() || v_Mitarbeiter.IsAmended() || v_Von.IsAmended() || v_VonDatum.IsAmended() || v_VonUhrzeit.IsAmended() || v_Bis.IsAmended()
                || v_BisDatum.IsAmended() || v_BisUhrzeit.IsAmended() || v_Begründung.IsAmended() || v_AnzahlKalendertage.IsAmended() || v_AnzahlFeiertage.IsAmended()
                || v_AnzahlBetroffenerArbeitstage.IsAmended() || v_AnzahlBetroffenerSollstunden.IsAmended() || v_AnzahlEffektiverSollstundenAndererAbwesenheiten.IsAmended()
                || v_EffektiveAnzahlSollstunden.IsAmended() || v_EffektiveArbeitstage.IsAmended() || v_Anzeige.IsAmended() || v_Art.IsAmended() || v_Status.IsAmended())
            || v_Anhang.IsAmended())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets every wrapper after the base values. This list covers the same wrappers that
    /// IsAmended checks.
    /// </summary>
    public override void ReinitValues()
    {
        base.ReinitValues();
        v_Mitarbeiter.Reinit();
        v_Von.Reinit();
        v_VonDatum.Reinit();
        v_VonUhrzeit.Reinit();
        v_Bis.Reinit();
        v_BisDatum.Reinit();
        v_BisUhrzeit.Reinit();
        v_Begründung.Reinit();
        v_AnzahlKalendertage.Reinit();
        v_AnzahlFeiertage.Reinit();
        v_AnzahlBetroffenerArbeitstage.Reinit();
        v_AnzahlBetroffenerSollstunden.Reinit();
        v_AnzahlEffektiverSollstundenAndererAbwesenheiten.Reinit();
        v_EffektiveAnzahlSollstunden.Reinit();
        v_EffektiveArbeitstage.Reinit();
        v_Anzeige.Reinit();
        v_Art.Reinit();
        v_Status.Reinit();
        v_Anhang.Reinit();
    }

    public override void ResetTransientValues()
    {
        base.ResetTransientValues();
    }

    protected override void WriteSingleValueCompositions()
    {
        base.WriteSingleValueCompositions();
    }

    /// <summary>
    /// Deletes the dependent rows: the base compositions first, then the attachment, then each
    /// history entry. Reading Anhang and Historieneinträge here can itself load data from the
    /// database through their lazy getters before anything is deleted.
    /// </summary>
    protected override void DeleteCompositions()
    {
        base.DeleteCompositions();
        Anhang?.DeleteInDatabase();
        // Historieneinträge is read twice here. Once the list is loaded, the cached field makes
        // both reads return the same list.
        if (Historieneinträge is not null)
        {
            foreach (var singleHistorieneinträge in Historieneinträge!)
            {
                singleHistorieneinträge.DeleteInDatabase();
            }
        }
    }

    /// <summary>
    /// Drops the cached history so the next read fetches it again, and refreshes the referenced
    /// employee.
    /// </summary>
    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();
        historieneinträge = null;
        Mitarbeiter?.Refresh();
    }

    /// <summary>
    /// Applies a column-to-value dictionary. Only keys that are present are assigned, so a
    /// dictionary without the Anhang key leaves the attachment wrapper as it was.
    /// AssignValueQuietly is used instead of the property setters, which bypasses the equality
    /// checks and the Anhang copy-and-write step.
    /// </summary>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        if (value.ContainsKey("Mitarbeiter"))
        {
            v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
        }
        if (value.ContainsKey("Von"))
        {
            v_Von.AssignValueQuietly(value["Von"], "Von");
        }
        if (value.ContainsKey("VonDatum"))
        {
            v_VonDatum.AssignValueQuietly(value["VonDatum"], "VonDatum");
        }
        if (value.ContainsKey("VonUhrzeit"))
        {
            v_VonUhrzeit.AssignValueQuietly(value["VonUhrzeit"], "VonUhrzeit");
        }
        if (value.ContainsKey("Bis"))
        {
            v_Bis.AssignValueQuietly(value["Bis"], "Bis");
        }
        if (value.ContainsKey("BisDatum"))
        {
            v_BisDatum.AssignValueQuietly(value["BisDatum"], "BisDatum");
        }
        if (value.ContainsKey("BisUhrzeit"))
        {
            v_BisUhrzeit.AssignValueQuietly(value["BisUhrzeit"], "BisUhrzeit");
        }
        if (value.ContainsKey("Begründung"))
        {
            v_Begründung.AssignValueQuietly(value["Begründung"], "Begründung");
        }
        if (value.ContainsKey("AnzahlKalendertage"))
        {
            v_AnzahlKalendertage.AssignValueQuietly(value["AnzahlKalendertage"], "AnzahlKalendertage");
        }
        if (value.ContainsKey("AnzahlFeiertage"))
        {
            v_AnzahlFeiertage.AssignValueQuietly(value["AnzahlFeiertage"], "AnzahlFeiertage");
        }
        if (value.ContainsKey("AnzahlBetroffenerArbeitstage"))
        {
            v_AnzahlBetroffenerArbeitstage.AssignValueQuietly(value["AnzahlBetroffenerArbeitstage"], "AnzahlBetroffenerArbeitstage");
        }
        if (value.ContainsKey("AnzahlBetroffenerSollstunden"))
        {
            v_AnzahlBetroffenerSollstunden.AssignValueQuietly(value["AnzahlBetroffenerSollstunden"], "AnzahlBetroffenerSollstunden");
        }
        if (value.ContainsKey("AnzahlEffektiverSollstundenAndererAbwesenheiten"))
        {
            v_AnzahlEffektiverSollstundenAndererAbwesenheiten.AssignValueQuietly(value["AnzahlEffektiverSollstundenAndererAbwesenheiten"],
                "AnzahlEffektiverSollstundenAndererAbwesenheiten");
        }
        if (value.ContainsKey("EffektiveAnzahlSollstunden"))
        {
            v_EffektiveAnzahlSollstunden.AssignValueQuietly(value["EffektiveAnzahlSollstunden"], "EffektiveAnzahlSollstunden");
        }
        if (value.ContainsKey("EffektiveArbeitstage"))
        {
            v_EffektiveArbeitstage.AssignValueQuietly(value["EffektiveArbeitstage"], "EffektiveArbeitstage");
        }
        if (value.ContainsKey("Anzeige"))
        {
            v_Anzeige.AssignValueQuietly(value["Anzeige"], "Anzeige");
        }
        if (value.ContainsKey("Art"))
        {
            v_Art.AssignValueQuietly(value["Art"], "Art");
        }
        if (value.ContainsKey("Status"))
        {
            v_Status.AssignValueQuietly(value["Status"], "Status");
        }
        if (value.ContainsKey("Anhang"))
        {
            v_Anhang.AssignValueQuietly(value["Anhang"], "Anhang");
        }
    }

    /// <summary>
    /// Lists the columns that an update writes. The names must match, one for one, the parameters
    /// added in AddUpdateCommandParameters, and Anhang is included even though ColumnNames omits
    /// it.
    /// </summary>
    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        AddUpdateAssignment(assignments, "Mitarbeiter");
        AddUpdateAssignment(assignments, "Von");
        AddUpdateAssignment(assignments, "VonDatum");
        AddUpdateAssignment(assignments, "VonUhrzeit");
        AddUpdateAssignment(assignments, "Bis");
        AddUpdateAssignment(assignments, "BisDatum");
        AddUpdateAssignment(assignments, "BisUhrzeit");
        AddUpdateAssignment(assignments, "Begründung");
        AddUpdateAssignment(assignments, "AnzahlKalendertage");
        AddUpdateAssignment(assignments, "AnzahlFeiertage");
        AddUpdateAssignment(assignments, "AnzahlBetroffenerArbeitstage");
        AddUpdateAssignment(assignments, "AnzahlBetroffenerSollstunden");
        AddUpdateAssignment(assignments, "AnzahlEffektiverSollstundenAndererAbwesenheiten");
        AddUpdateAssignment(assignments, "EffektiveAnzahlSollstunden");
        AddUpdateAssignment(assignments, "EffektiveArbeitstage");
        AddUpdateAssignment(assignments, "Anzeige");
        AddUpdateAssignment(assignments, "Art");
        AddUpdateAssignment(assignments, "Status");
        AddUpdateAssignment(assignments, "Anhang");
    }

    /// <summary>
    /// The three references are bound through their wrapper's Id, and Anhang is passed as the File
    /// object. Reading Anhang here goes through its getter, so an update of an object whose
    /// attachment was never read first calls ReadFromDatabase with ReadAllColumns set.
    /// </summary>
    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
        AddDbParameter(parameters, "Von", Von);
        AddDbParameter(parameters, "VonDatum", VonDatum);
        AddDbParameter(parameters, "VonUhrzeit", VonUhrzeit);
        AddDbParameter(parameters, "Bis", Bis);
        AddDbParameter(parameters, "BisDatum", BisDatum);
        AddDbParameter(parameters, "BisUhrzeit", BisUhrzeit);
        AddDbParameter(parameters, "Begründung", Begründung);
        AddDbParameter(parameters, "AnzahlKalendertage", AnzahlKalendertage);
        AddDbParameter(parameters, "AnzahlFeiertage", AnzahlFeiertage);
        AddDbParameter(parameters, "AnzahlBetroffenerArbeitstage", AnzahlBetroffenerArbeitstage);
        AddDbParameter(parameters, "AnzahlBetroffenerSollstunden", AnzahlBetroffenerSollstunden);
        AddDbParameter(parameters, "AnzahlEffektiverSollstundenAndererAbwesenheiten", AnzahlEffektiverSollstundenAndererAbwesenheiten);
        AddDbParameter(parameters, "EffektiveAnzahlSollstunden", EffektiveAnzahlSollstunden);
        AddDbParameter(parameters, "EffektiveArbeitstage", EffektiveArbeitstage);
        AddDbParameter(parameters, "Anzeige", Anzeige);
        AddDbParameter(parameters, "Art", v_Art.Id);
        AddDbParameter(parameters, "Status", v_Status.Id);
        AddDbParameter(parameters, "Anhang", Anhang);
    }

    /// <summary>
    /// Imports values from the child elements of node, matched by element name. For dates, times
    /// and numbers, empty text becomes null and any other text is parsed with the invariant
    /// culture. For example, 2.5 gives 2.5, but 2,5 gives 25, because the comma is read as a group
    /// separator. Begründung and Anzeige take the text as it is, so an empty element gives an empty
    /// string. A parse failure throws out of the loop, and the finally block still ends quiet mode.
    /// </summary>
    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        try
        {
            StartQuietMode();

            foreach (XmlNode subNode in node.ChildNodes)
            {
                string? value = subNode.InnerText;
                string? valueLoid = subNode.Attributes?["Loid"]?.Value;
                switch (subNode.Name)
                {
                    // Setting Loid here triggers UpdateObjectInDatabase at once, so importing this
                    // element writes to the database in the middle of the import.
                    case "Loid":
                        Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
                        UpdateObjectInDatabase();
                        break;

                    // A reference is looked up by the element's Loid attribute first and, if that
                    // finds nothing, by the element text against the Anzeige column. A missing or
                    // blank Loid attribute sets the reference to null even if text is present, and
                    // a malformed Loid makes Guid.Parse throw.
                    case "Mitarbeiter":
                        Mitarbeiter = string.IsNullOrWhiteSpace(valueLoid) ? null :
                            ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(valueLoid))
                            ?? ObjectByValue<Mitarbeiter>("Anzeige", value);
                        break;

                    case "Von":
                        Von = string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "VonDatum":
                        VonDatum = string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "VonUhrzeit":
                        VonUhrzeit = string.IsNullOrEmpty(value) ? null : TimeSpan.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "Bis":
                        Bis = string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "BisDatum":
                        BisDatum = string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "BisUhrzeit":
                        BisUhrzeit = string.IsNullOrEmpty(value) ? null : TimeSpan.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "Begründung":
                        Begründung = value;
                        break;

                    case "AnzahlKalendertage":
                        AnzahlKalendertage = string.IsNullOrEmpty(value) ? null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "AnzahlFeiertage":
                        AnzahlFeiertage = string.IsNullOrEmpty(value) ? null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "AnzahlBetroffenerArbeitstage":
                        AnzahlBetroffenerArbeitstage = string.IsNullOrEmpty(value) ? null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "AnzahlBetroffenerSollstunden":
                        AnzahlBetroffenerSollstunden = string.IsNullOrEmpty(value) ? null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "AnzahlEffektiverSollstundenAndererAbwesenheiten":
                        AnzahlEffektiverSollstundenAndererAbwesenheiten = string.IsNullOrEmpty(value)
                            ? null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "EffektiveAnzahlSollstunden":
                        EffektiveAnzahlSollstunden = string.IsNullOrEmpty(value) ? null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "EffektiveArbeitstage":
                        EffektiveArbeitstage = string.IsNullOrEmpty(value) ? null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "Anzeige":
                        Anzeige = value;
                        break;

                    // Uses the same lookup as Mitarbeiter, with the fallback matching Bezeichnung
                    // here and Name for Status.
                    case "Art":
                        Art = string.IsNullOrWhiteSpace(valueLoid) ? null :
                            ObjectByValue<Abwesenheitsart>("Loid", Guid.Parse(valueLoid))
                            ?? ObjectByValue<Abwesenheitsart>("Bezeichnung", value);
                        break;

                    case "Status":
                        Status = string.IsNullOrWhiteSpace(valueLoid) ? null :
                            ObjectByValue<Abwesenheitsstatus>("Loid", Guid.Parse(valueLoid))
                            ?? ObjectByValue<Abwesenheitsstatus>("Name", value);
                        break;

                    // The attachment is built from the whole element and assigned through the
                    // setter, which writes the file to the database immediately.
                    case "Anhang":
                        Anhang = File.FromXmlNode(subNode);
                        break;

                    // Elements not listed here, including Historieneinträge, are skipped.
                    default:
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
    /// Writes the attributes after the base elements in a fixed order, with the history entries
    /// nested between Art and Status. Reading Historieneinträge and Anhang here can load them from
    /// the database.
    /// </summary>
    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);
        writer.WriteElement("Mitarbeiter", Mitarbeiter);
        writer.WriteElement("Von", Von);
        writer.WriteElement("VonDatum", VonDatum);
        writer.WriteElement("VonUhrzeit", VonUhrzeit);
        writer.WriteElement("Bis", Bis);
        writer.WriteElement("BisDatum", BisDatum);
        writer.WriteElement("BisUhrzeit", BisUhrzeit);
        writer.WriteElement("Begründung", Begründung);
        writer.WriteElement("AnzahlKalendertage", AnzahlKalendertage);
        writer.WriteElement("AnzahlFeiertage", AnzahlFeiertage);
        writer.WriteElement("AnzahlBetroffenerArbeitstage", AnzahlBetroffenerArbeitstage);
        writer.WriteElement("AnzahlBetroffenerSollstunden", AnzahlBetroffenerSollstunden);
        writer.WriteElement("AnzahlEffektiverSollstundenAndererAbwesenheiten", AnzahlEffektiverSollstundenAndererAbwesenheiten);
        writer.WriteElement("EffektiveAnzahlSollstunden", EffektiveAnzahlSollstunden);
        writer.WriteElement("EffektiveArbeitstage", EffektiveArbeitstage);
        writer.WriteElement("Anzeige", Anzeige);
        writer.WriteElement("Art", Art);
        writer.IncludeElement("Historieneinträge", Historieneinträge?.Select(x => (Object)x).ToArray());
        writer.WriteElement("Status", Status);
        writer.WriteElement("Anhang", Anhang);
    }

    /// <summary>
    /// Builds a flat copy for transfer. References become their Loid, and the history entries
    /// become a list of Loids that leaves out entries without one. The attachment becomes Base64
    /// text. Reading these properties can trigger the lazy loads.
    /// </summary>
    public DataObjects.Abwesenheit ToDataObject()
    {
        return new DataObjects.Abwesenheit()
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,

            Mitarbeiter = Mitarbeiter?.Loid,
            Von = Von,
            VonDatum = VonDatum,
            VonUhrzeit = VonUhrzeit,
            Bis = Bis,
            BisDatum = BisDatum,
            BisUhrzeit = BisUhrzeit,
            Begründung = Begründung,
            AnzahlKalendertage = AnzahlKalendertage,
            AnzahlFeiertage = AnzahlFeiertage,
            AnzahlBetroffenerArbeitstage = AnzahlBetroffenerArbeitstage,
            AnzahlBetroffenerSollstunden = AnzahlBetroffenerSollstunden,
            AnzahlEffektiverSollstundenAndererAbwesenheiten = AnzahlEffektiverSollstundenAndererAbwesenheiten,
            EffektiveAnzahlSollstunden = EffektiveAnzahlSollstunden,
            EffektiveArbeitstage = EffektiveArbeitstage,
            Anzeige = Anzeige,
            Art = Art?.Loid,
            Historieneinträge = Historieneinträge?.Where(x => x.Loid is not null).Select(x => x.Loid!.Value).ToList(),
            Status = Status?.Loid,
            Anhang = Anhang?.ToBase64(),
        };
    }

    /// <summary>
    /// Reverses ToDataObject. Id and SortKey are not taken over, and references are resolved by
    /// Loid. The values go through the property setters outside quiet mode.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.Abwesenheit from)
    {
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;

        Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
        Von = from.Von;
        VonDatum = from.VonDatum;
        VonUhrzeit = from.VonUhrzeit;
        Bis = from.Bis;
        BisDatum = from.BisDatum;
        BisUhrzeit = from.BisUhrzeit;
        Begründung = from.Begründung;
        AnzahlKalendertage = from.AnzahlKalendertage;
        AnzahlFeiertage = from.AnzahlFeiertage;
        AnzahlBetroffenerArbeitstage = from.AnzahlBetroffenerArbeitstage;
        AnzahlBetroffenerSollstunden = from.AnzahlBetroffenerSollstunden;
        AnzahlEffektiverSollstundenAndererAbwesenheiten = from.AnzahlEffektiverSollstundenAndererAbwesenheiten;
        EffektiveAnzahlSollstunden = from.EffektiveAnzahlSollstunden;
        EffektiveArbeitstage = from.EffektiveArbeitstage;
        Anzeige = from.Anzeige;
        Art = ObjectByLoid<Abwesenheitsart>(from.Art);
        Status = ObjectByLoid<Abwesenheitsstatus>(from.Status);
        // An existing attachment is updated from the Base64 text and the result is assigned back
        // through the setter; without one, a new File is built from the text. Reading Anhang for
        // this check may first call ReadFromDatabase with all columns.
        Anhang = Anhang is not null ? Anhang?.UpdateFromBase64(from.Anhang) : File.FromBase64String(from.Anhang);
    }

    public override string EntityName => "Abwesenheit";

    /// <summary>
    /// Prefixes each entry of ColumnNames with the alias and brackets and joins them with commas.
    /// For example, prefix x gives x.[Id], x.[Loid] and so on, without Anhang.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();

    public static Abwesenheit NewObject() => NewObject<Abwesenheit>();

    /// <summary>
    /// Maps a display key to the Id of each stored object, optionally only the objects whose
    /// inverseAttributeName column equals the target's Id. The key is the object's ToString text, a
    /// space, then the technical form of its Id. Objects without an Id are skipped, and
    /// ToDictionary throws if two objects give the same key.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
    {
        // A target that is null or not an Object gives a null Id, which is still passed on to the
        // lookup.
        int? inverseTargetId = (inverseAttributeTarget as Object)?.Id;
        var objects = string.IsNullOrEmpty(inverseAttributeName)
            ? AllObjects<Abwesenheit>()
            : ObjectsByValue<Abwesenheit>(inverseAttributeName, inverseTargetId);
        // Objects without an Id are filtered out first, so the ?? 0 fallback is never taken.
        return objects
            .Where(x => x.Id is not null)
            .ToDictionary(x => $"{x.ToString()} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
    }

    public static IList<Abwesenheit> AllObjects(DatabaseSettings? settings = null) => AllObjects<Abwesenheit>(settings);

    /// <summary>
    /// Fetches at most ten objects per call, ordered by UpdatedOn and then Id, both ascending.
    /// additionalJoins and additionalConditions are pasted into the SQL text, and because the where
    /// clause starts with 1=1, each condition must begin with its own and. GetKnownUpToSqlCondition
    /// turns the knownUpTo values into a further condition on alias x.
    /// </summary>
    public static IList<Abwesenheit> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) => ObjectsUsingSql<Abwesenheit>(
        $"""
            select top 10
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
                x.Id asc
            """);

    public static Abwesenheit? ObjectById(int? id, DatabaseSettings? settings = null) => ObjectById<Abwesenheit>(id, settings);

    public static Abwesenheit? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) => ObjectByLoid<Abwesenheit>(loid, settings);

    public static Abwesenheit OwnObject() => OwnObject<Abwesenheit>();

    public static IList<Abwesenheit> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<Abwesenheit>(columnName, value);

    public static IList<Abwesenheit> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<Abwesenheit>(columnName, value);

    public static IList<Abwesenheit> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<Abwesenheit>(columnName, value);

    public static IList<Abwesenheit> ObjectsByValue(string columnName, int? value) => ObjectsByValue<Abwesenheit>(columnName, value);

    public static IList<Abwesenheit> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<Abwesenheit>(columnName, value);

    public static IList<Abwesenheit> ObjectsByValue(string columnName, string? value) => ObjectsByValue<Abwesenheit>(columnName, value);

    public static IList<Abwesenheit> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) => ObjectsUsingSql<Abwesenheit>(sql, settings);

    /// <summary>
    /// value is cast with as, so anything that is not a string reaches LikeCondition as null.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object? value) =>
        BuildSelectStatement(typeof(Abwesenheit), new LikeCondition(columnName, value as string));

    public static string BuildSelectStatement(string columnName, object? value) => BuildSelectStatement(typeof(Abwesenheit), new EqualCondition(new EqualColumn(columnName), value));

    public static string BuildSelectStatement(SqlCondition condition) => BuildSelectStatement(typeof(Abwesenheit), condition, (OrderByColumn?)null);

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) =>
        BuildSelectStatement(typeof(Abwesenheit), condition, orderByColumns, name: null);

    /// <summary>
    /// A single order column is wrapped in a one-element list, while null stays null rather than
    /// becoming an empty list.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) =>
        BuildSelectStatement(typeof(Abwesenheit), condition, orderByColumns is null ? null : [orderByColumns], name);

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) =>
        BuildSelectStatement(typeof(Abwesenheit), condition, orderByColumns);

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) => BuildSelectStatement(typeof(Abwesenheit), condition, orderByColumns, tableNameInSql);

    public static readonly string TableName = "Abwesenheit";
    /// <summary>
    /// GetColumnNamesAsString builds its select lists from this array, which has no Anhang, so
    /// those queries do not fetch the attachment.
    /// </summary>
    public new static readonly string[] ColumnNames = ["Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "Von", "VonDatum", "VonUhrzeit", "Bis", "BisDatum", "BisUhrzeit", "Begründung", "AnzahlKalendertage", "AnzahlFeiertage", "AnzahlBetroffenerArbeitstage", "AnzahlBetroffenerSollstunden", "AnzahlEffektiverSollstundenAndererAbwesenheiten", "EffektiveAnzahlSollstunden", "EffektiveArbeitstage", "Anzeige", "Art", "Status"];
    /// <summary>
    /// The same list as ColumnNames with Anhang added.
    /// </summary>
    public static readonly string[] AllColumnNames = ["Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "Von", "VonDatum", "VonUhrzeit", "Bis", "BisDatum", "BisUhrzeit", "Begründung", "AnzahlKalendertage", "AnzahlFeiertage", "AnzahlBetroffenerArbeitstage", "AnzahlBetroffenerSollstunden", "AnzahlEffektiverSollstundenAndererAbwesenheiten", "EffektiveAnzahlSollstunden", "EffektiveArbeitstage", "Anzeige", "Art", "Status", "Anhang"];
    public new static readonly string[] CompositionPropertyNames = ["Historieneinträge"];
    /// <summary>
    /// Names Anzeige, the attribute whose text ToString returns when it is set.
    /// </summary>
    public static readonly string IdentifyingAttributeName = "Anzeige";
}
