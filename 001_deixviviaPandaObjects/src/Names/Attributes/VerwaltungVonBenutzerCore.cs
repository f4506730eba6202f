/*
 * Exposes the attribute names of VerwaltungVonBenutzerCore as strings, with each getter returning
 * its own name through nameof as a constant.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonBenutzerCore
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
    /// Returns "Suchbegriff", the same text as the Suchbegriff property of
    /// VerwaltungVonAbwesenheiten.
    /// </summary>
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
    /// Returns "Benutzer". The Core suffix of the class name does not appear in any string here,
    /// because nameof yields just the property identifier.
    /// </summary>
    public static string Benutzer
    {
      get
      {
        return nameof(Benutzer);
      }
    }
  }
}
