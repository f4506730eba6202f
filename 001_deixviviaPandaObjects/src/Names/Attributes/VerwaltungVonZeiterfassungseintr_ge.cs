/*
 * Holds the attribute names of VerwaltungVonZeiterfassungseinträge as strings. Each static getter
 * returns its own identifier via nameof, a constant fixed at compile time, so the class keeps no
 * state and the order of reads does not matter.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
  public static class VerwaltungVonZeiterfassungseinträge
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
    /// Returns "MöglicheMitarbeiter". Like "MöglicheAktivitäten" and "MöglicheTätigkeiten" below,
    /// it is a separate name from its singular counterpart, and nothing here links the two.
    /// </summary>
    public static string MöglicheMitarbeiter
    {
      get
      {
        return nameof(MöglicheMitarbeiter);
      }
    }

    public static string Mitarbeiter
    {
      get
      {
        return nameof(Mitarbeiter);
      }
    }

    public static string Organisation
    {
      get
      {
        return nameof(Organisation);
      }
    }

    public static string MöglicheAktivitäten
    {
      get
      {
        return nameof(MöglicheAktivitäten);
      }
    }

    public static string Aktivität
    {
      get
      {
        return nameof(Aktivität);
      }
    }

    public static string MöglicheTätigkeiten
    {
      get
      {
        return nameof(MöglicheTätigkeiten);
      }
    }

    public static string Tätigkeit
    {
      get
      {
        return nameof(Tätigkeit);
      }
    }

    /// <summary>
    /// Returns "DatumVon". Here the name carries the Datum prefix, so it does not equal the plain
    /// "Von" in VerwaltungVonAbwesenheiten.
    /// </summary>
    public static string DatumVon
    {
      get
      {
        return nameof(DatumVon);
      }
    }

    public static string DatumBis
    {
      get
      {
        return nameof(DatumBis);
      }
    }

    public static string AlleAnzeigen
    {
      get
      {
        return nameof(AlleAnzeigen);
      }
    }

    public static string Anzeige
    {
      get
      {
        return nameof(Anzeige);
      }
    }

    public static string Zeiterfassungseinträge
    {
      get
      {
        return nameof(Zeiterfassungseinträge);
      }
    }

    /// <summary>
    /// Returns "SummeFakturierbareStunden". This class holds four related names, Summe and Anteil
    /// each for fakturierbare and nicht fakturierbare Stunden, and each getter supplies only its
    /// own text without computing anything.
    /// </summary>
    public static string SummeFakturierbareStunden
    {
      get
      {
        return nameof(SummeFakturierbareStunden);
      }
    }

    public static string AnteilFakturierbareStunden
    {
      get
      {
        return nameof(AnteilFakturierbareStunden);
      }
    }

    public static string SummeNichtFakturierbareStunden
    {
      get
      {
        return nameof(SummeNichtFakturierbareStunden);
      }
    }

    public static string AnteilNichtFakturierbareStunden
    {
      get
      {
        return nameof(AnteilNichtFakturierbareStunden);
      }
    }

    /// <summary>
    /// Returns "SummeStunden"; no total is formed here, only the name is given.
    /// </summary>
    public static string SummeStunden
    {
      get
      {
        return nameof(SummeStunden);
      }
    }

    /// <summary>
    /// Returns "SummeWert", which is distinct from "SummeStunden" above even though both begin with
    /// Summe.
    /// </summary>
    public static string SummeWert
    {
      get
      {
        return nameof(SummeWert);
      }
    }
  }
}
