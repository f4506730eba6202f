/*
 * Plain record for CSV binding. The metadata properties carry German header names via attributes.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonBenutzerCore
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



  /// <summary>
  /// Suchbegriff, Anzeige and Benutzer carry no Name attribute, so each is bound to a header
  /// spelled like its property.
  /// </summary>
  public string Suchbegriff { get; set; }
  public string Anzeige { get; set; }
  public IList<Guid> Benutzer { get; set; }
}
