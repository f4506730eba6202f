/*
 * Plain CsvHelper record with no behaviour. Each metadata property reads and writes the German
 * header named in its Name attribute, and Abteilungen, which has no attribute, maps to a header
 * spelled like the property.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonAbteilungen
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



  public IList<Guid> Abteilungen { get; set; }
}
