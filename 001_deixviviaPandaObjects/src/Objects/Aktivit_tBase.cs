using de.ixvivia.Charis.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Attributes;
using de.ixvivia.Charis.Objects.Special;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Tools;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

using de.ixvivia.Panda.Objects.Objects;
using de.ixvivia.Panda.Objects.DataObjects;

namespace de.ixvivia.Panda.Objects.Objects
{
  public abstract partial class AktivitätBase : Object
  {
    /// <summary>
    /// Erstellt einen Leistungsnachweis zur Aktivität
    /// </summary>
    /// <param name="admin">Zugriff auf die Attribut-Daten der Liste</param>
    /// <returns>Optional eine Fehlermeldung falls nicht wie erwartet verarbeitet werden konnte</returns>
    public abstract string LeistungsnachweisErstellen(IObjectAdministration admin);

    /// <summary>
    /// Aktualisiert die Auswertung der Aktivität
    /// </summary>
    /// <param name="admin">Zugriff auf die Attribut-Daten der Liste</param>
    /// <returns>Optional eine Fehlermeldung falls nicht wie erwartet verarbeitet werden konnte</returns>
    public abstract string AuswertungAktualisieren(IObjectAdministration admin);

    /// <summary>
    /// Berechnet das Attribut VorgeschlageneBezeichnungen
    /// </summary>
    public abstract IList<string> GetVorgeschlageneBezeichnungen();

    /// <summary>
    /// Berechnet das Attribut GebuchteStunden
    /// </summary>
    public abstract decimal? GetGebuchteStunden();

    /// <summary>
    /// Berechnet das Attribut GebuchteStundenInProzent
    /// </summary>
    public abstract decimal? GetGebuchteStundenInProzent();

    /// <summary>
    /// Berechnet das Attribut ÜbrigeStunden
    /// </summary>
    public abstract decimal? GetÜbrigeStunden();

    /// <summary>
    /// Berechnet das Attribut ÜbrigeStundenInProzent
    /// </summary>
    public abstract decimal? GetÜbrigeStundenInProzent();

    /// <summary>
    /// Berechnet das Attribut Zeiterfassungseinträge
    /// </summary>
    public abstract IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();

    /// <summary>
    /// Berechnet das Attribut Leistungsnachweise
    /// </summary>
    public abstract IList<Leistungsnachweis> GetLeistungsnachweise();

    /// <summary>
    /// Berechnet das Attribut NichtFakturierteStunden
    /// </summary>
    public abstract decimal? GetNichtFakturierteStunden();

    /// <summary>
    /// Berechnet das Attribut EffektiverStundensatzInEUR
    /// </summary>
    public abstract decimal? GetEffektiverStundensatzInEUR();

    /// <summary>
    /// Berechnet das Attribut WertInEUR
    /// </summary>
    public abstract decimal? GetWertInEUR();

    /// <summary>
    /// Namen der zugehörigen Tabelle in der Datenbank
    /// </summary>
    public override string DbTableName
    {
      get
      {
        return "Aktivität";
      }
    }

    /// <summary>
    /// Darstellung als String
    /// </summary>
    public override string ToString()
    {
      // An activity without a Bezeichnung falls back to the base text. ToString also names the
      // activity in progress and trace messages.
      return Bezeichnung != null
        ? Bezeichnung.ToString()
        : base.ToString();
    }


    /// <summary>
    /// Liefert zum übergebenen Attributnamen ein neues passendes Objekt
    /// </summary>
    /// <param name="attributeName">Attribut-Name, für welchen ein neues Kompositionsobjekts gesucht wird</param>
    public override Object AddObjectFor(string attributeName)
    {
      switch (attributeName)
      {
        case "ErlaubteTätigkeiten":
          // Compositions are created bound to the parent attribute Aktivität. Time entries and
          // service reports are created as standalone objects.
          return NewComposition<AktivitätTätigkeit>(nameof(Aktivität));
        case "Zeiterfassungseinträge":
          return NewObject<Zeiterfassungseintrag>();
        case "Leistungsnachweise":
          return NewObject<Leistungsnachweis>();
        case "Mitarbeiterstunden":
          return NewComposition<Mitarbeiterstunde>(nameof(Aktivität));
        case "Tätigkeitsstunden":
          return NewComposition<Tätigkeitsstunde>(nameof(Aktivität));
        // An unknown attribute name returns null instead of throwing.
        default: return null;
      }
    }

    /// <summary>
    /// Legt anhand der selectierten Liste fest welcher zu bearbeitender Datensatz ausgewählt wird.
    /// Für das Attribut Leistungsnachweise
    /// </summary>
    /// <param name="admin">Zugriff auf die Attribut-Daten der Liste</param>
    /// <returns>Optional eine Fehlermeldung falls nicht wie erwartet verarbeitet werden konnte</returns>
    public virtual string LeistungsnachweisAusLeistungsnachweiseÖffnen(IObjectAdministration admin)
    {
      admin.ActivateSelectedRow(nameof(Leistungsnachweise));
      return null;
    }

    /// <summary>
    /// Löscht den in der Liste selektierten Datensatz. Für das Attribut Leistungsnachweise
    /// </summary>
    /// <param name="admin">Zugriff auf die Attribut-Daten der Liste</param>
    /// <returns>Optional eine Fehlermeldung falls nicht wie erwartet verarbeitet werden konnte</returns>
    public virtual string LeistungsnachweisAusLeistungsnachweiseLöschen(IObjectAdministration admin)
    {
      admin.DeleteSelectedRow(nameof(Leistungsnachweise));
      return null;
    }

    /// <summary>
    /// Legt anhand der selectierten Liste fest welcher zu bearbeitender Datensatz ausgewählt wird.
    /// Für das Attribut Zeiterfassungseinträge
    /// </summary>
    /// <param name="admin">Zugriff auf die Attribut-Daten der Liste</param>
    /// <returns>Optional eine Fehlermeldung falls nicht wie erwartet verarbeitet werden konnte</returns>
    public virtual string ZeiterfassungseintragAusZeiterfassungseinträgeÖffnen(IObjectAdministration admin)
    {
      admin.ActivateSelectedRow(nameof(Zeiterfassungseinträge));
      return null;
    }

    /// <summary>
    /// Legt einen Datensatz für das Attribut Zeiterfassungseinträge an
    /// </summary>
    /// <param name="admin">Zugriff auf die Attribut-Daten der Liste</param>
    /// <returns>Optional eine Fehlermeldung falls nicht wie erwartet verarbeitet werden konnte</returns>
    public virtual string ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(IObjectAdministration admin)
    {
      admin.AddRow(nameof(Zeiterfassungseinträge), true);
      return null;
    }

