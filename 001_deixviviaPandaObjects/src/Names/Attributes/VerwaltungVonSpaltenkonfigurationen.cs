/*
 * Holds the attribute names of VerwaltungVonSpaltenkonfigurationen as strings. Each static getter
 * returns its own identifier via nameof, so the values are constants and need no order of calls.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonSpaltenkonfigurationen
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
    /// Returns "ColumnConfigurations". From here on the names in this class are English
    /// identifiers, and nameof returns them unchanged.
    /// </summary>
    public static string ColumnConfigurations
    {
      get
      {
        return nameof(ColumnConfigurations);
      }
    }

    public static string AllowedUserNames
    {
      get
      {
        return nameof(AllowedUserNames);
      }
    }

    public static string UserName
    {
      get
      {
        return nameof(UserName);
      }
    }

    /// <summary>
    /// Returns "AllowedEntityNames". It stands beside "EntityNameOfTableView" as a separate name,
    /// and no code here links the two.
    /// </summary>
    public static string AllowedEntityNames
    {
      get
      {
        return nameof(AllowedEntityNames);
      }
    }

    public static string EntityNameOfTableView
    {
      get
      {
        return nameof(EntityNameOfTableView);
      }
    }

    public static string AllowedTableViewNames
    {
      get
      {
        return nameof(AllowedTableViewNames);
      }
    }

    public static string TableViewName
    {
      get
      {
        return nameof(TableViewName);
      }
    }

    /// <summary>
    /// Returns "UserMessage"; the getter supplies only the name and holds no message text.
    /// </summary>
    public static string UserMessage
    {
      get
      {
        return nameof(UserMessage);
      }
    }
  }
}
