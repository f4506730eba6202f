/*
 * Exposes the attribute names of VerwaltungVonMitarbeiter as strings; each static getter returns
 * its own property name via nameof as a compile-time constant.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonMitarbeiter
  {
    // Attributes
    public static string Id
    {
      get
      {
        return nameof(Id);
      }
    }

    public static string Loid
    {
      get
      {
        return nameof(Loid);
      }
    }

    public static string CreatedOn
    {
      get
      {
        return nameof(CreatedOn);
      }
    }

    public static string UpdatedOn
    {
      get
      {
        return nameof(UpdatedOn);
      }
    }

    public static string SortKey
    {
      get
      {
        return nameof(SortKey);
      }
    }

    public static string Owner
    {
      get
      {
        return nameof(Owner);
      }
    }

    public static string Suchbegriff
    {
      get
      {
        return nameof(Suchbegriff);
      }
    }

    /// <summary>
    /// Returns "Abteilung" in the singular, which is different text from "Abteilungen" in
    /// VerwaltungVonAbteilungen.
    /// </summary>
    public static string Abteilung
    {
      get
      {
        return nameof(Abteilung);
      }
    }

    public static string AuchFremd
    {
      get
      {
        return nameof(AuchFremd);
      }
    }

    public static string AuchAusgetretene
    {
      get
      {
        return nameof(AuchAusgetretene);
      }
    }

    public static string Anzeige
    {
      get
      {
        return nameof(Anzeige);
      }
    }

    /// <summary>
    /// Returns "Mitarbeiter". The class name VerwaltungVonMitarbeiter contributes nothing to the
    /// string, because nameof yields only the property identifier.
    /// </summary>
    public static string Mitarbeiter
    {
      get
      {
        return nameof(Mitarbeiter);
      }
    }
  }
}
