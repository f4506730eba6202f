/*
 * Lists attribute names as strings. Every getter returns its own identifier via nameof, so the
 * name and the value cannot drift apart, but a rename changes the text.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Jahresmitarbeiterabwesenheiten
{
    /// <summary>
    /// Id, Loid, CreatedOn, UpdatedOn and SortKey open every class in this namespace in the same
    /// order and return identical strings across them.
    /// </summary>
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    /// <summary>
    /// Returns "Kalenderjahr", the same text as the sibling Kalenderjahr class name, since nameof
    /// gives just the simple identifier.
    /// </summary>
    public static String Kalenderjahr { get => nameof(Kalenderjahr); }
    public static String ErlaubteMitarbeiter { get => nameof(ErlaubteMitarbeiter); }
    public static String Mitarbeiter { get => nameof(Mitarbeiter); }
    public static String Stundenkonto { get => nameof(Stundenkonto); }
    public static String UrlaubsanspruchInTagen { get => nameof(UrlaubsanspruchInTagen); }
    public static String Resturlaubstage { get => nameof(Resturlaubstage); }
    public static String GenehmigteUrlaubstage { get => nameof(GenehmigteUrlaubstage); }
    public static String Krankheitstage { get => nameof(Krankheitstage); }
    public static String SonstigeAbwesenheitstage { get => nameof(SonstigeAbwesenheitstage); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String VertraglicherUrlaubsanspruchInTagen { get => nameof(VertraglicherUrlaubsanspruchInTagen); }
    public static String SummeUrlaubsanpassungenInTagen { get => nameof(SummeUrlaubsanpassungenInTagen); }
    public static String ResturlaubDesVorjahresInTagen { get => nameof(ResturlaubDesVorjahresInTagen); }
}
