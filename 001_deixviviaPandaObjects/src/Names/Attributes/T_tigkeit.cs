/*
 * Supplies the attribute names of Tätigkeit as strings: each get-only static property returns its
 * own identifier through nameof. The compiler turns that into a constant, so nothing is computed
 * at run time. Because there is no setter, the values cannot be reassigned, and renaming a
 * property changes the text it returns.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class Tätigkeit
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

    public static string Bezeichnung
    {
      get
      {
        return nameof(Bezeichnung);
      }
    }

    public static string Aktiv
    {
      get
      {
        return nameof(Aktiv);
      }
    }

    public static string Fakturierbar
    {
      get
      {
        return nameof(Fakturierbar);
      }
    }

    public static string Vordergrundfarbe
    {
      get
      {
        return nameof(Vordergrundfarbe);
      }
    }

    public static string Hintergrundfarbe
    {
      get
      {
        return nameof(Hintergrundfarbe);
      }
    }

    /// <summary>
    /// Returns "StundensatzInEUR" with the upper-case EUR kept, since nameof copies the identifier
    /// character for character and a case-sensitive match needs that exact spelling.
    /// </summary>
    public static string StundensatzInEUR
    {
      get
      {
        return nameof(StundensatzInEUR);
      }
    }
  }
}
