/*
 * Holds the filter values and computed results for a list of Zeiterfassungseintrag objects. Nine
 * persisted filter values (Owner, Suchbegriff, Mitarbeiter, Organisation, Aktivität, Tätigkeit,
 * DatumVon, DatumBis, AlleAnzeigen) live in value wrappers built in the constructor. Option lists,
 * the entry list, Anzeige and the hour and value totals come from abstract Get methods that a
 * subclass implements; the properties cache those results in nullable fields until
 * RefreshDynamicValues clears them. The same nine column names drive database updates, dirty
 * checks, reinitialisation, XML and data-object conversion, so a new filter column has to be added
 * in each of those places. Static helpers forward the generic base-class queries for this type.
 */
#nullable enable

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace de.ixvivia.Panda.Objects.Objects
{
public abstract class VerwaltungVonZeiterfassungseinträgeBase : Charis.Objects.Abstract.Object
{	protected IList<Mitarbeiter>? möglicheMitarbeiter = null;
	/// <summary>
	/// Each of these fields caches the result of the matching abstract Get method, and null means
	/// "not computed yet". A Get method that itself returns null is therefore called again on every
	/// read of its property.
	/// </summary>
	protected IList<Aktivität>? möglicheAktivitäten = null;
	protected IList<Tätigkeit>? möglicheTätigkeiten = null;
	protected string? anzeige = null;
	protected IList<Zeiterfassungseintrag>? zeiterfassungseinträge = null;
	protected decimal? summeFakturierbareStunden = null;
	protected decimal? anteilFakturierbareStunden = null;
	protected decimal? summeNichtFakturierbareStunden = null;
	protected decimal? anteilNichtFakturierbareStunden = null;
	protected decimal? summeStunden = null;
	protected decimal? summeWert = null;

		public override string DbTableName {
			get { return "VerwaltungVonZeiterfassungseinträge"; }
		}

		/// <summary>
		/// Maps a list attribute name to a fresh object of that list's element type, e.g.
		/// "MöglicheAktivitäten" yields a new Aktivität. The match is an exact, case-sensitive
		/// string compare, and any other name returns null.
		/// </summary>
		public override Charis.Objects.Abstract.Object? AddObjectFor(string attributeName)
		{
			switch (attributeName)
			{
				case "MöglicheMitarbeiter": return NewObject<Mitarbeiter>();
				case "MöglicheAktivitäten": return NewObject<Aktivität>();
				case "MöglicheTätigkeiten": return NewObject<Tätigkeit>();
				case "Zeiterfassungseinträge": return NewObject<Zeiterfassungseintrag>();
			}
			return null;
		}

		/// <summary>
		/// Each wrapper is bound to this object and to the column name it persists under. These
		/// names must match the keys used in UpdateObjectFromPersistentValues, AddUpdateAssignments
		/// and AddUpdateCommandParameters.
		/// </summary>
		protected VerwaltungVonZeiterfassungseinträgeBase() {
			v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
			v_Suchbegriff = new StringValue(this, "Suchbegriff");
			v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false);
			v_Organisation = new ReferenceByIdValue<Organisation>(this, "Organisation", false);
			v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität", false);
			v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this, "Tätigkeit", false);
			v_DatumVon = new DateValue(this, "DatumVon");
			v_DatumBis = new DateValue(this, "DatumBis");
			v_AlleAnzeigen = new BooleanValue(this, "AlleAnzeigen");
		}

	public User Owner {
		get { return v_Owner._Value; }
		// Reference setters assign only when Equals reports a different object, so re-setting the
		// same object leaves the wrapper alone. The string, date and bool setters below assign
		// unconditionally.
		set { if (!Equals(v_Owner._Value, value)) v_Owner._Value = value; }
	}
	public ReferenceByIdValue<User> v_Owner { get; }

	public string Suchbegriff {
		get { return v_Suchbegriff._Value; }
		set { v_Suchbegriff._Value = value; }
	}
	public StringValue v_Suchbegriff { get; }

	/// <summary>
	/// Computed on first read and then served from the field until RefreshDynamicValues resets it.
	/// UpdateFromXml uses this list to resolve Mitarbeiter.
	/// </summary>
	public IList<Mitarbeiter> MöglicheMitarbeiter { get { return möglicheMitarbeiter ?? (möglicheMitarbeiter = GetMöglicheMitarbeiter()); } }
	public Mitarbeiter Mitarbeiter {
		get { return v_Mitarbeiter._Value; }
		set { if (!Equals(v_Mitarbeiter._Value, value)) v_Mitarbeiter._Value = value; }
	}
	public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

	public Organisation Organisation {
		get { return v_Organisation._Value; }
		set { if (!Equals(v_Organisation._Value, value)) v_Organisation._Value = value; }
	}
	public ReferenceByIdValue<Organisation> v_Organisation { get; }

	public IList<Aktivität> MöglicheAktivitäten { get { return möglicheAktivitäten ?? (möglicheAktivitäten = GetMöglicheAktivitäten()); } }
	public Aktivität Aktivität {
		get { return v_Aktivität._Value; }
		set { if (!Equals(v_Aktivität._Value, value)) v_Aktivität._Value = value; }
	}
	public ReferenceByIdValue<Aktivität> v_Aktivität { get; }

	public IList<Tätigkeit> MöglicheTätigkeiten { get { return möglicheTätigkeiten ?? (möglicheTätigkeiten = GetMöglicheTätigkeiten()); } }
	public Tätigkeit Tätigkeit {
		get { return v_Tätigkeit._Value; }
		set { if (!Equals(v_Tätigkeit._Value, value)) v_Tätigkeit._Value = value; }
	}
	public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }

	public System.DateTime? DatumVon {
		get { return v_DatumVon._Value; }
		set { v_DatumVon._Value = value; }
	}
	public DateValue v_DatumVon { get; }

	public System.DateTime? DatumBis {
		get { return v_DatumBis._Value; }
		set { v_DatumBis._Value = value; }
	}
	public DateValue v_DatumBis { get; }

	public bool? AlleAnzeigen {
		get { return v_AlleAnzeigen._Value; }
		set { v_AlleAnzeigen._Value = value; }
	}
	public BooleanValue v_AlleAnzeigen { get; }

	/// <summary>
	/// Anzeige, the entry list and the totals below follow the same cache-on-first-read pattern.
	/// None of them has a wrapper, so none of them is persisted or counted by IsAmended.
	/// </summary>
	public string Anzeige { get { return anzeige ?? (anzeige = GetAnzeige()); } }

	public IList<Zeiterfassungseintrag> Zeiterfassungseinträge { get { return zeiterfassungseinträge ?? (zeiterfassungseinträge = GetZeiterfassungseinträge()); } }

	public decimal? SummeFakturierbareStunden { get { return summeFakturierbareStunden ?? (summeFakturierbareStunden = GetSummeFakturierbareStunden()); } }
	public decimal? AnteilFakturierbareStunden { get { return anteilFakturierbareStunden ?? (anteilFakturierbareStunden = GetAnteilFakturierbareStunden()); } }
	public decimal? SummeNichtFakturierbareStunden { get { return summeNichtFakturierbareStunden ?? (summeNichtFakturierbareStunden = GetSummeNichtFakturierbareStunden()); } }
	public decimal? AnteilNichtFakturierbareStunden { get { return anteilNichtFakturierbareStunden ?? (anteilNichtFakturierbareStunden = GetAnteilNichtFakturierbareStunden()); } }
	public decimal? SummeStunden { get { return summeStunden ?? (summeStunden = GetSummeStunden()); } }
	public decimal? SummeWert { get { return summeWert ?? (summeWert = GetSummeWert()); } }
	/// <summary>
	/// The three list actions forward to the administration object with the list name
	/// "Zeiterfassungseinträge", for the selected row or, in the create case, a new row with the
	/// flag true. Each returns null.
	/// </summary>
	public virtual string ZeiterfassungseintragAusZeiterfassungseinträgeÖffnen(IObjectAdministration admin) {
	admin.ActivateSelectedRow("Zeiterfassungseinträge");
	return null;
	}
	public virtual string ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(IObjectAdministration admin) {
	admin.AddRow("Zeiterfassungseinträge", true);
	return null;
	}
	public virtual string ZeiterfassungseintragAusZeiterfassungseinträgeLöschen(IObjectAdministration admin) {
	admin.DeleteSelectedRow("Zeiterfassungseinträge");
	return null;
	}
	/// <summary>
	/// Subclasses supply CSV import and export and every computed value. The Get methods are
	/// reached only through the caching properties above.
	/// </summary>
	public abstract string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);
	public abstract string AlsCsvDateiExportieren(IObjectAdministration admin);
	public abstract IList<Mitarbeiter> GetMöglicheMitarbeiter();
	public abstract IList<Aktivität> GetMöglicheAktivitäten();
	public abstract IList<Tätigkeit> GetMöglicheTätigkeiten();
	public abstract string GetAnzeige();
	public abstract IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();
	public abstract decimal? GetSummeFakturierbareStunden();
	public abstract decimal? GetAnteilFakturierbareStunden();
	public abstract decimal? GetSummeNichtFakturierbareStunden();
	public abstract decimal? GetAnteilNichtFakturierbareStunden();
	public abstract decimal? GetSummeStunden();
	public abstract decimal? GetSummeWert();
	/// <summary>
	/// Returns the constant 1 no matter what the object holds.
	/// </summary>
	public int GetCompositionObjectsCount() {
		int result = 1;
		return result;
	}

	/// <summary>
	/// A null source is allowed: every ?. access then yields null, so all nine filter values are
	/// cleared. Computed lists and totals are not copied; they are recomputed from the copied
	/// filters on their next read.
	/// </summary>
	public virtual void DeepCopyFrom(VerwaltungVonZeiterfassungseinträge source, ProgressObserver? progressObserver = null) {
		progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
		base.DeepCopyFrom(source);

		// The try/finally ensures StopQuietMode runs even if one of the assignments throws.
		StartQuietMode();
		try {
			Owner = source?.Owner;
			Suchbegriff = source?.Suchbegriff;
			Mitarbeiter = source?.Mitarbeiter;
			Organisation = source?.Organisation;
			Aktivität = source?.Aktivität;
			Tätigkeit = source?.Tätigkeit;
			DatumVon = source?.DatumVon;
			DatumBis = source?.DatumBis;
			AlleAnzeigen = source?.AlleAnzeigen;
		} finally {
			StopQuietMode();
		}
	}
    /// <summary>
    /// Reads every persisted property once inside quiet mode and discards the results, so that each
    /// getter has run before the method returns.
    /// </summary>
    public override void DeepLoad() {
		DateTime x = DateTime.Now;

        base.DeepLoad();

		StartQuietMode();
		try {
				// The comparisons with null only turn each read into an expression that can be
				// discarded. Their outcome is not used.
				_ = Id != null;
				_ = Loid != null;
				_ = CreatedOn != null;
				_ = UpdatedOn != null;
				_ = SortKey != null;
				_ = Owner;
				_ = Suchbegriff;
				_ = Mitarbeiter;
				_ = Organisation;
				_ = Aktivität;
				_ = Tätigkeit;
				_ = DatumVon != null;
				_ = DatumBis != null;
				_ = AlleAnzeigen != null;
		} finally {
			StopQuietMode();

			// Logged in finally, with the time taken at entry, so a duration is recorded even when
			// loading throws.
			Tracing.Log.LogDuration(MethodInfo.GetCurrentMethod(), x, ToString());
		}
    }

    public override void OnAmended() {
        base.OnAmended();
    }

    /// <summary>
    /// Returns true as soon as the base or any single wrapper reports a change. The order of checks
    /// affects only how early the loop stops, not the result.
    /// </summary>
    public override bool IsAmended() {
        if (base.IsAmended()) return true;

		if (v_Owner.IsAmended()) return true;
		if (v_Suchbegriff.IsAmended()) return true;
		if (v_Mitarbeiter.IsAmended()) return true;
		if (v_Organisation.IsAmended()) return true;
		if (v_Aktivität.IsAmended()) return true;
		if (v_Tätigkeit.IsAmended()) return true;
		if (v_DatumVon.IsAmended()) return true;
		if (v_DatumBis.IsAmended()) return true;
		if (v_AlleAnzeigen.IsAmended()) return true;

        return false;
    }

    /// <summary>
    /// Calls Reinit on the same nine wrappers that IsAmended checks.
    /// </summary>
    public override void ReinitValues() {
        base.ReinitValues();

		v_Owner.Reinit();
		v_Suchbegriff.Reinit();
		v_Mitarbeiter.Reinit();
		v_Organisation.Reinit();
		v_Aktivität.Reinit();
		v_Tätigkeit.Reinit();
		v_DatumVon.Reinit();
		v_DatumBis.Reinit();
		v_AlleAnzeigen.Reinit();
    }

    /// <summary>
    /// The overrides from here through DeleteCompositions only call the base.
    /// CompositionPropertyNames is empty, so there are no compositions to handle.
    /// </summary>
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
	/// Drops every cached computed value so the next property read calls its Get method again. It
	/// does not touch the nine persisted wrappers.
	/// </summary>
	protected override void RefreshDynamicValues() {
		base.RefreshDynamicValues();

		möglicheMitarbeiter = null;
		möglicheAktivitäten = null;
		möglicheTätigkeiten = null;
		anzeige = null;
		zeiterfassungseinträge = null;
		summeFakturierbareStunden = null;
		anteilFakturierbareStunden = null;
		summeNichtFakturierbareStunden = null;
		anteilNichtFakturierbareStunden = null;
		summeStunden = null;
		summeWert = null;
	}

    /// <summary>
    /// Only keys present in the dictionary are assigned, and a missing column leaves the current
    /// value as it is. Each key must equal the wrapper's column name.
    /// </summary>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value) {
        base.UpdateObjectFromPersistentValues(value);

		if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
		if (value.ContainsKey("Suchbegriff")) v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff");
		if (value.ContainsKey("Mitarbeiter")) v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
		if (value.ContainsKey("Organisation")) v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
		if (value.ContainsKey("Aktivität")) v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
		if (value.ContainsKey("Tätigkeit")) v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], "Tätigkeit");
		if (value.ContainsKey("DatumVon")) v_DatumVon.AssignValueQuietly(value["DatumVon"], "DatumVon");
		if (value.ContainsKey("DatumBis")) v_DatumBis.AssignValueQuietly(value["DatumBis"], "DatumBis");
		if (value.ContainsKey("AlleAnzeigen")) v_AlleAnzeigen.AssignValueQuietly(value["AlleAnzeigen"], "AlleAnzeigen");
    }

    /// <summary>
    /// Lists the same nine columns, in the same order, as AddUpdateCommandParameters, so that each
    /// assignment has a parameter of the same name.
    /// </summary>
    protected override void AddUpdateAssignments(List<string> assignments) {
        base.AddUpdateAssignments(assignments);

		AddUpdateAssignment(assignments, "Owner");
		AddUpdateAssignment(assignments, "Suchbegriff");
		AddUpdateAssignment(assignments, "Mitarbeiter");
		AddUpdateAssignment(assignments, "Organisation");
		AddUpdateAssignment(assignments, "Aktivität");
		AddUpdateAssignment(assignments, "Tätigkeit");
		AddUpdateAssignment(assignments, "DatumVon");
		AddUpdateAssignment(assignments, "DatumBis");
		AddUpdateAssignment(assignments, "AlleAnzeigen");
	}

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
		base.AddUpdateCommandParameters(parameters);

		// References are stored by their Id taken from the wrapper, not as objects. Plain values
		// go in as they are.
		AddDbParameter(parameters, "Owner", v_Owner.Id);
		AddDbParameter(parameters, "Suchbegriff", Suchbegriff);
		AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
		AddDbParameter(parameters, "Organisation", v_Organisation.Id);
		AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
		AddDbParameter(parameters, "Tätigkeit", v_Tätigkeit.Id);
		AddDbParameter(parameters, "DatumVon", DatumVon);
		AddDbParameter(parameters, "DatumBis", DatumBis);
		AddDbParameter(parameters, "AlleAnzeigen", AlleAnzeigen);
    }

	/// <summary>
	/// Walks the child elements by name and ignores unknown names. Reference elements read the Loid
	/// attribute, and plain values read the element text.
	/// </summary>
	public override void UpdateFromXml(XmlNode node) {
		base.UpdateFromXml(node);

        StartQuietMode();
        try {
            foreach (XmlNode childNode in node.ChildNodes) {
                var innerText = childNode.InnerText;
				var loidAttribute = childNode.Attributes?["Loid"]?.Value;

                switch (childNode.Name) {
                    // Unlike the other cases, this writes to the database immediately after the
                    // Loid is set. new Guid throws FormatException on text that is not a GUID.
                    case "Loid": Loid = string.IsNullOrEmpty(innerText) ? null : new Guid(innerText); UpdateObjectInDatabase(); break;
                    // An empty or missing Loid attribute clears the reference. A non-empty one
                    // that is not a GUID makes Guid.Parse throw.
                    case "Owner": Owner = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<User>("Loid", Guid.Parse(loidAttribute)); break;
                    case "Suchbegriff": Suchbegriff = innerText; break;
                    // The ternary binds looser than ??, so the text fallback runs only when a
                    // non-empty Loid matched nothing. For example, Loid X with text "Meier" first
                    // searches MöglicheMitarbeiter for Loid X, then for an Anzeige equal to
                    // "Meier". Guid.Parse runs again for each element compared.
                    case "Mitarbeiter": Mitarbeiter = string.IsNullOrEmpty(loidAttribute) ? null : MöglicheMitarbeiter?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? MöglicheMitarbeiter?.FirstOrDefault(x => Equals(x.Anzeige, innerText)); break;
                    // Organisation is looked up through ObjectByValue rather than an option list,
                    // first by Loid and then by Anzeige.
                    case "Organisation": Organisation = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<Organisation>("Loid", Guid.Parse(loidAttribute)) ?? ObjectByValue<Organisation>("Anzeige", innerText); break;
                    // Aktivität and Tätigkeit fall back to matching Bezeichnung against the
                    // element text.
                    case "Aktivität": Aktivität = string.IsNullOrEmpty(loidAttribute) ? null : MöglicheAktivitäten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? MöglicheAktivitäten?.FirstOrDefault(x => Equals(x.Bezeichnung, innerText)); break;
                    case "Tätigkeit": Tätigkeit = string.IsNullOrEmpty(loidAttribute) ? null : MöglicheTätigkeiten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? MöglicheTätigkeiten?.FirstOrDefault(x => Equals(x.Bezeichnung, innerText)); break;
                    // Dates are parsed with the invariant culture, so the text must not use a
                    // local format. Empty text becomes null.
                    case "DatumVon": DatumVon = string.IsNullOrEmpty(innerText) ? null : DateTime.Parse(innerText, CultureInfo.InvariantCulture); break;
                    case "DatumBis": DatumBis = string.IsNullOrEmpty(innerText) ? null : DateTime.Parse(innerText, CultureInfo.InvariantCulture); break;
                    // bool.Parse accepts "True" or "False" in any letter case and throws on
                    // anything else.
                    case "AlleAnzeigen": AlleAnzeigen = string.IsNullOrEmpty(innerText) ? null : bool.Parse(innerText); break;
                }
            }
        } finally {
            StopQuietMode();
        }
	}

	/// <summary>
	/// Writes the persisted values interleaved with the computed ones. Reading MöglicheMitarbeiter,
	/// Anzeige, the totals and the other computed properties here forces every Get method that has
	/// not been cached yet to run.
	/// </summary>
	public override void WriteXml(XmlWriter writer) {
		base.WriteXml(writer);

		writer.WriteElement("Owner", Owner);
		writer.WriteElement("Suchbegriff", Suchbegriff);
		// Each option list is cast element by element to the base object type for WriteElement. A
		// null list stays null instead of becoming an empty array.
		writer.WriteElement("MöglicheMitarbeiter", MöglicheMitarbeiter?.Select(x => x as Charis.Objects.Abstract.Object).ToArray());
		writer.WriteElement("Mitarbeiter", Mitarbeiter);
		writer.WriteElement("Organisation", Organisation);
		writer.WriteElement("MöglicheAktivitäten", MöglicheAktivitäten?.Select(x => x as Charis.Objects.Abstract.Object).ToArray());
		writer.WriteElement("Aktivität", Aktivität);
		writer.WriteElement("MöglicheTätigkeiten", MöglicheTätigkeiten?.Select(x => x as Charis.Objects.Abstract.Object).ToArray());
		writer.WriteElement("Tätigkeit", Tätigkeit);
		writer.WriteElement("DatumVon", DatumVon);
		writer.WriteElement("DatumBis", DatumBis);
		writer.WriteElement("AlleAnzeigen", AlleAnzeigen);
		writer.WriteElement("Anzeige", Anzeige);
		writer.WriteElement("Zeiterfassungseinträge", Zeiterfassungseinträge?.Select(x => x as Charis.Objects.Abstract.Object).ToArray());
		writer.WriteElement("SummeFakturierbareStunden", SummeFakturierbareStunden);
		writer.WriteElement("AnteilFakturierbareStunden", AnteilFakturierbareStunden);
		writer.WriteElement("SummeNichtFakturierbareStunden", SummeNichtFakturierbareStunden);
		writer.WriteElement("AnteilNichtFakturierbareStunden", AnteilNichtFakturierbareStunden);
		writer.WriteElement("SummeStunden", SummeStunden);
		writer.WriteElement("SummeWert", SummeWert);
	}

    /// <summary>
    /// References become their Loid, and list elements without a Loid are left out, so a list can
    /// come back shorter than the source. Computed values are included as they stand at call time.
    /// </summary>
    public DataObjects.VerwaltungVonZeiterfassungseinträge ToDataObject() {
        return new DataObjects.VerwaltungVonZeiterfassungseinträge {
			Id = Id,
			Loid = Loid,
			CreatedOn = CreatedOn,
			UpdatedOn = UpdatedOn,
			SortKey = SortKey,
            Owner = Owner?.Loid,
            Suchbegriff = Suchbegriff,
            MöglicheMitarbeiter = MöglicheMitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList(),
            Mitarbeiter = Mitarbeiter?.Loid,
            Organisation = Organisation?.Loid,
            MöglicheAktivitäten = MöglicheAktivitäten?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList(),
            Aktivität = Aktivität?.Loid,
            MöglicheTätigkeiten = MöglicheTätigkeiten?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList(),
            Tätigkeit = Tätigkeit?.Loid,
            DatumVon = DatumVon,
            DatumBis = DatumBis,
            AlleAnzeigen = AlleAnzeigen,
            Anzeige = Anzeige,
            Zeiterfassungseinträge = Zeiterfassungseinträge?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList(),
            SummeFakturierbareStunden = SummeFakturierbareStunden,
            AnteilFakturierbareStunden = AnteilFakturierbareStunden,
            SummeNichtFakturierbareStunden = SummeNichtFakturierbareStunden,
            AnteilNichtFakturierbareStunden = AnteilNichtFakturierbareStunden,
            SummeStunden = SummeStunden,
            SummeWert = SummeWert,
        };
    }

	/// <summary>
	/// Sets Loid, the timestamps and the nine filter values, resolving references from their Loid.
	/// Id, SortKey and the computed values are not assigned here.
	/// </summary>
	public void UpdateFromDataObject(DataObjects.VerwaltungVonZeiterfassungseinträge from) {
		Loid = from.Loid;
		CreatedOn = from.CreatedOn;
		UpdatedOn = from.UpdatedOn;
		Owner = ObjectByLoid<User>(from.Owner);
		Suchbegriff = from.Suchbegriff;
		Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
		Organisation = ObjectByLoid<Organisation>(from.Organisation);
		Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
		Tätigkeit = ObjectByLoid<Tätigkeit>(from.Tätigkeit);
		DatumVon = from.DatumVon;
		DatumBis = from.DatumBis;
		AlleAnzeigen = from.AlleAnzeigen;
	}

		/// <summary>
		/// Same string as DbTableName. It is used as the table in the hand-written SQL below.
		/// </summary>
		public static readonly string TableName = "VerwaltungVonZeiterfassungseinträge";
	public override string EntityName { get { return "Verwaltung von Zeiterfassungseinträge"; } }
	/// <summary>
	/// ColumnNames feeds GetColumnNamesAsString. Here it lists the same columns as AllColumnNames.
	/// </summary>
	public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff", "Mitarbeiter", "Organisation", "Aktivität", "Tätigkeit", "DatumVon", "DatumBis", "AlleAnzeigen" };
	public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Suchbegriff", "Mitarbeiter", "Organisation", "Aktivität", "Tätigkeit", "DatumVon", "DatumBis", "AlleAnzeigen" };
	public static readonly string[] CompositionPropertyNames = { };
	public static readonly string IdentifyingAttributeName = "";

    /// <summary>
    /// Qualifies and brackets each column, e.g. prefix "x" gives items like x.[Id] and x.[Loid],
    /// joined by ToCommaSeparatedString.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix) {
        return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }

    public static VerwaltungVonZeiterfassungseinträge NewObject() {
        return NewObject<VerwaltungVonZeiterfassungseinträge>();
    }

    /// <summary>
    /// Builds a lookup from display key to Id. With no attribute name it covers all objects;
    /// otherwise it covers objects whose column equals the target's Id, which is null when the
    /// target is not a base object.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null) {
        var targetId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;

        // Objects without an Id are skipped. Each key is the object's ToString, a space and its
        // technical Id string. Two equal keys would make ToDictionary throw ArgumentException.
        return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, targetId)).Where(x => x.Id.HasValue).ToDictionary(
            x => x + " " + x.v_Id.ToTechnicalString(),
            x => x.Id!.Value
        );
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> AllObjects(DatabaseSettings? settings = null) {
        return AllObjects<VerwaltungVonZeiterfassungseinträge>(settings); 
    }

	/// <summary>
	/// Returns at most 10 rows, ordered by UpdatedOn and then Id. The knownUpTo pair is turned into
	/// a condition by GetKnownUpToSqlCondition. "1=1" lets additionalConditions and that condition
	/// be appended as further clauses. Joins and conditions are pasted into the SQL text as given.
	/// </summary>
	public static IList<VerwaltungVonZeiterfassungseinträge> AllObjects(string? additionalJoins, string? additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
		return ObjectsUsingSql<VerwaltungVonZeiterfassungseinträge>($@"select top 10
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

    public static VerwaltungVonZeiterfassungseinträge? ObjectById(int? id, DatabaseSettings? settings = null) {
        return ObjectById<VerwaltungVonZeiterfassungseinträge>(id, settings); 
    }

    public static VerwaltungVonZeiterfassungseinträge? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) {
        return ObjectByLoid<VerwaltungVonZeiterfassungseinträge>(loid, settings); 
    }

    public static VerwaltungVonZeiterfassungseinträge OwnObject() {
        return OwnObject<VerwaltungVonZeiterfassungseinträge>();
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> ObjectsByValue(string columnName, bool? value) {
        return ObjectsByValue<VerwaltungVonZeiterfassungseinträge>(columnName, value); 
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> ObjectsByValue(string columnName, Guid? value) {
        return ObjectsByValue<VerwaltungVonZeiterfassungseinträge>(columnName, value); 
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> ObjectsByValue(string columnName, DateTime? value) {
        return ObjectsByValue<VerwaltungVonZeiterfassungseinträge>(columnName, value); 
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> ObjectsByValue(string columnName, int? value) {
        return ObjectsByValue<VerwaltungVonZeiterfassungseinträge>(columnName, value); 
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> ObjectsByValue(string columnName, decimal? value) {
        return ObjectsByValue<VerwaltungVonZeiterfassungseinträge>(columnName, value); 
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> ObjectsByValue(string columnName, string? value) {
        return ObjectsByValue<VerwaltungVonZeiterfassungseinträge>(columnName, value); 
    }

    public static IList<VerwaltungVonZeiterfassungseinträge> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) {
        return ObjectsUsingSql<VerwaltungVonZeiterfassungseinträge>(sql, settings); 
    }

    /// <summary>
    /// The value is cast with as string, so a non-string value reaches LikeCondition as null.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object? value) {
        return BuildSelectStatement(typeof(VerwaltungVonZeiterfassungseinträge), new LikeCondition(columnName, value as string));
    }
    public static string BuildSelectStatement(string columnName, object? value) {
        return BuildSelectStatement(typeof(VerwaltungVonZeiterfassungseinträge), new EqualCondition(new EqualColumn(columnName), value));
    }

    public static string BuildSelectStatement(SqlCondition condition) {
        return BuildSelectStatement(typeof(VerwaltungVonZeiterfassungseinträge), condition, (OrderByColumn?)null);
    }
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns) {
        return BuildSelectStatement(typeof(VerwaltungVonZeiterfassungseinträge), condition, orderByColumns, null);
    }
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string name) {
        // A single order column is wrapped in a one-element array. Null stays null, so no ordering
        // is passed on.
        return BuildSelectStatement(typeof(VerwaltungVonZeiterfassungseinträge), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
    }
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns) {
        return BuildSelectStatement(typeof(VerwaltungVonZeiterfassungseinträge), condition, orderByColumns, null);
    }
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql) {
        return BuildSelectStatement(typeof(VerwaltungVonZeiterfassungseinträge), condition, orderByColumns, tableNameInSql);
    }
}
}