    /// <summary>
    /// Löscht den in der Liste selektierten Datensatz. Für das Attribut Zeiterfassungseinträge
    /// </summary>
    /// <param name="admin">Zugriff auf die Attribut-Daten der Liste</param>
    /// <returns>Optional eine Fehlermeldung falls nicht wie erwartet verarbeitet werden konnte</returns>
    public virtual string ZeiterfassungseintragAusZeiterfassungseinträgeLöschen(IObjectAdministration admin)
    {
      admin.DeleteSelectedRow(nameof(Zeiterfassungseinträge));
      return null;
    }

    /// <summary>
    /// Liefert die Anzahl verknüpfter Kompositionsobjekte
    /// </summary>
    public int GetCompositionObjectsCount()
    {
      // The count includes this object itself, so an activity without compositions counts 1.
      // Nested compositions add their own counts recursively.
      return 1

      + (ErlaubteTätigkeiten == null ? 0 : ErlaubteTätigkeiten.Sum(x => x.GetCompositionObjectsCount()))

      + (Mitarbeiterstunden == null ? 0 : Mitarbeiterstunden.Sum(x => x.GetCompositionObjectsCount()))

      + (Tätigkeitsstunden == null ? 0 : Tätigkeitsstunden.Sum(x => x.GetCompositionObjectsCount()));
    }



    /// <summary>
    /// Kopiert alle anderen Attribute ins eigene Objekt
    /// </summary>
    /// <param name="source">Gibt an wo die Attribute auszulesen sind</param>
    public virtual void DeepCopyFrom(Aktivität source, ProgressObserver progressObserver = null)
    {
      progressObserver?.IncrementCountAndUpdateMessage(source != null
        ? source.ToString()
        : null);

      // The base copy runs before quiet mode starts. Only the attribute and composition copies
      // below run quietly.
      base.DeepCopyFrom(source);
      StartQuietMode();

      try
      {
        // With a null source, every attribute is set to null.
        Anzeige = source?.Anzeige;

        Kategorie = source?.Kategorie;

        Organisation = source?.Organisation;

        Bezeichnung = source?.Bezeichnung;

        BudgetInStunden = source?.BudgetInStunden;

        Aktiv = source?.Aktiv;

        Vordergrundfarbe = source?.Vordergrundfarbe;

        Hintergrundfarbe = source?.Hintergrundfarbe;

        Abgeschlossen = source?.Abgeschlossen;

        Fakturierbar = source?.Fakturierbar;

        AbweichenderStundensatzInEUR = source?.AbweichenderStundensatzInEUR;

        // Existing compositions are deleted in the database before the source's are inserted, so
        // the copy replaces them instead of merging. A null source deletes them and copies
        // nothing.
        DeleteAllErlaubteTätigkeiten();
        CopyErlaubteTätigkeitenFrom(source?.ErlaubteTätigkeiten, progressObserver);

        DeleteAllMitarbeiterstunden();
        CopyMitarbeiterstundenFrom(source?.Mitarbeiterstunden, progressObserver);

        DeleteAllTätigkeitsstunden();
        CopyTätigkeitsstundenFrom(source?.Tätigkeitsstunden, progressObserver);
      }
      finally
      {
        StopQuietMode();
      }
    }

    /// <summary>
    /// Löscht in der Datenbank alle gültigen Kompositionsobjekte
    /// </summary>
    public void DeleteAllErlaubteTätigkeiten()
    {
      if (ErlaubteTätigkeiten == null) return;

      foreach (var comp in ErlaubteTätigkeiten)
      {
        comp.DeleteInDatabase();
      }
    }

    /// <summary>
    /// Löscht in der Datenbank alle gültigen Kompositionsobjekte
    /// </summary>
    public void DeleteAllMitarbeiterstunden()
    {
      if (Mitarbeiterstunden == null) return;

      foreach (var comp in Mitarbeiterstunden)
      {
        comp.DeleteInDatabase();
      }
    }

    /// <summary>
    /// Löscht in der Datenbank alle gültigen Kompositionsobjekte
    /// </summary>
    public void DeleteAllTätigkeitsstunden()
    {
      if (Tätigkeitsstunden == null) return;

      foreach (var comp in Tätigkeitsstunden)
      {
        comp.DeleteInDatabase();
      }
    }

    /// <summary>
    /// Kopiert eine Auswahl an Kompositionsobjekte
    /// </summary>
    /// <param name="sourceComps">Zu kopierende Enumeration an Kompositionsobjekte</param>
    /// <param name="progressObserver">Observer für die Fortschrittsinformation</param>
    public void CopyErlaubteTätigkeitenFrom(IList<AktivitätTätigkeit> sourceComps, ProgressObserver progressObserver = null)
    {
      if (sourceComps == null) return;

      foreach (var comp in sourceComps)
      {
        // Each composition is created under the parent attribute named Aktivität. That attribute
        // is set on the clone two lines below.
        var cloned = NewComposition<AktivitätTätigkeit>(nameof(Aktivität));
        cloned.DeepCopyFrom(comp, progressObserver);
        // The clone is re-parented to this object after DeepCopyFrom, so it does not stay attached
        // to the source's parent.
        cloned.Aktivität = this as Aktivität;
        // forceInsert makes every clone a new row, so the source rows are never overwritten.
        cloned.WriteToDatabase(forceInsert: true);
      }
    }

    /// <summary>
    /// Kopiert eine Auswahl an Kompositionsobjekte
    /// </summary>
    /// <param name="sourceComps">Zu kopierende Enumeration an Kompositionsobjekte</param>
    /// <param name="progressObserver">Observer für die Fortschrittsinformation</param>
    public void CopyMitarbeiterstundenFrom(IList<Mitarbeiterstunde> sourceComps, ProgressObserver progressObserver = null)
    {
      if (sourceComps == null) return;

      foreach (var comp in sourceComps)
      {
        var cloned = NewComposition<Mitarbeiterstunde>(nameof(Aktivität));
        cloned.DeepCopyFrom(comp, progressObserver);
        cloned.Aktivität = this as Aktivität;
        cloned.WriteToDatabase(forceInsert: true);
      }
    }

