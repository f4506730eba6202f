/*
 * Collects the attribute names of VerwaltungVonAbwesenheiten as strings. Each static getter
 * returns its own identifier through nameof, so the class is a fixed table of names with no state
 * and no required order of calls.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonAbwesenheiten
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
    /// Returns "ErlaubteMitarbeiter". The class keeps it beside "Mitarbeiter" as two separate
    /// names, and nothing here ties one to the other.
    /// </summary>
    public static string ErlaubteMitarbeiter
    {
      get
      {
        return nameof(ErlaubteMitarbeiter);
      }
    }

    public static string Mitarbeiter
    {
      get
      {
        return nameof(Mitarbeiter);
      }
    }

    /// <summary>
    /// Returns "ErlaubteArten", which is distinct text from "Art" below; neither name is derived
    /// from the other.
    /// </summary>
    public static string ErlaubteArten
    {
      get
      {
        return nameof(ErlaubteArten);
      }
    }

    public static string Typ
    {
      get
      {
        return nameof(Typ);
      }
    }

    public static string Art
    {
      get
      {
        return nameof(Art);
      }
    }

    public static string Status
    {
      get
      {
        return nameof(Status);
      }
    }

    /// <summary>
    /// Returns "Von". Von in Zeitabschnitt and in VerwaltungVonArbeitstage returns the same text,
    /// because nameof drops the containing class.
    /// </summary>
    public static string Von
    {
      get
      {
        return nameof(Von);
      }
    }

    public static string Bis
    {
      get
      {
        return nameof(Bis);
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

    public static string Abwesenheiten
    {
      get
      {
        return nameof(Abwesenheiten);
      }
    }
  }
}
