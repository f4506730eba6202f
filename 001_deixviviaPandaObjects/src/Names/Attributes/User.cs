/*
 * Gives the attribute names of User as strings: each static getter returns its own property name
 * by nameof, so the text and the identifier cannot drift apart. There are no setters, so the
 * values stay fixed for the life of the program.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class User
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

    public static string FirstName
    {
      get
      {
        return nameof(FirstName);
      }
    }

    public static string LastName
    {
      get
      {
        return nameof(LastName);
      }
    }

    /// <summary>
    /// Returns "Fullname" with a lower-case n, unlike the camel-cased "FirstName", "LastName" and
    /// "UserName" in this class. A case-sensitive match must use this exact spelling.
    /// </summary>
    public static string Fullname
    {
      get
      {
        return nameof(Fullname);
      }
    }

    public static string UserName
    {
      get
      {
        return nameof(UserName);
      }
    }

    public static string Comment
    {
      get
      {
        return nameof(Comment);
      }
    }

    /// <summary>
    /// Produces only the fixed text "Password". The getter reads no value belonging to any user.
    /// </summary>
    public static string Password
    {
      get
      {
        return nameof(Password);
      }
    }

    public static string PasswordHash
    {
      get
      {
        return nameof(PasswordHash);
      }
    }

    public static string PasswordSalt
    {
      get
      {
        return nameof(PasswordSalt);
      }
    }

    public static string Privileges
    {
      get
      {
        return nameof(Privileges);
      }
    }

    public static string Hidden
    {
      get
      {
        return nameof(Hidden);
      }
    }

    public static string Language
    {
      get
      {
        return nameof(Language);
      }
    }
  }
}
