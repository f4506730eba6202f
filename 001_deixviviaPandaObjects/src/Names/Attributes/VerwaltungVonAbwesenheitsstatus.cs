/*
 * Supplies the attribute names of VerwaltungVonAbwesenheitsstatus as strings through get-only
 * properties whose getters return their own names via nameof.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonAbwesenheitsstatus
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
    /// Returns "Abwesenheitsstatus", which matches the class name after VerwaltungVon. Renaming
    /// this property would change the returned string along with it.
    /// </summary>
    public static string Abwesenheitsstatus
    {
      get
      {
        return nameof(Abwesenheitsstatus);
      }
    }
  }
}
