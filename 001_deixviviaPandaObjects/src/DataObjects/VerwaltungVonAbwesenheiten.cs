/*
 * Holds the shared metadata columns, then nullable search values, then a display string and a Guid
 * result list. CsvHelper binds each property to the header in its Name attribute, or to the
 * property name itself when no attribute is given.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonAbwesenheiten
{
  [Name("ID")]
  public int? Id { get; set; }

  [Name("LOID")]
  public Guid? Loid { get; set; }

  [Name("Erstellt am")]
  public DateTime? CreatedOn { get; set; }

  [Name("Aktualisiert am")]
  public DateTime? UpdatedOn { get; set; }

  [Name("Sortierschlüssel")]
  public int? SortKey { get; set; }

  [Name("Besitzer")]
  public Guid? Owner { get; set; }



  // Suchkriterien
  public string Suchbegriff { get; set; }
  [Name("Erlaubte Mitarbeiter")]
  public IList<Guid> ErlaubteMitarbeiter { get; set; }
  /// <summary>
  /// Has no Name attribute, so the header must be spelled "Mitarbeiter" exactly. Typ, Art, Status,
  /// Von and Bis below are bound the same way.
  /// </summary>
  public Guid? Mitarbeiter { get; set; }
  [Name("Erlaubte Arten")]
  public IList<Guid> ErlaubteArten { get; set; }
  public Guid? Typ { get; set; }
  public Guid? Art { get; set; }
  public Guid? Status { get; set; }
  public DateTime? Von { get; set; }
  public DateTime? Bis { get; set; }
  [Name("Auch fremd")]
  public bool? AuchFremd { get; set; }
  [Name("Auch ausgetretene")]
  public bool? AuchAusgetretene { get; set; }

  public string Anzeige { get; set; }
  public IList<Guid> Abwesenheiten { get; set; }
}