    /// <summary>
    /// Kopiert eine Auswahl an Kompositionsobjekte
    /// </summary>
    /// <param name="sourceComps">Zu kopierende Enumeration an Kompositionsobjekte</param>
    /// <param name="progressObserver">Observer für die Fortschrittsinformation</param>
    public void CopyTätigkeitsstundenFrom(IList<Tätigkeitsstunde> sourceComps, ProgressObserver progressObserver = null)
    {
      if (sourceComps == null) return;

      foreach (var comp in sourceComps)
      {
        var cloned = NewComposition<Tätigkeitsstunde>(nameof(Aktivität));
        cloned.DeepCopyFrom(comp, progressObserver);
        cloned.Aktivität = this as Aktivität;
        cloned.WriteToDatabase(forceInsert: true);
      }
    }



    /// <summary>
    /// Lädt und berechnet alle Attribute falls für das Attribut der Zugriff deklariert wurde
    /// </summary>
    public override void DeepLoad()
    {
      var ts = DateTime.Now;

      base.DeepLoad();
      StartQuietMode();

      try
      {
        // The discards read each attribute only so that its value is loaded. No result is used.
        _ = Id;
        _ = Loid;
        _ = CreatedOn;
        _ = UpdatedOn;
        _ = SortKey;
        _ = Anzeige;
        _ = Kategorie;
        _ = Organisation;
        _ = Bezeichnung;
        _ = BudgetInStunden;
        _ = Aktiv;
        _ = Vordergrundfarbe;
        _ = Hintergrundfarbe;
        _ = Abgeschlossen;
        _ = Fakturierbar;
        _ = AbweichenderStundensatzInEUR;

        // The composition lists are loaded lazily by these getters, so iterating them here fetches
        // them from the database.
        foreach (var comp in ErlaubteTätigkeiten)
        {
          comp.DeepLoad();
        }

        foreach (var comp in Mitarbeiterstunden)
        {
          comp.DeepLoad();
        }

        foreach (var comp in Tätigkeitsstunden)
        {
          comp.DeepLoad();
        }
      }
      finally
      {
        StopQuietMode();

        // The duration is logged in finally, so it is recorded even when loading throws.
        MethodBase st = MethodBase.GetCurrentMethod();
        if (st != null)
        {
          string m = ToString();
          Tracing.Log.LogDuration(st, ts, m);
        }
      }
    }



    /// <summary>
    /// Attribute mit Standardvorgaben initialisieren
    /// </summary>
    protected AktivitätBase()
    {
      v_Anzeige = new StringValue(this, nameof(Anzeige));

      v_Kategorie = new ReferenceByIdValue<Aktivitätskategorie>(this, nameof(Kategorie)){
            };

      v_Organisation = new ReferenceByIdValue<Organisation>(this, nameof(Organisation)){
            };

      v_Bezeichnung = new StringValue(this, nameof(Bezeichnung));

      v_BudgetInStunden = new RealValue(this, nameof(BudgetInStunden));

      v_Aktiv = new BooleanValue(this, nameof(Aktiv));

      v_Vordergrundfarbe = new StringValue(this, nameof(Vordergrundfarbe));

      v_Hintergrundfarbe = new StringValue(this, nameof(Hintergrundfarbe));

      v_Abgeschlossen = new BooleanValue(this, nameof(Abgeschlossen));

      v_Fakturierbar = new BooleanValue(this, nameof(Fakturierbar));

      v_AbweichenderStundensatzInEUR = new RealValue(this, nameof(AbweichenderStundensatzInEUR));
    }



