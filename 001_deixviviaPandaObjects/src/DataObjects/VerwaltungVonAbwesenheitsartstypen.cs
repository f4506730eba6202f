/*
 * Carries the shared metadata columns plus one Guid list. CsvHelper maps the attributed properties
 * to their German headers and Abwesenheitsartstypen to a header of the same name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonAbwesenheitsartstypen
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



  public IList<Guid> Abwesenheitsartstypen { get; set; }
}
