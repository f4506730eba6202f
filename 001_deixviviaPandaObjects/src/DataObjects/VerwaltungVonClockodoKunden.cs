/*
 * Shared metadata columns plus one Guid list, all bound by CsvHelper.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonClockodoKunden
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
  /// The header contains a hyphen that the property name cannot, so the attribute is what makes
  /// "Clockodo-Kunden" map to ClockodoKunden.
  /// </summary>
  [Name("Clockodo-Kunden")]
  public IList<Guid> ClockodoKunden { get; set; }
}
