/*
 * Lists attribute names as strings for a larger set of members, with each property returning its
 * own identifier via nameof. The blank lines split the list into groups but change no value.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Mitarbeiter
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Vorname { get => nameof(Vorname); }
    public static String Nachname { get => nameof(Nachname); }
    public static String EMailAdresse { get => nameof(EMailAdresse); }
    /// <summary>
    /// Returns "Kürzel" with the umlaut, so a lookup using an ASCII spelling would not match.
    /// </summary>
    public static String Kürzel { get => nameof(Kürzel); }
    public static String Personalnummer { get => nameof(Personalnummer); }
    public static String Abteilung { get => nameof(Abteilung); }
    public static String Fremdorganisation { get => nameof(Fremdorganisation); }
    public static String Ausgetreten { get => nameof(Ausgetreten); }
    public static String EingetretenAm { get => nameof(EingetretenAm); }
    public static String AusgetretenAm { get => nameof(AusgetretenAm); }
    public static String Kommentar { get => nameof(Kommentar); }
    /// <summary>
    /// ForeColor and BackColor are English identifiers among German ones, and they return exactly
    /// those texts.
    /// </summary>
    public static String ForeColor { get => nameof(ForeColor); }
    public static String BackColor { get => nameof(BackColor); }

    /// <summary>
    /// These names return the same texts as like-named properties elsewhere, such as Arbeitstage,
    /// SummeSollStunden, SummeIstStunden and Stundenkonto in MeineArbeitstage.
    /// </summary>
    public static String Arbeitszeitmodelle { get => nameof(Arbeitszeitmodelle); }
    public static String AnzeigeArbeitstage { get => nameof(AnzeigeArbeitstage); }
    public static String Arbeitstage { get => nameof(Arbeitstage); }
    public static String SummeSollStunden { get => nameof(SummeSollStunden); }
    public static String SummeIstStunden { get => nameof(SummeIstStunden); }
    public static String Stundenkonto { get => nameof(Stundenkonto); }
    /// <summary>
    /// ArbeitstageVon and ArbeitstageBis differ from the plain "Von" and "Bis" in MeineArbeitstage,
    /// so the two classes do not share these names.
    /// </summary>
    public static String ArbeitstageVon { get => nameof(ArbeitstageVon); }
    public static String ArbeitstageBis { get => nameof(ArbeitstageBis); }

    /// <summary>
    /// Abwesenheiten here returns the same text as Abwesenheiten in MeineAbwesenheiten,
    /// MeineAbwesenheitsaufgaben and Mitarbeiterabwesenheiten.
    /// </summary>
    public static String Abwesenheiten { get => nameof(Abwesenheiten); }
    public static String Urlaubsanspruchsanpassungen { get => nameof(Urlaubsanspruchsanpassungen); }
    public static String Stundenkontoanpassungen { get => nameof(Stundenkontoanpassungen); }
    public static String SummeArbeitstageAbweichungen { get => nameof(SummeArbeitstageAbweichungen); }
    /// <summary>
    /// Returns "Mitarbeiterabwesenheiten", identical to the sibling class name, because nameof
    /// yields only the identifier.
    /// </summary>
    public static String Mitarbeiterabwesenheiten { get => nameof(Mitarbeiterabwesenheiten); }
    public static String UrlaubskontoInTagen { get => nameof(UrlaubskontoInTagen); }
    public static String Disziplinarvorgesetzter { get => nameof(Disziplinarvorgesetzter); }
    public static String Fachvorgesetzter { get => nameof(Fachvorgesetzter); }
}