    /// <summary>
    /// Bezeichnung oftmals ebenfalls in einer anderen Schreibweise bzw. Anzeige
    /// </summary>
    #region Anzeige
    public string Anzeige
    {
      get
      {
        return v_Anzeige._Value;
      }
      set { v_Anzeige._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Anzeige'
    /// </summary>
    public StringValue v_Anzeige { get; }

    #region Kategorie
    public Aktivitätskategorie Kategorie
    {
      get
      {
        return v_Kategorie._Value;
      }
      set
      {
        // The value is assigned only when it differs, so setting the same category again does not
        // mark the attribute as changed.
        if (!Equals(v_Kategorie._Value, value))
          v_Kategorie._Value = value;
      }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Kategorie'
    /// </summary>
    public ReferenceByIdValue<Aktivitätskategorie> v_Kategorie { get; }

    #region Organisation
    public Organisation Organisation
    {
      get
      {
        return v_Organisation._Value;
      }
      set
      {
        if (!Equals(v_Organisation._Value, value))
          v_Organisation._Value = value;
      }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Organisation'
    /// </summary>
    public ReferenceByIdValue<Organisation> v_Organisation { get; }


    /// <summary>
    /// Vorgeschlagene Bezeichnungen sollen Benutzern die Möglichkeit anbieten,
    /// für das Erfassen von Aktivitäten, ohne Eingabe der Bezeichnung, ähnliche Aktivitäten auszuwählen, um die Konsistenz der Bezeichnungen zu erhöhen.
    /// </summary>
    #region VorgeschlageneBezeichnungen
    protected IList<string> vorgeschlageneBezeichnungen;

    public IList<string> VorgeschlageneBezeichnungen
    {
      get
      {
        // A null result is never cached, so GetVorgeschlageneBezeichnungen runs again on each
        // access until it returns a list.
        if (vorgeschlageneBezeichnungen != null) return vorgeschlageneBezeichnungen;

        vorgeschlageneBezeichnungen = GetVorgeschlageneBezeichnungen();
        return vorgeschlageneBezeichnungen;
      }
    }
    #endregion

    /// <summary>
    /// Falls der Zugriff erlaubt, dann der berechnete Wert, andernfalls der zugrundeliegende persistente Wert
    /// </summary>
    #region Bezeichnung
    public string Bezeichnung
    {
      get
      {
        return v_Bezeichnung._Value;
      }
      set { v_Bezeichnung._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Bezeichnung'
    /// </summary>
    public StringValue v_Bezeichnung { get; }

    /// <summary>
    /// Falls der Zugriff erlaubt, dann der berechnete Wert, andernfalls der zugrundeliegende persistente Wert
    /// </summary>
    #region BudgetInStunden
    public decimal? BudgetInStunden
    {
      get
      {
        return v_BudgetInStunden._Value;
      }
      set { v_BudgetInStunden._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'BudgetInStunden'
    /// </summary>
    public RealValue v_BudgetInStunden { get; }

    /// <summary>
    /// Gibt an wieviele Stunden gebucht wurden. Noch zu löschende Tätigkeitsstunden zählen nicht mit
    /// </summary>
    #region GebuchteStunden
    protected decimal? gebuchteStunden;

    public decimal? GebuchteStunden
    {
      get
      {
        // Because null marks "not computed", an activity whose hours come out as null is
        // recomputed on every access.
        if (gebuchteStunden != null) return gebuchteStunden;

        gebuchteStunden = GetGebuchteStunden();
        return gebuchteStunden;
      }
    }
    #endregion

    /// <summary>
    /// Gibt an wieviel Prozent der Stunden gebucht wurden. Noch zu löschende Tätigkeitsstunden zählen nicht mit
    /// </summary>
    #region GebuchteStundenInProzent
    protected decimal? gebuchteStundenInProzent;

    public decimal? GebuchteStundenInProzent
    {
      get
      {
        if (gebuchteStundenInProzent != null) return gebuchteStundenInProzent;

        gebuchteStundenInProzent = GetGebuchteStundenInProzent();
        return gebuchteStundenInProzent;
      }
    }
    #endregion

    /// <summary>
    /// Anzahl der noch übrigen gebuchten Stunden. Basis dafür ist die Summe der Tätigkeitsstunden. Noch zu löschende Tätigkeitsstunden zählen nicht mit
    /// </summary>
    #region ÜbrigeStunden
    protected decimal? übrigeStunden;

    public decimal? ÜbrigeStunden
    {
      get
      {
        if (übrigeStunden != null) return übrigeStunden;

        übrigeStunden = GetÜbrigeStunden();
        return übrigeStunden;
      }
    }
    #endregion

    /// <summary>
    /// Gibt an wieviel Prozent der Stunden übrig sind. Basis dafür ist die Summe der Tätigkeitsstunden. Noch zu löschende Tätigkeitsstunden zählen nicht mit
    /// </summary>
    #region ÜbrigeStundenInProzent
    protected decimal? übrigeStundenInProzent;

    public decimal? ÜbrigeStundenInProzent
    {
      get
      {
        if (übrigeStundenInProzent != null) return übrigeStundenInProzent;

        übrigeStundenInProzent = GetÜbrigeStundenInProzent();
        return übrigeStundenInProzent;
      }
    }
    #endregion

    #region Aktiv
    public bool? Aktiv
    {
      get
      {
        return v_Aktiv._Value;
      }
      set { v_Aktiv._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Aktiv'
    /// </summary>
    public BooleanValue v_Aktiv { get; }

    /// <summary>
    /// Vordergrundfarbe
    /// </summary>
    #region Vordergrundfarbe
    public string Vordergrundfarbe
    {
      get
      {
        return v_Vordergrundfarbe._Value;
      }
      set { v_Vordergrundfarbe._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Vordergrundfarbe'
    /// </summary>
    public StringValue v_Vordergrundfarbe { get; }

    /// <summary>
    /// Hintergrundfarbe
    /// </summary>
    #region Hintergrundfarbe
    public string Hintergrundfarbe
    {
      get
      {
        return v_Hintergrundfarbe._Value;
      }
      set { v_Hintergrundfarbe._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Hintergrundfarbe'
    /// </summary>
    public StringValue v_Hintergrundfarbe { get; }


    /// <summary>
    /// Liste an Aktivitätstätigkeiten
    /// </summary>
    #region ErlaubteTätigkeiten
    protected IList<AktivitätTätigkeit> erlaubteTätigkeiten;

    public IList<AktivitätTätigkeit> ErlaubteTätigkeiten
    {
      get
      {
        // The list is loaded once by this object's Id and kept until RefreshDynamicValues clears
        // it. If the Id is null, the lookup is made with null.
        return erlaubteTätigkeiten ?? (erlaubteTätigkeiten = ObjectsByValue<AktivitätTätigkeit>(nameof(Aktivität), Id, DbSettings));
      }
    }
    #endregion

    #region Abgeschlossen
    public bool? Abgeschlossen
    {
      get
      {
        return v_Abgeschlossen._Value;
      }
      set { v_Abgeschlossen._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Abgeschlossen'
    /// </summary>
    public BooleanValue v_Abgeschlossen { get; }

    /// <summary>
    /// Bei Aktiviäten kann angegeben werden ob diese prinzipell fakturierbar sind
    /// </summary>
    #region Fakturierbar
    public bool? Fakturierbar
    {
      get
      {
        return v_Fakturierbar._Value;
      }
      set { v_Fakturierbar._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'Fakturierbar'
    /// </summary>
    public BooleanValue v_Fakturierbar { get; }


    /// <summary>
    /// Liste an ZeiterfassungsEinträgen
    /// </summary>
    #region Zeiterfassungseinträge
    protected IList<Zeiterfassungseintrag> zeiterfassungseinträge;

    public IList<Zeiterfassungseintrag> Zeiterfassungseinträge
    {
      get
      {
        // Unlike the composition lists, this list comes from the overridable
        // GetZeiterfassungseinträge and not from a query by Id.
        return zeiterfassungseinträge ?? (zeiterfassungseinträge = GetZeiterfassungseinträge());
      }
    }
    #endregion

    /// <summary>
    /// Erstellten Leistungsnachweisliste für diese Aktivität. Wird auch genutzt um die übriggebliebenen ZeiterfassungsEinträge zu fakturieren
    /// </summary>
    #region Leistungsnachweise
    protected IList<Leistungsnachweis> leistungsnachweise;

    public IList<Leistungsnachweis> Leistungsnachweise
    {
      get
      {
        return leistungsnachweise ?? (leistungsnachweise = GetLeistungsnachweise());
      }
    }
    #endregion

    /// <summary>
    /// Stunden der Zeiterfassungseinträge die sich noch nicht in einem Leistungsnachweis befinden.
    /// </summary>
    #region NichtFakturierteStunden
    protected decimal? nichtFakturierteStunden;

    public decimal? NichtFakturierteStunden
    {
      get
      {
        if (nichtFakturierteStunden != null) return nichtFakturierteStunden;

        nichtFakturierteStunden = GetNichtFakturierteStunden();
        return nichtFakturierteStunden;
      }
    }
    #endregion

    /// <summary>
    /// Stundenbuchungen der einzelnen Mitarbeiter zur Aktivität
    /// </summary>
    #region Mitarbeiterstunden
    protected IList<Mitarbeiterstunde> mitarbeiterstunden;

    public IList<Mitarbeiterstunde> Mitarbeiterstunden
    {
      get
      {
        return mitarbeiterstunden ?? (mitarbeiterstunden = ObjectsByValue<Mitarbeiterstunde>(nameof(Aktivität), Id, DbSettings));
      }
    }
    #endregion

    /// <summary>
    /// Stundenbuchungen aller Mitarbeiter für ein bestimmtes TätigkeitsProfil zur Aktivität
    /// </summary>
    #region Tätigkeitsstunden
    protected IList<Tätigkeitsstunde> tätigkeitsstunden;

    public IList<Tätigkeitsstunde> Tätigkeitsstunden
    {
      get
      {
        return tätigkeitsstunden ?? (tätigkeitsstunden = ObjectsByValue<Tätigkeitsstunde>(nameof(Aktivität), Id, DbSettings));
      }
    }
    #endregion

    /// <summary>
    /// Falls der Zugriff erlaubt, dann der berechnete Wert, andernfalls der zugrundeliegende persistente Wert
    /// </summary>
    #region AbweichenderStundensatzInEUR
    public decimal? AbweichenderStundensatzInEUR
    {
      get
      {
        return v_AbweichenderStundensatzInEUR._Value;
      }
      set { v_AbweichenderStundensatzInEUR._Value = value; }
    }
    #endregion

    /// <summary>
    /// Zugriff für die Paramater des Attributs 'AbweichenderStundensatzInEUR'
    /// </summary>
    public RealValue v_AbweichenderStundensatzInEUR { get; }

    /// <summary>
    /// Gibt den abweichenden-, bzw übergeordneten Stundensatz an.
    /// Notwendig falls es sich um spezielle Aktivitäten handelt, bei welchen alle Mitarbeiter einen einheitlich hohen Stundensatz berechnen.
    /// </summary>
    #region EffektiverStundensatzInEUR
    protected decimal? effektiverStundensatzInEUR;

    public decimal? EffektiverStundensatzInEUR
    {
      get
      {
        if (effektiverStundensatzInEUR != null) return effektiverStundensatzInEUR;

        effektiverStundensatzInEUR = GetEffektiverStundensatzInEUR();
        return effektiverStundensatzInEUR;
      }
    }
    #endregion

    /// <summary>
    /// Berechnung: EffektiverStundensatzInEUR * Tätigkeitsstunden
    /// </summary>
    #region WertInEUR
    protected decimal? wertInEUR;

    public decimal? WertInEUR
    {
      get
      {
        if (wertInEUR != null) return wertInEUR;

        wertInEUR = GetWertInEUR();
        return wertInEUR;
      }
    }
    #endregion

    /// <summary>
    /// Stellt sicher dass aus der Dynamik entstandene Inkonsistenzen aufgelöst werden können
    /// </summary>
    public override void OnAmended()
    {
      base.OnAmended();
    }

    /// <summary>
    /// Gibt an ob in einem der Werte Veränderungen vorgenommen wurden
    /// </summary>
    public override bool IsAmended()
    {
      // IsAmended checks only persistent attributes. Changes inside composition lists are not
      // covered here.
      if (base.IsAmended()) return true;

      if (v_Anzeige.IsAmended()) return true;

      if (v_Kategorie.IsAmended()) return true;

      if (v_Organisation.IsAmended()) return true;

      if (v_Bezeichnung.IsAmended()) return true;

      if (v_BudgetInStunden.IsAmended()) return true;

      if (v_Aktiv.IsAmended()) return true;

      if (v_Vordergrundfarbe.IsAmended()) return true;

      if (v_Hintergrundfarbe.IsAmended()) return true;

      if (v_Abgeschlossen.IsAmended()) return true;

      if (v_Fakturierbar.IsAmended()) return true;

      if (v_AbweichenderStundensatzInEUR.IsAmended()) return true;

      return false;
    }

    /// <summary>
    /// Setzt persistente Attribute auf ihren zugrundeliegenden Wert zurück
    /// </summary>
    public override void ReinitValues()
    {
      base.ReinitValues();
      v_Anzeige.Reinit();
      v_Kategorie.Reinit();
      v_Organisation.Reinit();
      v_Bezeichnung.Reinit();
      v_BudgetInStunden.Reinit();
      v_Aktiv.Reinit();
      v_Vordergrundfarbe.Reinit();
      v_Hintergrundfarbe.Reinit();
      v_Abgeschlossen.Reinit();
      v_Fakturierbar.Reinit();
      v_AbweichenderStundensatzInEUR.Reinit();
    }

    /// <summary>
    /// Setzt flüchtige Attribute auf ihren Standardwert zurück
    /// </summary>
    public override void ResetTransientValues()
    {
      base.ResetTransientValues();
    }



    /// <summary>
    /// Schreibt Einzelwerte von Kompositionen.
    /// </summary>
    protected override void WriteSingleValueCompositions()
    {
      base.WriteSingleValueCompositions();
    }

    /// <summary>
    /// Löscht alle Kompositionsobjekte von Datenbankobjekt
    /// </summary>
    protected override void DeleteCompositions()
    {
      base.DeleteCompositions();

      // The composition rows are deleted explicitly, one by one, after the base deletion.
      if (ErlaubteTätigkeiten != null)
      {
        foreach (var comp in ErlaubteTätigkeiten)
        {
          comp.DeleteInDatabase();
        }
      }

      if (Mitarbeiterstunden != null)
      {
        foreach (var comp in Mitarbeiterstunden)
        {
          comp.DeleteInDatabase();
        }
      }

      if (Tätigkeitsstunden != null)
      {
        foreach (var comp in Tätigkeitsstunden)
        {
          comp.DeleteInDatabase();
        }
      }
    }

    /// <summary>
    /// Abhängige Attribute bei objektinternen Attränderungen leeren
    /// </summary>
    protected override void RefreshDynamicValues()
    {
      // Every cached derived value and lazily loaded list is cleared, so the next read recomputes
      // or reloads it. A derived value that is null is computed again on every read, because null
      // also means "not cached".
      base.RefreshDynamicValues();
      vorgeschlageneBezeichnungen = null;
      gebuchteStunden = null;
      gebuchteStundenInProzent = null;
      übrigeStunden = null;
      übrigeStundenInProzent = null;
      erlaubteTätigkeiten = null;
      zeiterfassungseinträge = null;
      leistungsnachweise = null;
      nichtFakturierteStunden = null;
      mitarbeiterstunden = null;
      tätigkeitsstunden = null;
      effektiverStundensatzInEUR = null;
      wertInEUR = null;
    }

    /// <summary>
    /// Überschreibt die aktuellen Werte des Objektes mit vom Datenbanksystem gemeldeten Werten
    /// </summary>
    /// <param name="value">Gibt die Objekt-Attibute mit den zugeordneten Attribut-Werten an</param>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
      base.UpdateObjectFromPersistentValues(value);

      // Only keys present in the dictionary are applied. Missing columns keep their current
      // values.
      if (value.ContainsKey(nameof(Anzeige)))
      {
        // The value is assigned quietly, so values coming from the database are not reported as
        // user changes.
        v_Anzeige.AssignValueQuietly(value[nameof(Anzeige)], nameof(Anzeige));
      }

      if (value.ContainsKey(nameof(Kategorie)))
      {
        v_Kategorie.AssignValueQuietly(value[nameof(Kategorie)], nameof(Kategorie));
      }

      if (value.ContainsKey(nameof(Organisation)))
      {
        v_Organisation.AssignValueQuietly(value[nameof(Organisation)], nameof(Organisation));
      }

      if (value.ContainsKey(nameof(Bezeichnung)))
      {
        v_Bezeichnung.AssignValueQuietly(value[nameof(Bezeichnung)], nameof(Bezeichnung));
      }

      if (value.ContainsKey(nameof(BudgetInStunden)))
      {
        v_BudgetInStunden.AssignValueQuietly(value[nameof(BudgetInStunden)], nameof(BudgetInStunden));
      }

      if (value.ContainsKey(nameof(Aktiv)))
      {
        v_Aktiv.AssignValueQuietly(value[nameof(Aktiv)], nameof(Aktiv));
      }

      if (value.ContainsKey(nameof(Vordergrundfarbe)))
      {
        v_Vordergrundfarbe.AssignValueQuietly(value[nameof(Vordergrundfarbe)], nameof(Vordergrundfarbe));
      }

      if (value.ContainsKey(nameof(Hintergrundfarbe)))
      {
        v_Hintergrundfarbe.AssignValueQuietly(value[nameof(Hintergrundfarbe)], nameof(Hintergrundfarbe));
      }

      if (value.ContainsKey(nameof(Abgeschlossen)))
      {
        v_Abgeschlossen.AssignValueQuietly(value[nameof(Abgeschlossen)], nameof(Abgeschlossen));
      }

      if (value.ContainsKey(nameof(Fakturierbar)))
      {
        v_Fakturierbar.AssignValueQuietly(value[nameof(Fakturierbar)], nameof(Fakturierbar));
      }

      if (value.ContainsKey(nameof(AbweichenderStundensatzInEUR)))
      {
        v_AbweichenderStundensatzInEUR.AssignValueQuietly(value[nameof(AbweichenderStundensatzInEUR)], nameof(AbweichenderStundensatzInEUR));
      }
    }

    /// <summary>
    /// Liefert Assignments to Database Columns
    /// </summary>
    /// <param name="assignments">Table Column Assignments</param>
    protected override void AddUpdateAssignments(List<string> assignments)
    {
      base.AddUpdateAssignments(assignments);

      AddUpdateAssignment(assignments, nameof(Anzeige));

      AddUpdateAssignment(assignments, nameof(Kategorie));

      AddUpdateAssignment(assignments, nameof(Organisation));

      AddUpdateAssignment(assignments, nameof(Bezeichnung));

      AddUpdateAssignment(assignments, nameof(BudgetInStunden));

      AddUpdateAssignment(assignments, nameof(Aktiv));

      AddUpdateAssignment(assignments, nameof(Vordergrundfarbe));

      AddUpdateAssignment(assignments, nameof(Hintergrundfarbe));

      AddUpdateAssignment(assignments, nameof(Abgeschlossen));

      AddUpdateAssignment(assignments, nameof(Fakturierbar));

      AddUpdateAssignment(assignments, nameof(AbweichenderStundensatzInEUR));
    }

    /// <summary>
    /// Liefert Parameter für das Datenbank-Command
    /// </summary>
    /// <param name="parameters">DbParameter-Liste</param>
    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
      base.AddUpdateCommandParameters(parameters);

      AddDbParameter(parameters, nameof(Anzeige), Anzeige);

      // References are stored as the Id from the value holder, not as the referenced object.
      AddDbParameter(parameters, nameof(Kategorie), v_Kategorie.Id);

      AddDbParameter(parameters, nameof(Organisation), v_Organisation.Id);

      AddDbParameter(parameters, nameof(Bezeichnung), Bezeichnung);

      AddDbParameter(parameters, nameof(BudgetInStunden), BudgetInStunden);

      AddDbParameter(parameters, nameof(Aktiv), Aktiv);

      AddDbParameter(parameters, nameof(Vordergrundfarbe), Vordergrundfarbe);

      AddDbParameter(parameters, nameof(Hintergrundfarbe), Hintergrundfarbe);

      AddDbParameter(parameters, nameof(Abgeschlossen), Abgeschlossen);

      AddDbParameter(parameters, nameof(Fakturierbar), Fakturierbar);

      AddDbParameter(parameters, nameof(AbweichenderStundensatzInEUR), AbweichenderStundensatzInEUR);
    }

    /// <summary>
    /// Überschreibt die aktuellen Werte des Objektes mit den Werten aus dem XML-Knoten
    /// </summary>
    /// <param name="node">Knoten, welchen den Attribut-Inhalten besitzt</param>
    public override void UpdateFromXml(XmlNode node)
    {
      base.UpdateFromXml(node);
      // Quiet mode is switched on after the base update and switched off in finally, so an
      // exception while parsing cannot leave the object quiet.
      StartQuietMode();

      try
      {
        // Unknown element names are ignored, and so are the derived values WriteXml also emits,
        // such as GebuchteStunden or WertInEUR. Only persistent values and compositions are read
        // back.
        foreach (XmlNode child in node.ChildNodes)
        {
          string nodeText = child.InnerText;
          // The Loid attribute of a child element identifies a referenced object; a child without
          // it sets the reference to null, even when the element carries text.
          string identifyingAttribute = child.Attributes?["Loid"]?.Value;
          switch (child.Name)
          {
            case nameof(Loid):
              // An empty Loid element clears the Loid. A malformed one throws from the Guid
              // constructor before anything reaches the database.
              Loid = !string.IsNullOrEmpty(nodeText)
                ? new Guid(nodeText)
                : null;

              // This writes the object as soon as its Loid is known, so the compositions handled
              // later already have a stored parent to attach to.
              UpdateObjectInDatabase();
              break;

            case nameof(Anzeige):
              Anzeige = nodeText;
              break;

            case nameof(Kategorie):
              // The Loid is tried first and the Bezeichnung text is the fallback. A non-empty
              // attribute that is not a valid Guid throws from Guid.Parse instead of falling back.
              Kategorie = !string.IsNullOrEmpty(identifyingAttribute)
                ? ObjectByValue<Aktivitätskategorie>("Loid", Guid.Parse(identifyingAttribute)) ?? ObjectByValue<Aktivitätskategorie>(nameof(Bezeichnung), nodeText)
                : null;
              break;

            case nameof(Organisation):
              // Organisation falls back on Anzeige, not Bezeichnung as Kategorie does, so the
              // element text must match that column.
              Organisation = !string.IsNullOrEmpty(identifyingAttribute)
                ? ObjectByValue<Organisation>("Loid", Guid.Parse(identifyingAttribute)) ?? ObjectByValue<Organisation>(nameof(Anzeige), nodeText)
                : null;
              break;

            case nameof(Bezeichnung):
              Bezeichnung = nodeText;
              break;

            case nameof(BudgetInStunden):
              // The inner null-or-empty test repeats the outer one and can never choose default.
              // Empty text gives null. Non-empty text is parsed invariantly, so "7.5" means seven
              // and a half hours and "7,5" fails.
              BudgetInStunden = !string.IsNullOrEmpty(nodeText)
                ? !string.IsNullOrEmpty(nodeText)
                ? decimal.Parse(nodeText, CultureInfo.InvariantCulture) : default
                : null;
              break;

            case nameof(Aktiv):
              // bool.Parse accepts only "True" or "False" in any letter case, with surrounding
              // white space. Any other non-empty text throws and ends the whole XML update.
              Aktiv = !string.IsNullOrEmpty(nodeText)
                ? !string.IsNullOrEmpty(nodeText)
                ? bool.Parse(nodeText) : default
                : null;
              break;

            case nameof(Vordergrundfarbe):
              Vordergrundfarbe = nodeText;
              break;

            case nameof(Hintergrundfarbe):
              Hintergrundfarbe = nodeText;
              break;

            case nameof(ErlaubteTätigkeiten):
              // The parent is stored before its compositions, because each composition is written
              // with a reference to this object.
              UpdateObjectInDatabase();

              // This snapshot holds every stored allowed activity. Whatever is still in it after
              // the loop had no matching XML entry and is deleted below. A list without child
              // entries therefore deletes all of them.
              var persistentErlaubteTätigkeitenAsObject = ErlaubteTätigkeiten.Cast<Object>().ToList();

              foreach (XmlNode compChild in child.ChildNodes)
              {
                // Each composition entry needs a Loid child. A missing or malformed value makes
                // Guid.Parse throw and stops the import partway, after earlier entries were
                // already written.
                string compChildLoid = compChild.GetChildNodeValue(nameof(Loid));
                string compChildDescription = compChild.GetChildNodeValue("AsString");

                // Check for existing Composite
                var compPersitent = CompositionByValue<AktivitätTätigkeit>(
                  nameof(Aktivität), "Loid", Guid.Parse(compChildLoid)) ?? NewComposition<AktivitätTätigkeit>(nameof(Aktivität));
                // Only a match found by Loid is in the snapshot. A newly created composition is
                // not, so removing it has no effect.
                persistentErlaubteTätigkeitenAsObject.Remove(compPersitent);
                compPersitent.UpdateFromXml(compChild);
                compPersitent.Aktivität = this as Aktivität;
                compPersitent.UpdateObjectInDatabase();
              }

              // The deletions run only after every XML entry has been applied, so an entry that
              // matched is never deleted.
              foreach (var removeableAssoc in persistentErlaubteTätigkeitenAsObject)
              {
                removeableAssoc.DeleteInDatabase();
              }
              break;

            case nameof(Abgeschlossen):
              Abgeschlossen = !string.IsNullOrEmpty(nodeText)
                ? !string.IsNullOrEmpty(nodeText)
                ? bool.Parse(nodeText) : default
                : null;
              break;

            case nameof(Fakturierbar):
              Fakturierbar = !string.IsNullOrEmpty(nodeText)
                ? !string.IsNullOrEmpty(nodeText)
                ? bool.Parse(nodeText) : default
                : null;
              break;

            case nameof(Mitarbeiterstunden):
              UpdateObjectInDatabase();

              // This is the same sync as for ErlaubteTätigkeiten: update by Loid, create when
              // unknown, and delete stored entries the XML no longer lists.
              var persistentMitarbeiterstundenAsObject = Mitarbeiterstunden.Cast<Object>().ToList();

              foreach (XmlNode compChild in child.ChildNodes)
              {
                string compChildLoid = compChild.GetChildNodeValue(nameof(Loid));
                string compChildDescription = compChild.GetChildNodeValue("AsString");

                // Check for existing Composite
                var compPersitent = CompositionByValue<Mitarbeiterstunde>(
                  nameof(Aktivität), "Loid", Guid.Parse(compChildLoid)) ?? NewComposition<Mitarbeiterstunde>(nameof(Aktivität));
                persistentMitarbeiterstundenAsObject.Remove(compPersitent);
                compPersitent.UpdateFromXml(compChild);
                compPersitent.Aktivität = this as Aktivität;
                compPersitent.UpdateObjectInDatabase();
              }

              foreach (var removeableAssoc in persistentMitarbeiterstundenAsObject)
              {
                removeableAssoc.DeleteInDatabase();
              }
              break;

            case nameof(Tätigkeitsstunden):
              UpdateObjectInDatabase();

              // This is the same sync as for ErlaubteTätigkeiten, applied to the activity hours.
              var persistentTätigkeitsstundenAsObject = Tätigkeitsstunden.Cast<Object>().ToList();

              foreach (XmlNode compChild in child.ChildNodes)
              {
                string compChildLoid = compChild.GetChildNodeValue(nameof(Loid));
                string compChildDescription = compChild.GetChildNodeValue("AsString");

                // Check for existing Composite
                var compPersitent = CompositionByValue<Tätigkeitsstunde>(
                  nameof(Aktivität), "Loid", Guid.Parse(compChildLoid)) ?? NewComposition<Tätigkeitsstunde>(nameof(Aktivität));
                persistentTätigkeitsstundenAsObject.Remove(compPersitent);
                compPersitent.UpdateFromXml(compChild);
                compPersitent.Aktivität = this as Aktivität;
                compPersitent.UpdateObjectInDatabase();
              }

              foreach (var removeableAssoc in persistentTätigkeitsstundenAsObject)
              {
                removeableAssoc.DeleteInDatabase();
              }
              break;

            case nameof(AbweichenderStundensatzInEUR):
              // As with BudgetInStunden, empty text gives null and non-empty text is parsed with
              // invariant culture.
              AbweichenderStundensatzInEUR = !string.IsNullOrEmpty(nodeText)
                ? !string.IsNullOrEmpty(nodeText)
                ? decimal.Parse(nodeText, CultureInfo.InvariantCulture) : default
                : null;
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
    /// Schreiben des Objektes in einen XmlFile
    /// </summary>
    /// <param name="writer">XmlWriter, in welchen der Datencontainer geschrieben wird</param>
    public override void WriteXml(XmlWriter writer)
    {
      base.WriteXml(writer);

      writer.WriteElement(nameof(Anzeige), Anzeige);

      writer.WriteElement(nameof(Kategorie), Kategorie);

      writer.WriteElement(nameof(Organisation), Organisation);

      // Null entries are dropped before the names are joined into one comma-separated string.
      writer.WriteElement(nameof(VorgeschlageneBezeichnungen), VorgeschlageneBezeichnungen?.Where(x => x != null).Select(x => x.ToString()).ToCommaSeparatedString());

      writer.WriteElement(nameof(Bezeichnung), Bezeichnung);

      writer.WriteElement(nameof(BudgetInStunden), BudgetInStunden);

      writer.WriteElement(nameof(GebuchteStunden), GebuchteStunden);

      writer.WriteElement(nameof(GebuchteStundenInProzent), GebuchteStundenInProzent);

      writer.WriteElement(nameof(ÜbrigeStunden), ÜbrigeStunden);

      writer.WriteElement(nameof(ÜbrigeStundenInProzent), ÜbrigeStundenInProzent);

      writer.WriteElement(nameof(Aktiv), Aktiv);

      writer.WriteElement(nameof(Vordergrundfarbe), Vordergrundfarbe);

      writer.WriteElement(nameof(Hintergrundfarbe), Hintergrundfarbe);

      // The compositions are embedded in full, while time entries and service reports are written
      // as plain elements.
      writer.IncludeElement(nameof(ErlaubteTätigkeiten), ErlaubteTätigkeiten?.Select(x => x).ToArray());

      writer.WriteElement(nameof(Abgeschlossen), Abgeschlossen);

      writer.WriteElement(nameof(Fakturierbar), Fakturierbar);

      // Reading this list may run GetZeiterfassungseinträge, so writing XML can cause database
      // access.
      writer.WriteElement(nameof(Zeiterfassungseinträge), Zeiterfassungseinträge?.Select(x => x).ToArray());

      writer.WriteElement(nameof(Leistungsnachweise), Leistungsnachweise?.Select(x => x).ToArray());

      writer.WriteElement(nameof(NichtFakturierteStunden), NichtFakturierteStunden);

      writer.IncludeElement(nameof(Mitarbeiterstunden), Mitarbeiterstunden?.Select(x => x).ToArray());

      writer.IncludeElement(nameof(Tätigkeitsstunden), Tätigkeitsstunden?.Select(x => x).ToArray());

      writer.WriteElement(nameof(AbweichenderStundensatzInEUR), AbweichenderStundensatzInEUR);

      writer.WriteElement(nameof(EffektiverStundensatzInEUR), EffektiverStundensatzInEUR);

      writer.WriteElement(nameof(WertInEUR), WertInEUR);
    }

    /// <summary>
    /// Convert to object for data transfer
    /// </summary>
    public DataObjects.Aktivität ToDataObject()
    {
      return new DataObjects.Aktivität
      {
        // basic properties
        Id = this.Id,
        Loid = this.Loid,
        CreatedOn = this.CreatedOn,
        UpdatedOn = this.UpdatedOn,
        SortKey = this.SortKey,
        Anzeige = Anzeige,
        Kategorie = Kategorie?.Loid,
        Organisation = Organisation?.Loid,
        VorgeschlageneBezeichnungen = VorgeschlageneBezeichnungen?.Where(x => x != null).Select(x => x).ToList(),
        Bezeichnung = Bezeichnung,
        BudgetInStunden = BudgetInStunden,
        GebuchteStunden = GebuchteStunden,
        GebuchteStundenInProzent = GebuchteStundenInProzent,
        ÜbrigeStunden = ÜbrigeStunden,
        ÜbrigeStundenInProzent = ÜbrigeStundenInProzent,
        Aktiv = Aktiv,
        Vordergrundfarbe = Vordergrundfarbe,
        Hintergrundfarbe = Hintergrundfarbe,
        ErlaubteTätigkeiten = ErlaubteTätigkeiten?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
        Abgeschlossen = Abgeschlossen,
        Fakturierbar = Fakturierbar,
        Zeiterfassungseinträge = Zeiterfassungseinträge?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
        Leistungsnachweise = Leistungsnachweise?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
        NichtFakturierteStunden = NichtFakturierteStunden,
        Mitarbeiterstunden = Mitarbeiterstunden?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
        Tätigkeitsstunden = Tätigkeitsstunden?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
        AbweichenderStundensatzInEUR = AbweichenderStundensatzInEUR,
        EffektiverStundensatzInEUR = EffektiverStundensatzInEUR,
        WertInEUR = WertInEUR,
      };
    }

    /// <summary>
    /// Update from data-transfer object
    /// </summary>
    /// <param name="from">Object to take the data from</param>
    public void UpdateFromDataObject(DataObjects.Aktivität from)
    {
      // Only persistent attributes are taken over. Id, SortKey, derived values and composition
      // lists in the transfer object are ignored.
      Loid = from.Loid;
      CreatedOn = from.CreatedOn;
      UpdatedOn = from.UpdatedOn;
      Anzeige = from.Anzeige;
      // The references are resolved by Loid. A Loid that no object matches sets the reference to
      // whatever ObjectByLoid returns for it.
      Kategorie = ObjectByLoid<Aktivitätskategorie>(from.Kategorie);
      Organisation = ObjectByLoid<Organisation>(from.Organisation);
      Bezeichnung = from.Bezeichnung;
      BudgetInStunden = from.BudgetInStunden;
      Aktiv = from.Aktiv;
      Vordergrundfarbe = from.Vordergrundfarbe;
      Hintergrundfarbe = from.Hintergrundfarbe;
      Abgeschlossen = from.Abgeschlossen;
      Fakturierbar = from.Fakturierbar;
      AbweichenderStundensatzInEUR = from.AbweichenderStundensatzInEUR;
    }
  }
}
