/*
 * Record with no behaviour. Like the task record, it uses English headers for the timestamp and
 * sort columns but the German "Besitzer" for Owner, so a file must match this mix.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonDatenmigrationsaufgabenausführungen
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



  public IList<Guid> Datenmigrationsaufgabenausführungen { get; set; }
}
