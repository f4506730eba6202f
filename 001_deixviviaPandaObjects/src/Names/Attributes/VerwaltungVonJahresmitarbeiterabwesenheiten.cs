/*
 * Gives the attribute names of VerwaltungVonJahresmitarbeiterabwesenheiten as strings. Each static
 * getter returns its own identifier via nameof, a constant fixed at compile time, and no state is
 * kept between calls.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonJahresmitarbeiterabwesenheiten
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
    /// Returns "Kalenderjahr", which is distinct text from the "Jahr" name in
    /// VerwaltungVonFeiertage.
    /// </summary>
    public static string Kalenderjahr
    {
      get
      {
        return nameof(Kalenderjahr);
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
    /// Returns "Mitarbeiter", the same text as Mitarbeiter in VerwaltungVonAbwesenheiten, since
    /// nameof drops the class.
    /// </summary>
    public static string Mitarbeiter
    {
      get
      {
        return nameof(Mitarbeiter);
      }
    }

    public static string Anzeige
    {
      get
      {
        return nameof(Anzeige);
      }
    }

    public static string Jahresmitarbeiterabwesenheiten
    {
      get
      {
        return nameof(Jahresmitarbeiterabwesenheiten);
      }
    }

    /// <summary>
    /// Returns "AuchFremd". Where a property stands in the class changes nothing, because each
    /// getter only returns its own name.
    /// </summary>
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
  }
}
