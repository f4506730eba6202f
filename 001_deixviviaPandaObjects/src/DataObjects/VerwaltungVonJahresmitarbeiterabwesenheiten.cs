/*
 * Combines the shared metadata columns with search values, a display string, a Guid result list
 * and two flags. Attributed properties map to the header in their attribute; the others map to
 * their property names.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonJahresmitarbeiterabwesenheiten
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
  public Guid? Kalenderjahr { get; set; }
  [Name("Erlaubte Mitarbeiter")]
  public IList<Guid> ErlaubteMitarbeiter { get; set; }
  public Guid? Mitarbeiter { get; set; }

  public string Anzeige { get; set; }
  public IList<Guid> Jahresmitarbeiterabwesenheiten { get; set; }
  /// <summary>
  /// Declared after the result list but bound by header name, so the declaration order does not
  /// decide which CSV column feeds it.
  /// </summary>
  [Name("Auch fremd")]
  public bool? AuchFremd { get; set; }
  [Name("Auch ausgetretene")]
  public bool? AuchAusgetretene { get; set; }
}
