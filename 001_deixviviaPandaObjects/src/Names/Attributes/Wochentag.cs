/*
 * Supplies the attribute names of Wochentag as strings; each get-only static property returns its
 * own identifier through nameof, fixed at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  using System;

  public static class Wochentag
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

    public static string Name
    {
      get
      {
        return nameof(Name);
      }
    }

    /// <summary>
    /// The name Index here binds to this property even though System is imported. Because nameof
    /// yields only the final simple name, the string is "Index" whichever symbol it binds to.
    /// </summary>
    public static string Index
    {
      get
      {
        return nameof(Index);
      }
    }

    public static string Kurzform
    {
      get
      {
        return nameof(Kurzform);
      }
    }
  }
}
