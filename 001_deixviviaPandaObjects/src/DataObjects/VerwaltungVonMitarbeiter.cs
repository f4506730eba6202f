/*
 * Shared metadata columns, search values, a display string and a Guid list, all bound to CSV
 * headers by CsvHelper.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonMitarbeiter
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
  public string Suchbegriff { get; set; }
  /// <summary>
  /// No Name attribute, so the header must read "Abteilung". Suchbegriff, Anzeige and Mitarbeiter
  /// follow the same rule.
  /// </summary>
  public Guid? Abteilung { get; set; }
  [Name("Auch fremd")]
  public bool? AuchFremd { get; set; }
  [Name("Auch ausgetretene")]
  public bool? AuchAusgetretene { get; set; }

  public string Anzeige { get; set; }
  public IList<Guid> Mitarbeiter { get; set; }
}
