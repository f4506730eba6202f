/*
 * Shared metadata columns plus one Guid list, bound to CSV headers by CsvHelper.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonEMailPostfächer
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
  /// The header "E-Mail-Postfächer" holds hyphens, so this attribute is needed for it to reach the
  /// EMailPostfächer property.
  /// </summary>
  [Name("E-Mail-Postfächer")]
  public IList<Guid> EMailPostfächer { get; set; }
}
