/*
 * Pairs the shared metadata columns with search values, a display string and a Guid result list.
 * Properties without a Name attribute map to headers spelled like the property.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonLeistungsnachweise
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
  public Guid? Organisation { get; set; }
  /// <summary>
  /// The header carries a space and an umlaut, "Mögliche Aktivitäten", which the attribute maps
  /// onto the property.
  /// </summary>
  [Name("Mögliche Aktivitäten")]
  public IList<Guid> MöglicheAktivitäten { get; set; }
  public Guid? Aktivität { get; set; }

  public string Suchbegriff { get; set; }
  public string Anzeige { get; set; }
  public IList<Guid> Leistungsnachweise { get; set; }
}
