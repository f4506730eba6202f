/*
 * Plain data holder whose metadata properties are bound to German CSV headers.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonClockodoMitarbeiter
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
  /// Needed because the header "Clockodo-Mitarbeiter" has a hyphen, so it cannot match the property
  /// name ClockodoMitarbeiter on its own.
  /// </summary>
  [Name("Clockodo-Mitarbeiter")]
  public IList<Guid> ClockodoMitarbeiter { get; set; }
}
