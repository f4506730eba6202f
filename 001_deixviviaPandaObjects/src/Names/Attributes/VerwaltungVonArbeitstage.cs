/*
 * Gives the attribute names of VerwaltungVonArbeitstage as strings. Each get-only static property
 * returns its own identifier through nameof, a constant fixed at compile time, so reading the
 * properties in any order returns the same values.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonArbeitstage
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

    public static string ErlaubteMitarbeiter
    {
      get
      {
        return nameof(ErlaubteMitarbeiter);
      }
    }

    /// <summary>
    /// Returns "Mitarbeiterverweise". Unlike VerwaltungVonAbwesenheiten, this class has no
    /// "Mitarbeiter" name beside "ErlaubteMitarbeiter".
    /// </summary>
    public static string Mitarbeiterverweise
    {
      get
      {
        return nameof(Mitarbeiterverweise);
      }
    }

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

    public static string Anzeige
    {
      get
      {
        return nameof(Anzeige);
      }
    }

    public static string Arbeitstage
    {
      get
      {
        return nameof(Arbeitstage);
      }
    }

    /// <summary>
    /// Returns "SummeSollStunden". This and "SummeIstStunden" below are distinct names, and no
    /// getter here computes a sum; it only supplies the name.
    /// </summary>
    public static string SummeSollStunden
    {
      get
      {
        return nameof(SummeSollStunden);
      }
    }

    public static string SummeIstStunden
    {
      get
      {
        return nameof(SummeIstStunden);
      }
    }

    /// <summary>
    /// Returns "Stundenkonto" as plain text; no value is read or calculated.
    /// </summary>
    public static string Stundenkonto
    {
      get
      {
        return nameof(Stundenkonto);
      }
    }
  }
}
