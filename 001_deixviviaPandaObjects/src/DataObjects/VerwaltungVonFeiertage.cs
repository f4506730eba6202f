/*
 * Holds the shared metadata columns, two search values, a display string and a Guid result list.
 * CsvHelper binds the unattributed properties by their own names.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonFeiertage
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
  public int? Jahr { get; set; }
  public string Suchbegriff { get; set; }

  public string Anzeige { get; set; }
  public IList<Guid> Feiertage { get; set; }
}
