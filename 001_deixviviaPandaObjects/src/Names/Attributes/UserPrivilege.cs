/*
 * Lists the attribute names of UserPrivilege as strings, with every getter returning its own
 * identifier via nameof, fixed at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class UserPrivilege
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

    public static string User
    {
      // Within this class, User binds to this property rather than to the class of that name.
      // Because nameof keeps only the simple name, "User" is returned either way.
      get
      {
        return nameof(User);
      }
    }

    public static string Privilege
    {
      get
      {
        return nameof(Privilege);
      }
    }
  }
}
