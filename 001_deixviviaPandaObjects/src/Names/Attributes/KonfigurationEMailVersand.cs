/*
 * Gives attribute names as strings, with each property returning its own identifier via nameof.
 * The values contain umlauts where the identifiers do, as in "EMailPostfachFürVersand".
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class KonfigurationEMailVersand
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String EMailPostfachFürVersand { get => nameof(EMailPostfachFürVersand); }
    public static String CSSFürUnformatierteEMails { get => nameof(CSSFürUnformatierteEMails); }
    public static String AlleEMailVersendungenUmleitenNach { get => nameof(AlleEMailVersendungenUmleitenNach); }

}
