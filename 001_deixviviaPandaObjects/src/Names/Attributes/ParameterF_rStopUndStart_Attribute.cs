/*
 * Gives attribute names as strings, with each property returning its own identifier through nameof
 * and umlauts kept.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;
public static class ParameterFürStopUndStart
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    /// <summary>
    /// From MöglicheOrganisationen through Tätigkeitsdetails, these names return the same texts as
    /// the like-named properties in Stoppuhr, in the same order.
    /// </summary>
    public static String MöglicheOrganisationen { get => nameof(MöglicheOrganisationen); }
    public static String Organisation { get => nameof(Organisation); }
    public static String MöglicheAktivitäten { get => nameof(MöglicheAktivitäten); }
    public static String Aktivität { get => nameof(Aktivität); }
    public static String MöglicheTätigkeiten { get => nameof(MöglicheTätigkeiten); }
    public static String Tätigkeit { get => nameof(Tätigkeit); }
    public static String Tätigkeitsdetails { get => nameof(Tätigkeitsdetails); }
}
