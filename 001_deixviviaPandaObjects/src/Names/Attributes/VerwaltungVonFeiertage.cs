/*
 * Holds the attribute names of VerwaltungVonFeiertage as strings. Each get-only static property
 * returns its own identifier through nameof, so the values are constants and the class keeps no
 * state.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonFeiertage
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

    /// <summary>
    /// Returns "Jahr". VerwaltungVonJahresmitarbeiterabwesenheiten uses "Kalenderjahr" instead, so
    /// the two names differ.
    /// </summary>
    public static string Jahr
    {
      get
      {
        return nameof(Jahr);
      }
    }

    public static string Suchbegriff
    {
      get
      {
        return nameof(Suchbegriff);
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
    /// Returns "Feiertage", matching the class name after VerwaltungVon.
    /// </summary>
    public static string Feiertage
    {
      get
      {
        return nameof(Feiertage);
      }
    }
  }
}
