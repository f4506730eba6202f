/*
 * Holds one CSV row of a user's task overview: the owner, a Guid link to the absence task view,
 * the task count in that view, and a total across all of the user's tasks. The counts are plain
 * columns and are not derived here.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class MeineAufgaben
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

    [Name("Meine Abwesenheitsaufgaben")]
    public Guid? MeineAbwesenheitsaufgaben { get; set; }

    [Name("Anzahl Aufgaben in meine Abwesenheitsaufgaben")]
    public int? AnzahlAufgabenInMeineAbwesenheitsaufgaben { get; set; }

    [Name("Summe aller meiner Aufgaben")]
    public int? SummeAllerMeinerAufgaben { get; set; }
}
