/*
 * Exposes the attribute names of Tätigkeitsstunde as strings, with each getter returning its own
 * property name through nameof as a compile-time constant.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class Tätigkeitsstunde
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

    public static string Aktivität
    {
      get
      {
        return nameof(Aktivität);
      }
    }

    /// <summary>
    /// Inside this class the name Tätigkeit binds to this property. Because nameof keeps only the
    /// simple name, the result is "Tätigkeit", the same text as the name of the class Tätigkeit.
    /// </summary>
    public static string Tätigkeit
    {
      get
      {
        return nameof(Tätigkeit);
      }
    }

    public static string Stunden
    {
      get
      {
        return nameof(Stunden);
      }
    }

    public static string AnteilInProzent
    {
      get
      {
        return nameof(AnteilInProzent);
      }
    }
  }
}
