/*
 * Lists the attribute names of VerwaltungVonLeistungsnachweise as strings. Each get-only static
 * property returns its own identifier through nameof, resolved at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonLeistungsnachweise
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

    public static string Organisation
    {
      get
      {
        return nameof(Organisation);
      }
    }

    /// <summary>
    /// Returns "MöglicheAktivitäten", which contains both ö and ä, so an exact comparison must keep
    /// both umlauts.
    /// </summary>
    public static string MöglicheAktivitäten
    {
      get
      {
        return nameof(MöglicheAktivitäten);
      }
    }

    /// <summary>
    /// Returns "Aktivität" in the singular. This is different text from "MöglicheAktivitäten" above
    /// and from "Aktivitäten" in VerwaltungVonAktivitäten.
    /// </summary>
    public static string Aktivität
    {
      get
      {
        return nameof(Aktivität);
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

    public static string Leistungsnachweise
    {
      get
      {
        return nameof(Leistungsnachweise);
      }
    }
  }
}
