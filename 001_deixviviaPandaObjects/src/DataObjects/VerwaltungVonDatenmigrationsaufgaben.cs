/*
 * Data holder with no logic. Unlike most sibling records, it maps CreatedOn, UpdatedOn and SortKey
 * to the English headers "created on", "updated on" and "sort key".
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonDatenmigrationsaufgaben
{
  [Name("ID")]
  public int? Id { get; set; }

  [Name("LOID")]
  public Guid? Loid { get; set; }

  [Name("created on")]
  public DateTime? CreatedOn { get; set; }

  [Name("updated on")]
  public DateTime? UpdatedOn { get; set; }

  [Name("sort key")]
  public int? SortKey { get; set; }

  [Name("Besitzer")]
  public Guid? Owner { get; set; }



  public IList<Guid> Datenmigrationsaufgaben { get; set; }
}
