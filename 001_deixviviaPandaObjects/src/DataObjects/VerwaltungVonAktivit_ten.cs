/*
 * Pairs the shared metadata columns with nullable search flags, a display string and a Guid result
 * list. Properties with a Name attribute use that header; Suchbegriff, Organisation, Fakturierbar,
 * Anzeige and Aktivitäten use their own names.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class VerwaltungVonAktivitäten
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
  public Guid? Organisation { get; set; }
  /// <summary>
  /// Bound to a header named exactly "Fakturierbar", whereas its counterpart below reads the spaced
  /// header "Nicht Fakturierbar".
  /// </summary>
  public bool? Fakturierbar { get; set; }
  [Name("Nicht Fakturierbar")]
  public bool? NichtFakturierbar { get; set; }
  [Name("Auch inaktive")]
  public bool? AuchInaktive { get; set; }
  [Name("Auch abgeschlossenen")]
  public bool? AuchAbgeschlossenen { get; set; }

  public string Anzeige { get; set; }
  public IList<Guid> Aktivitäten { get; set; }
}
