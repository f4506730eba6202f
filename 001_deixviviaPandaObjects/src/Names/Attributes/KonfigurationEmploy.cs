/*
 * Supplies attribute-name strings, with each get-only static property returning its own identifier
 * via nameof. Because these are properties rather than const fields, they cannot appear as switch
 * case labels or attribute arguments.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class KonfigurationEmploy
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Standardjahresurlaubsanspruch { get => nameof(Standardjahresurlaubsanspruch); }
    public static String Standardanzahlarbeitstage { get => nameof(Standardanzahlarbeitstage); }
    public static String AnzahlTageImJahr { get => nameof(AnzahlTageImJahr); }
}
