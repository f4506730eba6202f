/*
 * Exposes the attribute names of Wochentagssollarbeitsstunde as strings, with every getter
 * returning its own property name via nameof as a compile-time constant.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class Wochentagssollarbeitsstunde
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

    public static string Arbeitszeitmodell
    {
      get
      {
        return nameof(Arbeitszeitmodell);
      }
    }

    /// <summary>
    /// Inside this class, Wochentag binds to this property rather than to the class of that name.
    /// Because nameof keeps just the simple name, the result is "Wochentag" either way.
    /// </summary>
    public static string Wochentag
    {
      get
      {
        return nameof(Wochentag);
      }
    }

    public static string Zeitabschnitte
    {
      get
      {
        return nameof(Zeitabschnitte);
      }
    }

    // calculated / readonly / output attributes

    public static string SollArbeitsstunden
    {
      // Returns "SollArbeitsstunden" with capital S and A and a final n, so it differs in spelling
      // and case from the class name Wochentagssollarbeitsstunde.
      get
      {
        return nameof(SollArbeitsstunden);
      }
    }
  }
}
