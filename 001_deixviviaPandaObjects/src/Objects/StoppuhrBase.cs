/*
 * Defines the abstract persistent base for a stopwatch record stored in the table "Stoppuhr".
 * Twelve stored values are each wrapped in a value object that the constructor creates. Seven
 * computed values (three option lists, three bool flags and a rate) come from abstract getters and
 * are cached in nullable fields until RefreshDynamicValues clears them. The generated procedures
 * move the stored values between the value objects and the database row, XML and a flat
 * DataObjects.Stoppuhr. The start, stop and discard actions are abstract, and the static members
 * forward to the generic lookups of the base Object with the type Stoppuhr.
 */
using System;
using System.Xml;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects {
  /// <summary>
  /// Object here is the alias to the framework base class named in the using list, not
  /// System.Object. Every stored attribute name must appear identically in the constructor,
  /// IsAmended, ReinitValues, UpdateObjectFromPersistentValues, AddUpdateAssignments,
  /// AddUpdateCommandParameters, the XML methods, the data object methods and ColumnNames, so
  /// adding a value means touching each of them.
  /// </summary>
  public abstract class StoppuhrBase : Object {
    /// <summary>
    /// Caches for the computed values; null means not yet computed, and RefreshDynamicValues resets
    /// all seven to null.
    /// </summary>
    protected IList<Organisation>? möglicheOrganisationen;
    protected IList<Aktivität>? möglicheAktivitäten;
    protected IList<Tätigkeit>? möglicheTätigkeiten;
    /// <summary>
    /// For these nullable caches, a getter that returns null leaves HasValue false, so that value
    /// is recomputed on every read instead of being cached.
    /// </summary>
    protected bool? startMöglich;
    protected bool? stoppMöglich;
    protected bool? verwerfenMöglich;
    protected decimal? effektiverStundensatzInEUR;

    /// <summary>
    /// The actions have no body here; each concrete subclass supplies them and decides what the
    /// returned string means.
    /// </summary>
    public abstract string? Start(IObjectAdministration admin);
    public abstract bool StopUndStart_PrepareParameter(IObjectAdministration admin, ParameterFürStopUndStart parameter);
    public abstract string? StopUndStart(IObjectAdministration admin, ParameterFürStopUndStart parameter);
    public abstract string? Stop(IObjectAdministration admin);
    public abstract string? Verwerfen(IObjectAdministration admin);
    /// <summary>
    /// These getters are called only by the caching properties below, and only while the matching
    /// cache field is empty.
    /// </summary>
    public abstract IList<Organisation> GetMöglicheOrganisationen();
    public abstract IList<Aktivität> GetMöglicheAktivitäten();
    public abstract IList<Tätigkeit> GetMöglicheTätigkeiten();
    public abstract bool? GetStartMöglich();
    public abstract bool? GetStoppMöglich();
    public abstract bool? GetVerwerfenMöglich();
    public abstract decimal? GetEffektiverStundensatzInEUR();

    /// <summary>
    /// Same text as the static TableName, so the instance and the static paths name one table.
    /// </summary>
    public override string DbTableName => "Stoppuhr";

    /// <summary>
    /// Only the three option-list attribute names yield a new element, of that list's element type;
    /// any other name gives null, including the single references. For example,
    /// "MöglicheAktivitäten" yields a new Aktivität, while "Aktivität" falls to the default arm and
    /// yields null.
    /// </summary>
    public override Object? AddObjectFor(string attributeName) => attributeName switch {
      "MöglicheOrganisationen" => NewObject<Organisation>(),
      "MöglicheAktivitäten" => NewObject<Aktivität>(),
      "MöglicheTätigkeiten" => NewObject<Tätigkeit>(),
      _ => null,
    };

    /// <summary>
    /// Constant result that does not depend on any value of the object.
    /// </summary>
    public int GetCompositionObjectsCount() => 1;

    /// <summary>
    /// Reports progress before anything is copied, then lets the base copy its part, then copies
    /// the twelve stored values. With a null source every value is set to null. The computed caches
    /// are not copied and keep whatever this object held.
    /// </summary>
    public virtual void DeepCopyFrom(Stoppuhr? source, ProgressObserver? progressObserver = null) {
      progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
      base.DeepCopyFrom(source);
      // StopQuietMode sits in the finally block, so the mode is ended even when an assignment
      // throws.
      StartQuietMode();
      try {
        this.Owner = source?.Owner;
        this.Mitarbeiter = source?.Mitarbeiter;
        this.Organisation = source?.Organisation;
        this.Aktivität = source?.Aktivität;
        this.Tätigkeit = source?.Tätigkeit;
        this.Tätigkeitsdetails = source?.Tätigkeitsdetails;
        this.Beginn = source?.Beginn;
        this.DauerAnzeige = source?.DauerAnzeige;
        this.Gestartet = source?.Gestartet;
        this.MitarbeiterAnzeige = source?.MitarbeiterAnzeige;
        this.AnzeigeFakturierbareStunden = source?.AnzeigeFakturierbareStunden;
        this.WertInEUR = source?.WertInEUR;
      }
      finally {
        StopQuietMode();
      }
    }

    /// <summary>
    /// Forces every stored value to be read once through its getter, so any loading those getters
    /// perform happens here rather than on a later access. The computed properties are not touched,
    /// so their caches stay as they are.
    /// </summary>
    public override void DeepLoad() {
      // Taken before base.DeepLoad, so the logged duration covers the base load as well as the
      // reads below.
      var startLoadTime = DateTime.Now;
      base.DeepLoad();
      StartQuietMode();
      try {
        // The discards keep only the side effect of the getter; HasValue is used on nullable
        // values just to force the read.
        _ = this.Id.HasValue;
        _ = this.Loid.HasValue;
        _ = this.CreatedOn.HasValue;
        _ = this.UpdatedOn.HasValue;
        _ = this.SortKey.HasValue;
        _ = this.Owner;
        _ = this.Mitarbeiter;
        _ = this.Organisation;
        _ = this.Aktivität;
        _ = this.Tätigkeit;
        _ = this.Tätigkeitsdetails;
        _ = this.Beginn.HasValue;
        _ = this.DauerAnzeige;
        _ = this.Gestartet.HasValue;
        _ = this.MitarbeiterAnzeige;
        _ = this.AnzeigeFakturierbareStunden;
        _ = this.WertInEUR.HasValue;
      }
      finally {
        StopQuietMode();
        // Logging sits in finally, so a duration is written even when a getter throws; it is
        // skipped only if no current method can be resolved.
        var currentMethod = MethodBase.GetCurrentMethod();
        if (currentMethod != null)
          Log.LogDuration(currentMethod, startLoadTime, this.ToString());
      }
    }

    #region users can modify partially in AdditionalCode
    /// <summary>
    /// The name given to each value object must equal the column name, the dictionary key in
    /// UpdateObjectFromPersistentValues and the XML element name used below.
    /// </summary>
    protected StoppuhrBase() {
      v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
      v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false);
      v_Organisation = new ReferenceByIdValue<Organisation>(this, "Organisation", false);
      v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität", false);
      v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this, "Tätigkeit", false);
      v_Tätigkeitsdetails = new StringValue(this, "Tätigkeitsdetails");
      v_Beginn = new InstantValue(this, "Beginn");
      v_DauerAnzeige = new StringValue(this, "DauerAnzeige");
      v_Gestartet = new BooleanValue(this, "Gestartet");
      v_MitarbeiterAnzeige = new StringValue(this, "MitarbeiterAnzeige");
      v_AnzeigeFakturierbareStunden = new StringValue(this, "AnzeigeFakturierbareStunden");
      v_WertInEUR = new RealValue(this, "WertInEUR");
    }

    /// <summary>
    /// Reference setters compare first and skip the write when the new value equals the current
    /// one. The scalar setters further down assign without that check.
    /// </summary>
    public User? Owner {
      get => v_Owner._Value;
      set {
        if (!Object.Equals(v_Owner._Value, value))
          v_Owner._Value = value;
      }
    }
    public ReferenceByIdValue<User> v_Owner { get; }

    public Mitarbeiter? Mitarbeiter {
      get => v_Mitarbeiter._Value;
      set {
        if (!Object.Equals(v_Mitarbeiter._Value, value))
          v_Mitarbeiter._Value = value;
      }
    }
    public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }
    /// <summary>
    /// Fills the cache on first read; later reads return the same list until RefreshDynamicValues
    /// runs. UpdateFromXml does not use this list.
    /// </summary>
    public IList<Organisation> MöglicheOrganisationen => möglicheOrganisationen ?? (möglicheOrganisationen = GetMöglicheOrganisationen());

    public Organisation? Organisation {
      get => v_Organisation._Value;
      set {
        if (!Object.Equals(v_Organisation._Value, value))
          v_Organisation._Value = value;
      }
    }
    public ReferenceByIdValue<Organisation> v_Organisation { get; }
    /// <summary>
    /// UpdateFromXml resolves Aktivität only against this list, so the list must be computable
    /// whenever XML is read.
    /// </summary>
    public IList<Aktivität> MöglicheAktivitäten => möglicheAktivitäten ?? (möglicheAktivitäten = GetMöglicheAktivitäten());

    public Aktivität? Aktivität {
      get => v_Aktivität._Value;
      set {
        if (!Object.Equals(v_Aktivität._Value, value))
          v_Aktivität._Value = value;
      }
    }
    public ReferenceByIdValue<Aktivität> v_Aktivität { get; }
    /// <summary>
    /// UpdateFromXml resolves Tätigkeit only against this list, in the same way as Aktivität.
    /// </summary>
    public IList<Tätigkeit> MöglicheTätigkeiten => möglicheTätigkeiten ?? (möglicheTätigkeiten = GetMöglicheTätigkeiten());

    public Tätigkeit? Tätigkeit {
      get => v_Tätigkeit._Value;
      set {
        if (!Object.Equals(v_Tätigkeit._Value, value))
          v_Tätigkeit._Value = value;
      }
    }
    public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }
    /// <summary>
    /// Scalar setters write straight through to the value object on every assignment.
    /// </summary>
    public string? Tätigkeitsdetails {
      get => v_Tätigkeitsdetails._Value;
      set => v_Tätigkeitsdetails._Value = value;
    }
    public StringValue v_Tätigkeitsdetails { get; }
    public DateTime? Beginn {
      get => v_Beginn._Value;
      set => v_Beginn._Value = value;
    }
    public InstantValue v_Beginn { get; }
    public string? DauerAnzeige {
      get => v_DauerAnzeige._Value;
      set => v_DauerAnzeige._Value = value;
    }    
    public StringValue v_DauerAnzeige { get; }
    /// <summary>
    /// A GetStartMöglich result of true or false is kept; a null result is asked for again on the
    /// next read.
    /// </summary>
    public bool? StartMöglich => startMöglich.HasValue ? startMöglich : (startMöglich = GetStartMöglich());

    public bool? StoppMöglich => stoppMöglich.HasValue ? stoppMöglich : (stoppMöglich = GetStoppMöglich());

    public bool? VerwerfenMöglich => verwerfenMöglich.HasValue ? verwerfenMöglich : (verwerfenMöglich = GetVerwerfenMöglich());
    public bool? Gestartet {
      get => v_Gestartet._Value;
      set => v_Gestartet._Value = value;
    }
    public BooleanValue v_Gestartet { get; }
    public string? MitarbeiterAnzeige {
      get => v_MitarbeiterAnzeige._Value;
      set => v_MitarbeiterAnzeige._Value = value;
    }    
    public StringValue v_MitarbeiterAnzeige { get; }
    public string? AnzeigeFakturierbareStunden {
      get => v_AnzeigeFakturierbareStunden._Value;
      set => v_AnzeigeFakturierbareStunden._Value = value;
    }    
    public StringValue v_AnzeigeFakturierbareStunden { get; }
    /// <summary>
    /// Cached like the flags: a null rate is recomputed on each read. It is written to XML and to
    /// the data object but has no column.
    /// </summary>
    public decimal? EffektiverStundensatzInEUR => effektiverStundensatzInEUR.HasValue ? effektiverStundensatzInEUR : (effektiverStundensatzInEUR = GetEffektiverStundensatzInEUR());

    public decimal? WertInEUR {
      get => v_WertInEUR._Value;
      set => v_WertInEUR._Value = value;
    }    
    public RealValue v_WertInEUR { get; }
    #endregion users can modify partially in AdditionalCode

    #region generated update procedures
    public override void OnAmended() {
      base.OnAmended();
    }

    /// <summary>
    /// Checks the base first, then each stored value in turn, and stops at the first amended one.
    /// The computed caches are never considered, so refilling them does not make the object count
    /// as amended.
    /// </summary>
    public override bool IsAmended() {
      if (base.IsAmended())
        return true;

      if (v_Owner.IsAmended())
        return true;
      if (v_Mitarbeiter.IsAmended())
        return true;
      if (v_Organisation.IsAmended())
        return true;
      if (v_Aktivität.IsAmended())
        return true;
      if (v_Tätigkeit.IsAmended())
        return true;
      if (v_Tätigkeitsdetails.IsAmended())
        return true;
      if (v_Beginn.IsAmended())
        return true;
      if (v_DauerAnzeige.IsAmended())
        return true;
      if (v_Gestartet.IsAmended())
        return true;
      if (v_MitarbeiterAnzeige.IsAmended())
        return true;
      if (v_AnzeigeFakturierbareStunden.IsAmended())
        return true;
      if (v_WertInEUR.IsAmended())
        return true;

      return false;
    }

    /// <summary>
    /// Reinitialises every stored value after the base; the computed caches are left alone and
    /// cleared only by RefreshDynamicValues.
    /// </summary>
    public override void ReinitValues() {
      base.ReinitValues();
      v_Owner.Reinit();
      v_Mitarbeiter.Reinit();
      v_Organisation.Reinit();
      v_Aktivität.Reinit();
      v_Tätigkeit.Reinit();
      v_Tätigkeitsdetails.Reinit();
      v_Beginn.Reinit();
      v_DauerAnzeige.Reinit();
      v_Gestartet.Reinit();
      v_MitarbeiterAnzeige.Reinit();
      v_AnzeigeFakturierbareStunden.Reinit();
      v_WertInEUR.Reinit();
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

    /// <summary>
    /// Clearing the seven caches makes the next read of each computed property call its abstract
    /// getter again.
    /// </summary>
    protected override void RefreshDynamicValues() {
      base.RefreshDynamicValues();
      möglicheOrganisationen = null;
      möglicheAktivitäten = null;
      möglicheTätigkeiten = null;
      startMöglich = null;
      stoppMöglich = null;
      verwerfenMöglich = null;
      effektiverStundensatzInEUR = null;
    }

    /// <summary>
    /// Assigns only the keys present in the dictionary; a missing key leaves that value unchanged.
    /// For example, a dictionary holding only "Beginn" changes Beginn and nothing else.
    /// </summary>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
      base.UpdateObjectFromPersistentValues(value);
      if (value.ContainsKey("Owner"))
        v_Owner.AssignValueQuietly(value["Owner"], "Owner");
      if (value.ContainsKey("Mitarbeiter"))
        v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
      if (value.ContainsKey("Organisation"))
        v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
      if (value.ContainsKey("Aktivität"))
        v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
      if (value.ContainsKey("Tätigkeit"))
        v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], "Tätigkeit");
      if (value.ContainsKey("Tätigkeitsdetails"))
        v_Tätigkeitsdetails.AssignValueQuietly(value["Tätigkeitsdetails"], "Tätigkeitsdetails");
      if (value.ContainsKey("Beginn"))
        v_Beginn.AssignValueQuietly(value["Beginn"], "Beginn");
      if (value.ContainsKey("DauerAnzeige"))
        v_DauerAnzeige.AssignValueQuietly(value["DauerAnzeige"], "DauerAnzeige");
      if (value.ContainsKey("Gestartet"))
        v_Gestartet.AssignValueQuietly(value["Gestartet"], "Gestartet");
      if (value.ContainsKey("MitarbeiterAnzeige"))
        v_MitarbeiterAnzeige.AssignValueQuietly(value["MitarbeiterAnzeige"], "MitarbeiterAnzeige");
      if (value.ContainsKey("AnzeigeFakturierbareStunden"))
        v_AnzeigeFakturierbareStunden.AssignValueQuietly(value["AnzeigeFakturierbareStunden"], "AnzeigeFakturierbareStunden");
      if (value.ContainsKey("WertInEUR"))
        v_WertInEUR.AssignValueQuietly(value["WertInEUR"], "WertInEUR");
    }

    /// <summary>
    /// Adds the same twelve names as the constructor. Each name here has a parameter of the same
    /// name in AddUpdateCommandParameters.
    /// </summary>
    protected override void AddUpdateAssignments(List<string> assignments) {
      base.AddUpdateAssignments(assignments);
      AddUpdateAssignment(assignments, "Owner");
      AddUpdateAssignment(assignments, "Mitarbeiter");
      AddUpdateAssignment(assignments, "Organisation");
      AddUpdateAssignment(assignments, "Aktivität");
      AddUpdateAssignment(assignments, "Tätigkeit");
      AddUpdateAssignment(assignments, "Tätigkeitsdetails");
      AddUpdateAssignment(assignments, "Beginn");
      AddUpdateAssignment(assignments, "DauerAnzeige");
      AddUpdateAssignment(assignments, "Gestartet");
      AddUpdateAssignment(assignments, "MitarbeiterAnzeige");
      AddUpdateAssignment(assignments, "AnzeigeFakturierbareStunden");
      AddUpdateAssignment(assignments, "WertInEUR");
    }

    /// <summary>
    /// References are passed as the Id of their value object, while scalars pass the property
    /// value. The computed values have no column and are not written.
    /// </summary>
    protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
      base.AddUpdateCommandParameters(parameters);
      AddDbParameter(parameters, "Owner", v_Owner.Id);
      AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
      AddDbParameter(parameters, "Organisation", v_Organisation.Id);
      AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
      AddDbParameter(parameters, "Tätigkeit", v_Tätigkeit.Id);
      AddDbParameter(parameters, "Tätigkeitsdetails", this.Tätigkeitsdetails);
      AddDbParameter(parameters, "Beginn", this.Beginn);
      AddDbParameter(parameters, "DauerAnzeige", this.DauerAnzeige);
      AddDbParameter(parameters, "Gestartet", this.Gestartet);
      AddDbParameter(parameters, "MitarbeiterAnzeige", this.MitarbeiterAnzeige);
      AddDbParameter(parameters, "AnzeigeFakturierbareStunden", this.AnzeigeFakturierbareStunden);
      AddDbParameter(parameters, "WertInEUR", this.WertInEUR);
    }

    /// <summary>
    /// Children are handled in document order, and elements with unknown names, including the
    /// computed ones that WriteXml emits, fall through the switch and are ignored. The base update
    /// runs before quiet mode starts.
    /// </summary>
    public override void UpdateFromXml(XmlNode node) {
      base.UpdateFromXml(node);
      StartQuietMode();
      try {
        foreach (XmlNode child in node.ChildNodes) {
          string innerText = child.InnerText;
          // Only the reference elements use the "Loid" attribute; a child without attributes gives
          // null here.
          string? loidAttribute = child.Attributes?["Loid"]?.Value;
          switch (child.Name) {
            case "Loid":
              // The object is written to the database as soon as the Loid element is met, before
              // the values of the later elements are set.
              this.Loid = string.IsNullOrEmpty(innerText) ? null : new Guid(innerText);
              this.UpdateObjectInDatabase();
              break;
            case "Owner":
              // Owner is resolved by its Loid attribute alone, with no fallback by text.
              // Guid.Parse throws on an attribute that is not a GUID.
              this.Owner = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<User>("Loid", Guid.Parse(loidAttribute));
              break;

            case "Mitarbeiter":
              // The display-text fallback "Anzeige" runs only when a Loid attribute exists but
              // finds no match. Without the attribute the result is null even if the element has
              // text.
              this.Mitarbeiter = !string.IsNullOrEmpty(loidAttribute) ? ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(loidAttribute)) ?? ObjectByValue<Mitarbeiter>("Anzeige", innerText) : null;
              break;

            case "Organisation":
              this.Organisation = !string.IsNullOrEmpty(loidAttribute) ? ObjectByValue<Organisation>("Loid", Guid.Parse(loidAttribute)) ?? ObjectByValue<Organisation>("Anzeige", innerText) : null;
              break;

            case "Aktivität":
              // Both matches search only the cached MöglicheAktivitäten, first by Loid and then by
              // Bezeichnung equal to the element text. An activity outside that list cannot be
              // set, and the result becomes null.
              this.Aktivität = !string.IsNullOrEmpty(loidAttribute) ? MöglicheAktivitäten?.FirstOrDefault(x => object.Equals(Guid.Parse(loidAttribute), x.Loid)) ?? MöglicheAktivitäten?.FirstOrDefault(x => object.Equals(x.Bezeichnung, innerText)) : null;
              break;

            case "Tätigkeit":
              this.Tätigkeit = !string.IsNullOrEmpty(loidAttribute) ? MöglicheTätigkeiten?.FirstOrDefault(x => object.Equals(Guid.Parse(loidAttribute), x.Loid)) ?? MöglicheTätigkeiten?.FirstOrDefault(x => object.Equals(x.Bezeichnung, innerText)) : null;
              break;

            case "Tätigkeitsdetails":
              // The string elements take the inner text as is, so an empty element sets "" rather
              // than null.
              this.Tätigkeitsdetails = innerText;
              break;
            case "Beginn":
              // Parsed with the invariant culture, so the text must use invariant date formatting.
              // An empty text gives null.
              this.Beginn = !string.IsNullOrEmpty(innerText) ? DateTime.Parse(innerText, CultureInfo.InvariantCulture) : null;
              break;
            case "DauerAnzeige":
              this.DauerAnzeige = innerText;
              break;
            case "Gestartet":
              // bool.Parse accepts "True" or "False" in any case and throws on other text such as
              // "1".
              this.Gestartet = !string.IsNullOrEmpty(innerText) ? bool.Parse(innerText) : null;
              break;
            case "MitarbeiterAnzeige":
              this.MitarbeiterAnzeige = innerText;
              break;
            case "AnzeigeFakturierbareStunden":
              this.AnzeigeFakturierbareStunden = innerText;
              break;
            case "WertInEUR":
              // Parsed with the invariant culture, so "12.50" gives 12.50 and a decimal comma such
              // as "12,50" would throw.
              this.WertInEUR = !string.IsNullOrEmpty(innerText) ? decimal.Parse(innerText, CultureInfo.InvariantCulture) : null;
              break;
          }
        }
      }
      finally {
        StopQuietMode();
      }
    }

    /// <summary>
    /// Writes the computed values too, and reading them here fills their caches. Read back through
    /// UpdateFromXml, those elements are ignored.
    /// </summary>
    public override void WriteXml(XmlWriter writer) {
      base.WriteXml(writer);
      writer.WriteElement("Owner", Owner);
      writer.WriteElement("Mitarbeiter", Mitarbeiter);
      writer.WriteElement("MöglicheOrganisationen", MöglicheOrganisationen?.Select(x => (Object)x).ToArray());
      writer.WriteElement("Organisation", Organisation);
      writer.WriteElement("MöglicheAktivitäten", MöglicheAktivitäten?.Select(x => (Object)x).ToArray());
      writer.WriteElement("Aktivität", Aktivität);
      writer.WriteElement("MöglicheTätigkeiten", MöglicheTätigkeiten?.Select(x => (Object)x).ToArray());
      writer.WriteElement("Tätigkeit", Tätigkeit);
      writer.WriteElement("Tätigkeitsdetails", Tätigkeitsdetails);
      writer.WriteElement("Beginn", Beginn);
      writer.WriteElement("DauerAnzeige", DauerAnzeige);
      writer.WriteElement("StartMöglich", StartMöglich);
      writer.WriteElement("StoppMöglich", StoppMöglich);
      writer.WriteElement("VerwerfenMöglich", VerwerfenMöglich);
      writer.WriteElement("Gestartet", Gestartet);
      writer.WriteElement("MitarbeiterAnzeige", MitarbeiterAnzeige);
      writer.WriteElement("AnzeigeFakturierbareStunden", AnzeigeFakturierbareStunden);
      writer.WriteElement("EffektiverStundensatzInEUR", EffektiverStundensatzInEUR);
      writer.WriteElement("WertInEUR", WertInEUR);
    }

    /// <summary>
    /// References become their Loid, and each option list keeps only members that have a Loid. For
    /// example, three organisations of which one has no Loid give a list of two GUIDs. The computed
    /// values are included, which fills their caches.
    /// </summary>
    public de.ixvivia.Panda.Objects.DataObjects.Stoppuhr ToDataObject() {
      var target = new de.ixvivia.Panda.Objects.DataObjects.Stoppuhr() {
        Id                                     = this.Id,
        Loid                                   = this.Loid,
        CreatedOn                              = this.CreatedOn,
        UpdatedOn                              = this.UpdatedOn,
        SortKey                                = this.SortKey,
        Owner                                  = this.Owner?.Loid,
        Mitarbeiter                            = this.Mitarbeiter?.Loid,
        MöglicheOrganisationen                 = MöglicheOrganisationen?.Where(x => x.Loid.HasValue).Select(x => x.Loid!.Value).ToList(),
        Organisation                           = this.Organisation?.Loid,
        MöglicheAktivitäten                    = MöglicheAktivitäten?.Where(x => x.Loid.HasValue).Select(x => x.Loid!.Value).ToList(),
        Aktivität                              = this.Aktivität?.Loid,
        MöglicheTätigkeiten                    = MöglicheTätigkeiten?.Where(x => x.Loid.HasValue).Select(x => x.Loid!.Value).ToList(),
        Tätigkeit                              = this.Tätigkeit?.Loid,
        Tätigkeitsdetails                      = this.Tätigkeitsdetails,
        Beginn                                 = this.Beginn,
        DauerAnzeige                           = this.DauerAnzeige,
        StartMöglich                           = this.StartMöglich,
        StoppMöglich                           = this.StoppMöglich,
        VerwerfenMöglich                       = this.VerwerfenMöglich,
        Gestartet                              = this.Gestartet,
        MitarbeiterAnzeige                     = this.MitarbeiterAnzeige,
        AnzeigeFakturierbareStunden            = this.AnzeigeFakturierbareStunden,
        EffektiverStundensatzInEUR             = this.EffektiverStundensatzInEUR,
        WertInEUR                              = this.WertInEUR,
      };

      return target;
    }

    /// <summary>
    /// Id and SortKey are not taken over, and the computed values of the data object are ignored.
    /// References are resolved by Loid through ObjectByLoid.
    /// </summary>
    public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.Stoppuhr from) {
      this.Loid                             = from.Loid;
      this.CreatedOn                        = from.CreatedOn;
      this.UpdatedOn                        = from.UpdatedOn;
      this.Owner                            = ObjectByLoid<User>(from.Owner);
      this.Mitarbeiter                      = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
      this.Organisation                     = ObjectByLoid<Organisation>(from.Organisation);
      this.Aktivität                        = ObjectByLoid<Aktivität>(from.Aktivität);
      this.Tätigkeit                        = ObjectByLoid<Tätigkeit>(from.Tätigkeit);
      this.Tätigkeitsdetails                = from.Tätigkeitsdetails;
      this.Beginn                           = from.Beginn;
      this.DauerAnzeige                     = from.DauerAnzeige;
      this.Gestartet                        = from.Gestartet;
      this.MitarbeiterAnzeige               = from.MitarbeiterAnzeige;
      this.AnzeigeFakturierbareStunden      = from.AnzeigeFakturierbareStunden;
      this.WertInEUR                        = from.WertInEUR;
    }

    public override string EntityName => "Stoppuhr";
    #endregion generated update procedures

    #region static methods only used internally by the Framework's generated code. using these methods in other scenarios is perhaps possible but not recommended, instead, the typesafe code should be preferred.
    /// <summary>
    /// Prefixes each column with the alias and brackets it, so "x" gives x.[Id], x.[Loid] and so
    /// on, joined by ToCommaSeparatedString.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix)
      => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();

    public static Stoppuhr NewObject() => NewObject<Stoppuhr>();
    /// <summary>
    /// Without an inverse name all objects are used; with one, only rows whose column equals the
    /// target's Id, and a target that is not an Object passes null. Objects without Id are skipped,
    /// and two objects giving the same key text make ToDictionary throw.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null) 
      => (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, (inverseAttributeTarget as Object)?.Id)).Where(x => x.Id.HasValue).ToDictionary(x => (string)$"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());

    public static IList<Stoppuhr> AllObjects(DatabaseSettings? settings = null) => AllObjects<Stoppuhr>(settings);
    /// <summary>
    /// Returns at most 10 rows ordered by UpdatedOn and then Id ascending. The "1=1" lets
    /// additionalConditions begin with "and". The join and condition texts are inserted into the
    /// SQL as given, followed by the text from GetKnownUpToSqlCondition for the alias x.
    /// </summary>
    public static IList<Stoppuhr> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) => ObjectsUsingSql($@"select top 10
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
    /// <summary>
    /// These one-line wrappers fix the generic type to Stoppuhr and pass their arguments through
    /// unchanged.
    /// </summary>
    public static Stoppuhr? ObjectById(int? id, DatabaseSettings? settings = null) => ObjectById<Stoppuhr>(id, settings);
    public static Stoppuhr? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) => ObjectByLoid<Stoppuhr>(loid, settings);
    public static Stoppuhr? OwnObject() => OwnObject<Stoppuhr>();
    public static IList<Stoppuhr> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<Stoppuhr>(columnName, value);
    public static IList<Stoppuhr> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<Stoppuhr>(columnName, value);
    public static IList<Stoppuhr> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<Stoppuhr>(columnName, value);
    public static IList<Stoppuhr> ObjectsByValue(string columnName, int? value) => ObjectsByValue<Stoppuhr>(columnName, value);
    public static IList<Stoppuhr> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<Stoppuhr>(columnName, value);
    public static IList<Stoppuhr> ObjectsByValue(string columnName, string? value) => ObjectsByValue<Stoppuhr>(columnName, value);
    public static IList<Stoppuhr> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) => ObjectsUsingSql<Stoppuhr>(sql, settings);

    /// <summary>
    /// A value that is not a string becomes null here before the LIKE condition is built.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object? value) => Object.BuildSelectStatement(typeof(Stoppuhr), new LikeCondition(columnName, value as string));
    public static string BuildSelectStatement(string columnName, object? value) => Object.BuildSelectStatement(typeof(Stoppuhr), new EqualCondition(new EqualColumn(columnName), value));
    /// <summary>
    /// Each shorter overload fills its missing arguments with null and forwards to a longer one.
    /// The single-column overload wraps its column in a one-element array, and a null column stays
    /// null rather than becoming an empty array.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition) => Object.BuildSelectStatement(typeof(Stoppuhr), condition, (OrderByColumn?)null);
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns) => Object.BuildSelectStatement(typeof(Stoppuhr), condition, orderByColumns, (string?)null);
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string? name) => Object.BuildSelectStatement(typeof(Stoppuhr), condition, orderByColumns == null ? null : new [] { orderByColumns }, name);
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns) => Object.BuildSelectStatement(typeof(Stoppuhr), condition, orderByColumns, (string?)null);
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql) => Object.BuildSelectStatement(typeof(Stoppuhr), condition, orderByColumns, tableNameInSql);
    #endregion static methods only used internally by the Framework's generated code. using these methods in other scenarios is perhaps possible but not recommended, instead, the typesafe code should be preferred.

    public static readonly string TableName = "Stoppuhr";
    /// <summary>
    /// Both lists name the same seventeen columns: the five base columns followed by the twelve
    /// stored values. No computed value has a column.
    /// </summary>
    public static readonly string[] ColumnNames = {"Id","Loid","CreatedOn","UpdatedOn","SortKey","Owner","Mitarbeiter","Organisation","Aktivität","Tätigkeit","Tätigkeitsdetails","Beginn","DauerAnzeige","Gestartet","MitarbeiterAnzeige","AnzeigeFakturierbareStunden","WertInEUR"};
    public static readonly string[] AllColumnNames = {"Id","Loid","CreatedOn","UpdatedOn","SortKey","Owner","Mitarbeiter","Organisation","Aktivität","Tätigkeit","Tätigkeitsdetails","Beginn","DauerAnzeige","Gestartet","MitarbeiterAnzeige","AnzeigeFakturierbareStunden","WertInEUR"};
    /// <summary>
    /// Empty, matching the pass-through composition methods above.
    /// </summary>
    public static readonly string[] CompositionPropertyNames = {};
    public static readonly string IdentifyingAttributeName = "";
  }
}
