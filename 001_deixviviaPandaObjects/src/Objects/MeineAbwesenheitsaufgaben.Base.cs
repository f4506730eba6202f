/*
 * Holds a set of filter values (a MeineAufgaben reference, a search text, an employee, type, kind,
 * status, a Von/Bis range and two flags), each in a value holder bound to a database column. The
 * computed lists, display text and task count come from abstract Get methods in a subclass. Those
 * computed results are cached in protected fields until RefreshDynamicValues clears them.
 * Persistent values travel under the same column names through the constructor,
 * UpdateObjectFromPersistentValues, AddUpdateAssignments, AddUpdateCommandParameters, XML reading
 * and writing, and ColumnNames, so a new column has to be added in each of these places. Static
 * helpers at the end build SQL and load instances by id, Loid, column value or raw SQL.
 */
namespace de.ixvivia.Panda.Objects.Objects;

using System.Data.Common;
using System.Xml;

using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;

using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using DataObject = de.ixvivia.Panda.Objects.DataObjects.MeineAbwesenheitsaufgaben;

public abstract class MeineAbwesenheitsaufgabenBase : Charis.Objects.Abstract.Object
{
    /// <summary>
    /// Each holder is created with this object and the column name it maps to. The same names
    /// reappear in the persistence, XML and column lists below and must stay spelled identically
    /// there.
    /// </summary>
    protected MeineAbwesenheitsaufgabenBase()
    {
        v_MeineAufgaben = new ReferenceByIdValue<MeineAufgaben>(this, "MeineAufgaben", false);
        v_Suchbegriff = new StringValue(this, "Suchbegriff");
        v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false);
        v_Typ = new ReferenceByIdValue<Abwesenheitsartstyp>(this, "Typ", false);
        v_Art = new ReferenceByIdValue<Abwesenheitsart>(this, "Art", false);
        v_Status = new ReferenceByIdValue<Abwesenheitsstatus>(this, "Status", false);
        v_Von = new DateValue(this, "Von");
        v_Bis = new DateValue(this, "Bis");
        v_AuchFremd = new BooleanValue(this, "AuchFremd");
        v_AuchAusgetretene = new BooleanValue(this, "AuchAusgetretene");
    }

    public MeineAufgaben MeineAufgaben
    {
        get => v_MeineAufgaben._Value;
        set
        {
            // Same pattern in all five reference setters: the value is compared with Equals first,
            // and the holder is left untouched when the same object is assigned again, so only a
            // real change reaches it.
            if (!Equals(v_MeineAufgaben._Value, value))
                v_MeineAufgaben._Value = value;
        }
    }

    public ReferenceByIdValue<MeineAufgaben> v_MeineAufgaben { get; }

    public string Suchbegriff
    {
        get => v_Suchbegriff._Value;
        set => v_Suchbegriff._Value = value;
    }

    public StringValue v_Suchbegriff { get; }

    /// <summary>
    /// Cache for ErlaubteMitarbeiter. Null means not yet computed, and RefreshDynamicValues sets it
    /// back to null.
    /// </summary>
    protected IList<Mitarbeiter> erlaubteMitarbeiter;

    /// <summary>
    /// Computed on first read by the subclass's GetErlaubteMitarbeiter and reused afterwards. If
    /// that method returns null, nothing is cached and the next read calls it again.
    /// </summary>
    public IList<Mitarbeiter> ErlaubteMitarbeiter =>
        erlaubteMitarbeiter ?? (erlaubteMitarbeiter = GetErlaubteMitarbeiter());

    public Mitarbeiter Mitarbeiter
    {
        get => v_Mitarbeiter._Value;
        set
        {
            if (!Equals(v_Mitarbeiter._Value, value))
                v_Mitarbeiter._Value = value;
        }
    }

    public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

    /// <summary>
    /// Cache for ErlaubteArten, filled and cleared the same way as erlaubteMitarbeiter.
    /// </summary>
    protected IList<Abwesenheitsart> erlaubteArten;

    public IList<Abwesenheitsart> ErlaubteArten => erlaubteArten ?? (erlaubteArten = GetErlaubteArten());

    public Abwesenheitsartstyp Typ
    {
        get => v_Typ._Value;
        set
        {
            if (!Equals(v_Typ._Value, value))
                v_Typ._Value = value;
        }
    }

    public ReferenceByIdValue<Abwesenheitsartstyp> v_Typ { get; }

    public Abwesenheitsart Art
    {
        get => v_Art._Value;
        set
        {
            if (!Equals(v_Art._Value, value))
                v_Art._Value = value;
        }
    }

    public ReferenceByIdValue<Abwesenheitsart> v_Art { get; }

    public Abwesenheitsstatus Status
    {
        get => v_Status._Value;
        set
        {
            if (!Equals(v_Status._Value, value))
                v_Status._Value = value;
        }
    }

    public ReferenceByIdValue<Abwesenheitsstatus> v_Status { get; }

    public DateTime? Von
    {
        get => v_Von._Value;
        set => v_Von._Value = value;
    }

    public DateValue v_Von { get; }

    public DateTime? Bis
    {
        get => v_Bis._Value;
        set => v_Bis._Value = value;
    }

    public DateValue v_Bis { get; }

    public bool? AuchFremd
    {
        get => v_AuchFremd._Value;
        set => v_AuchFremd._Value = value;
    }

    public BooleanValue v_AuchFremd { get; }

    public bool? AuchAusgetretene
    {
        get => v_AuchAusgetretene._Value;
        set => v_AuchAusgetretene._Value = value;
    }

    public BooleanValue v_AuchAusgetretene { get; }

    protected string anzeige;

    public string Anzeige
    {
        get
        {
            // anzeige caches GetAnzeige. A null result is not kept, so the subclass method runs on
            // every read until it returns text.
            if (anzeige != null)
                return anzeige;
            anzeige = GetAnzeige();
            return anzeige;
        }
    }

    /// <summary>
    /// Left to the subclass. Like the three row actions below, it receives the administration
    /// object and returns a string.
    /// </summary>
    public abstract string AlleGenehmigen(Charis.Interfaces.IObjectAdministration admin);

    /// <summary>
    /// Cache for Abwesenheiten, filled lazily from GetAbwesenheiten and cleared in
    /// RefreshDynamicValues.
    /// </summary>
    protected IList<Abwesenheit> abwesenheiten;

    public IList<Abwesenheit> Abwesenheiten => abwesenheiten ?? (abwesenheiten = GetAbwesenheiten());

    /// <summary>
    /// Opens the selected row of the Abwesenheiten list through the admin object. It returns null
    /// as its string result, as do the other two row actions.
    /// </summary>
    public virtual string AbwesenheitAusAbwesenheitenÖffnen(Charis.Interfaces.IObjectAdministration admin)
    {
        admin.ActivateSelectedRow("Abwesenheiten");
        return default;
    }

    /// <summary>
    /// Adds a row to the Abwesenheiten list through admin.AddRow.
    /// </summary>
    public virtual string AbwesenheitInAbwesenheitenAnlegen(Charis.Interfaces.IObjectAdministration admin)
    {
        admin.AddRow("Abwesenheiten", true);
        return default;
    }

    /// <summary>
    /// Deletes the selected row of the Abwesenheiten list through the admin object.
    /// </summary>
    public virtual string AbwesenheitAusAbwesenheitenLöschen(Charis.Interfaces.IObjectAdministration admin)
    {
        admin.DeleteSelectedRow("Abwesenheiten");
        return default;
    }

    public int? AnzahlAufgaben
    {
        get
        {
            // HasValue is the cache test, so a GetAnzahlAufgaben result of null leaves the cache
            // empty and is asked for again on the next read, while 0 is cached like any other
            // count.
            if (anzahlAufgaben.HasValue)
                return anzahlAufgaben;
            anzahlAufgaben = GetAnzahlAufgaben();
            return anzahlAufgaben;
        }
    }

    /// <summary>
    /// Fixed at 1 for this type, regardless of the object's state.
    /// </summary>
    public int GetCompositionObjectsCount()
    {
        return 1;
    }

    /// <summary>
    /// Copies the base values, then the nine own filter values inside quiet mode. MeineAufgaben is
    /// not among them, so the target keeps its own parent reference. With a null source every
    /// copied property becomes null through the ?. reads. StopQuietMode sits in finally, so a
    /// throwing setter cannot leave the object in quiet mode.
    /// </summary>
    public virtual void DeepCopyFrom(MeineAbwesenheitsaufgaben source,
        Charis.Tools.ProgressObserver progressObserver = null)
    {
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        base.DeepCopyFrom(source);
        StartQuietMode();
        try
        {
            Suchbegriff = source?.Suchbegriff;
            Mitarbeiter = source?.Mitarbeiter;
            Typ = source?.Typ;
            Art = source?.Art;
            Status = source?.Status;
            Von = source?.Von;
            Bis = source?.Bis;
            AuchFremd = source?.AuchFremd;
            AuchAusgetretene = source?.AuchAusgetretene;
        }
        finally
        {
            StopQuietMode();
        }
    }

    /// <summary>
    /// Reads every persistent property, base ones included, inside quiet mode and discards the
    /// values. The computed lists, Anzeige and AnzahlAufgaben are not read here. The duration since
    /// start is logged in finally, so it is written even when a read throws.
    /// </summary>
    public override void DeepLoad()
    {
        var start = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try
        {
            _ = Id;
            _ = Loid;
            _ = CreatedOn;
            _ = UpdatedOn;
            _ = SortKey;
            _ = MeineAufgaben;
            _ = Suchbegriff;
            _ = Mitarbeiter;
            _ = Typ;
            _ = Art;
            _ = Status;
            _ = Von;
            _ = Bis;
            _ = AuchFremd;
            _ = AuchAusgetretene;
        }
        finally
        {
            StopQuietMode();
            var method = System.Reflection.MethodBase.GetCurrentMethod();
            if (method != null)
                Charis.Conf.Tracing.Log.LogDuration(method, start, ToString(), null);
        }
    }

    /// <summary>
    /// Passes the amendment on to the parent MeineAufgaben, if one is set.
    /// </summary>
    public override void OnAmended()
    {
        base.OnAmended();
        if (MeineAufgaben != default)
            MeineAufgaben.OnAmended();
    }

    /// <summary>
    /// Short-circuits: base state first, then each holder in declaration order. It returns true at
    /// the first amended holder and false (the default) when none is.
    /// </summary>
    public override bool IsAmended()
    {
        if (base.IsAmended())
            return true;
        if (v_MeineAufgaben.IsAmended())
            return true;
        if (v_Suchbegriff.IsAmended())
            return true;
        if (v_Mitarbeiter.IsAmended())
            return true;
        if (v_Typ.IsAmended())
            return true;
        if (v_Art.IsAmended())
            return true;
        if (v_Status.IsAmended())
            return true;
        if (v_Von.IsAmended())
            return true;
        if (v_Bis.IsAmended())
            return true;
        if (v_AuchFremd.IsAmended())
            return true;
        if (v_AuchAusgetretene.IsAmended())
            return true;
        return default;
    }

    /// <summary>
    /// Resets every holder after the base values. The cached dynamic values are not cleared here;
    /// RefreshDynamicValues does that.
    /// </summary>
    public override void ReinitValues()
    {
        base.ReinitValues();
        v_MeineAufgaben.Reinit();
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
    /// Adds nothing to the base behaviour; the same holds for WriteSingleValueCompositions and
    /// DeleteCompositions, matching the empty CompositionPropertyNames.
    /// </summary>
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

    /// <summary>
    /// Drops all five caches, so the next read of ErlaubteMitarbeiter, ErlaubteArten, Anzeige,
    /// Abwesenheiten or AnzahlAufgaben calls its Get method again. It then refreshes the parent
    /// MeineAufgaben as well.
    /// </summary>
    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();
        erlaubteMitarbeiter = default;
        erlaubteArten = default;
        anzeige = default;
        abwesenheiten = default;
        anzahlAufgaben = default;

        if (MeineAufgaben != default)
            MeineAufgaben.Refresh();
    }

    /// <summary>
    /// Cache for AnzahlAufgaben; see the HasValue check in its getter.
    /// </summary>
    protected int? anzahlAufgaben;

    /// <summary>
    /// Only keys present in the dictionary are assigned, quietly. A missing key leaves that
    /// holder's current value in place, so a dictionary holding only Von and Bis changes just those
    /// two.
    /// </summary>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);

        if (value.ContainsKey("MeineAufgaben"))
            v_MeineAufgaben.AssignValueQuietly(value["MeineAufgaben"], "MeineAufgaben");
        if (value.ContainsKey("Suchbegriff"))
            v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");
        if (value.ContainsKey("Mitarbeiter"))
            v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
        if (value.ContainsKey("Typ"))
            v_Typ.AssignValueQuietly(value["Typ"], "Typ");
        if (value.ContainsKey("Art"))
            v_Art.AssignValueQuietly(value["Art"], "Art");
        if (value.ContainsKey("Status"))
            v_Status.AssignValueQuietly(value["Status"], "Status");
        if (value.ContainsKey("Von"))
            v_Von.AssignValueQuietly(value["Von"], "Von");
        if (value.ContainsKey("Bis"))
            v_Bis.AssignValueQuietly(value["Bis"], "Bis");
        if (value.ContainsKey("AuchFremd"))
            v_AuchFremd.AssignValueQuietly(value["AuchFremd"], "AuchFremd");
        if (value.ContainsKey("AuchAusgetretene"))
            v_AuchAusgetretene.AssignValueQuietly(value["AuchAusgetretene"], "AuchAusgetretene");
    }

    /// <summary>
    /// Registers the ten own columns after the base ones. The names must match
    /// AddUpdateCommandParameters, which supplies one parameter for each.
    /// </summary>
    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        AddUpdateAssignment(assignments, "MeineAufgaben");
        AddUpdateAssignment(assignments, "Suchbegriff");
        AddUpdateAssignment(assignments, "Mitarbeiter");
        AddUpdateAssignment(assignments, "Typ");
        AddUpdateAssignment(assignments, "Art");
        AddUpdateAssignment(assignments, "Status");
        AddUpdateAssignment(assignments, "Von");
        AddUpdateAssignment(assignments, "Bis");
        AddUpdateAssignment(assignments, "AuchFremd");
        AddUpdateAssignment(assignments, "AuchAusgetretene");
    }

    /// <summary>
    /// References are passed as the holder's Id rather than the object, so these columns hold ids.
    /// Scalar values are passed as they are, nulls included.
    /// </summary>
    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        AddDbParameter(parameters, "MeineAufgaben", v_MeineAufgaben.Id);
        AddDbParameter(parameters, "Suchbegriff", Suchbegriff);
        AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
        AddDbParameter(parameters, "Typ", v_Typ.Id);
        AddDbParameter(parameters, "Art", v_Art.Id);
        AddDbParameter(parameters, "Status", v_Status.Id);
        AddDbParameter(parameters, "Von", Von);
        AddDbParameter(parameters, "Bis", Bis);
        AddDbParameter(parameters, "AuchFremd", AuchFremd);
        AddDbParameter(parameters, "AuchAusgetretene", AuchAusgetretene);
    }

    public override string DbTableName => TableName;

    /// <summary>
    /// Reads child elements by name and ignores names not listed. References are resolved from the
    /// Loid attribute; when that attribute is missing or empty, the reference becomes null even if
    /// the element has text. Guid.Parse throws on a malformed attribute, as DateTime.Parse and
    /// Boolean.Parse do on bad text.
    /// </summary>
    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        StartQuietMode();
        try
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                var value = childNode.InnerText;

                var loidAttribute = childNode.Attributes?["Loid"]?.Value;

                switch (childNode.Name)
                {
                    case "Loid":
                        // Sets Loid and calls UpdateObjectInDatabase at once, before any later
                        // child elements are applied.
                        Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
                        UpdateObjectInDatabase();
                        break;
                    case "MeineAufgaben":
                        MeineAufgaben = string.IsNullOrEmpty(loidAttribute) ? default : ObjectByValue<MeineAufgaben>("Loid", Guid.Parse(loidAttribute));
                        break;
                    case "Suchbegriff":
                        Suchbegriff = value;
                        break;
                    case "Mitarbeiter":
                        // Looks in the allowed list first by Loid, then by Anzeige against the
                        // element text. For example, a Loid attribute not found in
                        // ErlaubteMitarbeiter still selects the entry whose Anzeige equals the
                        // text. The text fallback runs only when the attribute is non-empty.
                        Mitarbeiter = string.IsNullOrEmpty(loidAttribute) ? default : ErlaubteMitarbeiter?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? ErlaubteMitarbeiter?.FirstOrDefault(x => Equals(x.Anzeige, value));
                        break;
                    case "Typ":
                        // Typ and Status are queried by Loid, then by Bezeichnung or Name with the
                        // element text, instead of being searched in a cached list.
                        Typ = string.IsNullOrEmpty(loidAttribute) ? default : ObjectByValue<Abwesenheitsartstyp>("Loid", Guid.Parse(loidAttribute)) ?? ObjectByValue<Abwesenheitsartstyp>("Bezeichnung", value);
                        break;
                    case "Art":
                        // Art resolves the same way as Mitarbeiter, against ErlaubteArten and
                        // their Bezeichnung.
                        Art = string.IsNullOrEmpty(loidAttribute) ? default : ErlaubteArten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? ErlaubteArten?.FirstOrDefault(x => Equals(x.Bezeichnung, value));
                        break;
                    case "Status":
                        Status = string.IsNullOrEmpty(loidAttribute) ? default : ObjectByValue<Abwesenheitsstatus>("Loid", Guid.Parse(loidAttribute)) ?? ObjectByValue<Abwesenheitsstatus>("Name", value);
                        break;
                    case "Von":
                        // Empty text clears the date. Other text is parsed with the invariant
                        // culture, so the result does not depend on the server's locale.
                        Von = string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case "Bis":
                        Bis = string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case "AuchFremd":
                        // Boolean.Parse accepts True or False in any letter case, so
                        // <AuchFremd>true</AuchFremd> gives true and an empty element gives null.
                        AuchFremd = string.IsNullOrEmpty(value) ? null : Boolean.Parse(value);
                        break;
                    case "AuchAusgetretene":
                        AuchAusgetretene = string.IsNullOrEmpty(value) ? null : Boolean.Parse(value);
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
    /// Writes the persistent values together with the computed ones. Reading ErlaubteMitarbeiter,
    /// ErlaubteArten, Anzeige, Abwesenheiten and AnzahlAufgaben here fills their caches if they are
    /// empty. Lists are converted to Object arrays, and a null list is passed on as null.
    /// </summary>
    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);
        writer.WriteElement<Object>("MeineAufgaben", MeineAufgaben);
        writer.WriteElement("Suchbegriff", Suchbegriff);
        writer.WriteElement("ErlaubteMitarbeiter",
            ErlaubteMitarbeiter?.Select(x => (Object) x).ToArray());
        writer.WriteElement<Object>("Mitarbeiter", Mitarbeiter);
        writer.WriteElement("ErlaubteArten",
            ErlaubteArten?.Select(x => (Object) x).ToArray());
        writer.WriteElement<Object>("Typ", Typ);
        writer.WriteElement<Object>("Art", Art);
        writer.WriteElement<Object>("Status", Status);
        writer.WriteElement("Von", Von);
        writer.WriteElement("Bis", Bis);
        writer.WriteElement("AuchFremd", AuchFremd);
        writer.WriteElement("AuchAusgetretene", AuchAusgetretene);
        writer.WriteElement("Anzeige", Anzeige);
        writer.WriteElement("Abwesenheiten",
            Abwesenheiten?.Select(x => (Object) x).ToArray());
        writer.WriteElement("AnzahlAufgaben", AnzahlAufgaben);
    }

    /// <summary>
    /// References and list entries become Loids, and list entries without a Loid are dropped. For
    /// example, three Abwesenheiten of which one has no Loid yield two Guids.
    /// </summary>
    public DataObject ToDataObject()
    {
        return new DataObject
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,
            MeineAufgaben = MeineAufgaben?.Loid,
            Suchbegriff = Suchbegriff,
            ErlaubteMitarbeiter = ErlaubteMitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
            Mitarbeiter = Mitarbeiter?.Loid,
            ErlaubteArten = ErlaubteArten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
            Typ = Typ?.Loid,
            Art = Art?.Loid,
            Status = Status?.Loid,
            Von = Von,
            Bis = Bis,
            AuchFremd = AuchFremd,
            AuchAusgetretene = AuchAusgetretene,
            Anzeige = Anzeige,
            Abwesenheiten = Abwesenheiten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
            AnzahlAufgaben = AnzahlAufgaben
        };
    }

    /// <summary>
    /// Restores Loid, the timestamps and the own filter values, resolving each reference by its
    /// Loid. Id, SortKey and the computed lists in the data object are not read back.
    /// </summary>
    public void UpdateFromDataObject(DataObject from)
    {
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
        MeineAufgaben = ObjectByLoid<MeineAufgaben>(from.MeineAufgaben);
        Suchbegriff = from.Suchbegriff;
        Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
        Typ = ObjectByLoid<Abwesenheitsartstyp>(from.Typ);
        Art = ObjectByLoid<Abwesenheitsart>(from.Art);
        Status = ObjectByLoid<Abwesenheitsstatus>(from.Status);
        Von = from.Von;
        Bis = from.Bis;
        AuchFremd = from.AuchFremd;
        AuchAusgetretene = from.AuchAusgetretene;
    }

    public override string EntityName => "Meine Abwesenheitsaufgaben";

    /// <summary>
    /// The five Get methods supply the cached dynamic values. They run lazily on the first read
    /// after creation or after RefreshDynamicValues.
    /// </summary>
    public abstract IList<Mitarbeiter> GetErlaubteMitarbeiter();

    public abstract IList<Abwesenheitsart> GetErlaubteArten();

    public abstract string GetAnzeige();

    public abstract IList<Abwesenheit> GetAbwesenheiten();

    public abstract int? GetAnzahlAufgaben();

    /// <summary>
    /// Creates a new element for one of the three list attributes; any other name returns null.
    /// </summary>
    public override Object AddObjectFor(string attributeName)
    {
        switch (attributeName)
        {
            case "ErlaubteMitarbeiter":
                return NewObject<Mitarbeiter>();
            case "ErlaubteArten":
                return NewObject<Abwesenheitsart>();
            case "Abwesenheiten":
                return NewObject<Abwesenheit>();
            default:
                return null;
        }
    }

    #region Tools

    /// <summary>
    /// Used for DbTableName and in the from clause of the paged AllObjects.
    /// </summary>
    public static readonly string TableName = "MeineAbwesenheitsaufgaben";

    /// <summary>
    /// Columns selected by GetColumnNamesAsString. AllColumnNames lists the same fifteen names.
    /// </summary>
    public static readonly string[] ColumnNames =
    [
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "MeineAufgaben",
        "Suchbegriff",
        "Mitarbeiter",
        "Typ",
        "Art",
        "Status",
        "Von",
        "Bis",
        "AuchFremd",
        "AuchAusgetretene"
    ];

    public static readonly string[] AllColumnNames =
    [
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "MeineAufgaben",
        "Suchbegriff",
        "Mitarbeiter",
        "Typ",
        "Art",
        "Status",
        "Von",
        "Bis",
        "AuchFremd",
        "AuchAusgetretene"
    ];

    public static readonly string[] CompositionPropertyNames = [];

    public static readonly string IdentifyingAttributeName = "";

    /// <summary>
    /// Qualifies and brackets each column, so prefix x gives x.[Id], x.[Loid] and so on, joined by
    /// ToCommaSeparatedString.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix)
    {
        return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }

    public static MeineAbwesenheitsaufgaben NewObject()
    {
        return Object.NewObject<MeineAbwesenheitsaufgaben>();
    }

    /// <summary>
    /// Without an attribute name, all objects are mapped; otherwise only those whose column equals
    /// the Id of inverseAttributeTarget, which is null when the target is not an Object. Objects
    /// without an Id are skipped. Keys combine ToString with the technical Id text, and
    /// ToDictionary throws if two keys are equal.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null,
        object inverseAttributeTarget = null)
    {
        var id = (inverseAttributeTarget as Object)?.Id;
        return (string.IsNullOrEmpty(inverseAttributeName)
                ? AllObjects()
                : ObjectsByValue(inverseAttributeName, id))
            .Where(x => x.Id != null)
            .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
    }

    public static IList<MeineAbwesenheitsaufgaben> AllObjects(Charis.Conf.DatabaseSettings? settings = default)
    {
        return AllObjects<MeineAbwesenheitsaufgaben>(settings);
    }

    /// <summary>
    /// Returns at most 10 rows, sorted ascending by UpdatedOn and then Id, the same pair passed as
    /// knownUpTo and knownUpToId to GetKnownUpToSqlCondition. additionalJoins and
    /// additionalConditions are inserted into the text as given. Because the where clause starts
    /// with 1=1, each extra condition needs its own leading and.
    /// </summary>
    public static IList<MeineAbwesenheitsaufgaben> AllObjects(string additionalJoins, string additionalConditions,
        DateTime? knownUpTo, int? knownUpToId)
    {
        const string limit = "top 10";
        const string sortOrder = "asc";

        var sql = $@"select {limit}
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn {sortOrder},
    x.Id {sortOrder}";

        return ObjectsUsingSql<MeineAbwesenheitsaufgaben>(sql);
    }

    /// <summary>
    /// ObjectById, ObjectByLoid, OwnObject and the ObjectsByValue overloads all delegate to the
    /// generic base methods with this type. The overloads differ only in the value type chosen by
    /// the compiler.
    /// </summary>
    public static MeineAbwesenheitsaufgaben ObjectById(int? id, Charis.Conf.DatabaseSettings? settings = default)
    {
        return ObjectById<MeineAbwesenheitsaufgaben>(id, settings);
    }

    public static MeineAbwesenheitsaufgaben ObjectByLoid(Guid? loid, Charis.Conf.DatabaseSettings? settings = default)
    {
        return ObjectByLoid<MeineAbwesenheitsaufgaben>(loid, settings);
    }

    public static MeineAbwesenheitsaufgaben OwnObject()
    {
        return OwnObject<MeineAbwesenheitsaufgaben>();
    }

    public static IList<MeineAbwesenheitsaufgaben> ObjectsByValue(string columnName, bool? value)
    {
        return Object.ObjectsByValue<MeineAbwesenheitsaufgaben>(columnName, value);
    }

    public static IList<MeineAbwesenheitsaufgaben> ObjectsByValue(string columnName, Guid? value)
    {
        return Object.ObjectsByValue<MeineAbwesenheitsaufgaben>(columnName, value);
    }

    public static IList<MeineAbwesenheitsaufgaben> ObjectsByValue(string columnName, DateTime? value)
    {
        return Object.ObjectsByValue<MeineAbwesenheitsaufgaben>(columnName, value);
    }

    public static IList<MeineAbwesenheitsaufgaben> ObjectsByValue(string columnName, int? value)
    {
        return Object.ObjectsByValue<MeineAbwesenheitsaufgaben>(columnName, value);
    }

    public static IList<MeineAbwesenheitsaufgaben> ObjectsByValue(string columnName, decimal? value)
    {
        return Object.ObjectsByValue<MeineAbwesenheitsaufgaben>(columnName, value);
    }

    public static IList<MeineAbwesenheitsaufgaben> ObjectsByValue(string columnName, string value)
    {
        return Object.ObjectsByValue<MeineAbwesenheitsaufgaben>(columnName, value);
    }

    /// <summary>
    /// Passes the SQL text unchanged, with the optional settings, to the generic base method.
    /// </summary>
    public static IList<MeineAbwesenheitsaufgaben>
        ObjectsUsingSql(string sql, Charis.Conf.DatabaseSettings? settings = default)
    {
        return Object.ObjectsUsingSql<MeineAbwesenheitsaufgaben>(sql, settings);
    }

    /// <summary>
    /// The value is taken with as string, so a non-string value becomes a null pattern.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
        return BuildSelectStatement(typeof(MeineAbwesenheitsaufgaben),
            new LikeCondition(columnName, value as string), false);
    }

    public static string BuildSelectStatement(string columnName, object value)
    {
        return BuildSelectStatement(typeof(MeineAbwesenheitsaufgaben),
            new EqualCondition(new EqualColumn(columnName), value), false);
    }

    public static string BuildSelectStatement(SqlCondition condition)
    {
        return BuildSelectStatement(typeof(MeineAbwesenheitsaufgaben), condition, default(OrderByColumn), false);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
        return BuildSelectStatement(typeof(MeineAbwesenheitsaufgaben), condition, orderByColumns, null, false);
    }

    /// <summary>
    /// A single order column is wrapped in a one-element list, and null stays null rather than
    /// becoming an empty list.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
        return BuildSelectStatement(typeof(MeineAbwesenheitsaufgaben), condition,
            orderByColumns is null ? null : [orderByColumns], name, false);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
        return BuildSelectStatement(typeof(MeineAbwesenheitsaufgaben), condition, orderByColumns, null, false);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns,
        string tableNameInSql)
    {
        return BuildSelectStatement(typeof(MeineAbwesenheitsaufgaben), condition, orderByColumns, tableNameInSql, false);
    }

    #endregion
}
