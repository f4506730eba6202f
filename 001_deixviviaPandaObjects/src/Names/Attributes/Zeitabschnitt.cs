/*
 * Lists the attribute names of Zeitabschnitt as strings; each static getter returns its own
 * identifier through nameof, resolved at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class Zeitabschnitt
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

    public static string Wochentagssollarbeitsstunde
    {
      // Returns "Wochentagssollarbeitsstunde", which is the same text as the name of that class,
      // because nameof keeps only the simple identifier.
      get
      {
        return nameof(Wochentagssollarbeitsstunde);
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

    /// <summary>
    /// Returns "DauerInStunden". The getter supplies the name only and computes no duration from
    /// Von and Bis.
    /// </summary>
    public static string DauerInStunden
    {
      get
      {
        return nameof(DauerInStunden);
      }
    }
  }
}
