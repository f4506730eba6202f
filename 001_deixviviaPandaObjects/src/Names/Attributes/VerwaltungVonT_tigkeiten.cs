/*
 * Gives the attribute names of VerwaltungVonTätigkeiten as strings. Each get-only static property
 * returns its own identifier through nameof, so the values are compile-time constants and no state
 * is kept.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonTätigkeiten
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

    public static string Suchbegriff
    {
      get
      {
        return nameof(Suchbegriff);
      }
    }

    /// <summary>
    /// Returns "VerwendetInAktivitätskategorie" in the singular, which is different text from
    /// "Aktivitätskategorien" in VerwaltungVonAktivitätskategorien.
    /// </summary>
    public static string VerwendetInAktivitätskategorie
    {
      get
      {
        return nameof(VerwendetInAktivitätskategorie);
      }
    }

    /// <summary>
    /// Returns "Fakturierbar", the same text as the property of that name in
    /// VerwaltungVonAktivitäten and in Tätigkeit.
    /// </summary>
    public static string Fakturierbar
    {
      get
      {
        return nameof(Fakturierbar);
      }
    }

    public static string NichtFakturierbar
    {
      get
      {
        return nameof(NichtFakturierbar);
      }
    }

    public static string AuchInaktive
    {
      get
      {
        return nameof(AuchInaktive);
      }
    }

    public static string Anzeige
    {
      get
      {
        return nameof(Anzeige);
      }
    }

    /// <summary>
    /// Returns "Tätigkeiten" with the ä, so the text is not plain ASCII.
    /// </summary>
    public static string Tätigkeiten
    {
      get
      {
        return nameof(Tätigkeiten);
      }
    }
  }
}
