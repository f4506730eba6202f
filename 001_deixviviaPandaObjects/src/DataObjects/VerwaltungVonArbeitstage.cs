/*
 * Holds the shared metadata columns, nullable search values and a result block of a Guid list plus
 * three decimal totals. Every property without a Name attribute is bound to a header equal to its
 * property name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonArbeitstage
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
  [Name("Auch fremd")]
  public bool? AuchFremd { get; set; }
  [Name("Auch ausgetretene")]
  public bool? AuchAusgetretene { get; set; }
  [Name("Erlaubte Mitarbeiter")]
  public IList<Guid> ErlaubteMitarbeiter { get; set; }
  /// <summary>
  /// No Name attribute, so the header is "Mitarbeiterverweise". The same applies to Von, Bis,
  /// Anzeige and Arbeitstage.
  /// </summary>
  public IList<Guid> Mitarbeiterverweise { get; set; }
  public DateTime? Von { get; set; }
  public DateTime? Bis { get; set; }

  public string Anzeige { get; set; }
  public IList<Guid> Arbeitstage { get; set; }
  [Name("Summe Soll-Stunden")]
  public decimal? SummeSollStunden { get; set; }
  [Name("Summe Ist-Stunden")]
  public decimal? SummeIstStunden { get; set; }
  /// <summary>
  /// Unlike the two sums above, this total has no attribute and maps to the plain header
  /// "Stundenkonto". All three are nullable, so each may hold no value.
  /// </summary>
  public decimal? Stundenkonto { get; set; }
}
