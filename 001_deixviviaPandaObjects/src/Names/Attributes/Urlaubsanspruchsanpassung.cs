/*
 * Holds the attribute names of Urlaubsanspruchsanpassung as read-only strings. Every getter hands
 * back its own identifier through nameof, fixed when the code is compiled, so the class keeps no
 * state.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class Urlaubsanspruchsanpassung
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

    // Related / Associated entities

    public static string Mitarbeiter
    {
      get
      {
        return nameof(Mitarbeiter);
      }
    }

    /// <summary>
    /// Returns "GültigAb" with the umlaut intact, so the text is not plain ASCII. Any exact
    /// comparison against it must keep the ü as well as the capital A.
    /// </summary>
    public static string GültigAb
    {
      get
      {
        return nameof(GültigAb);
      }
    }

    public static string Tage
    {
      get
      {
        return nameof(Tage);
      }
    }

    public static string Bemerkung
    {
      get
      {
        return nameof(Bemerkung);
      }
    }
  }
}
