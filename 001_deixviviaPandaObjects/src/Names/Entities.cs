/*
 * Supplies a second catalog of text keys as static read-only properties, each returning a literal
 * identical to its own name. The members and their values repeat those of DatabaseTables one for
 * one, so Entities.Kunde and DatabaseTables.Kunde both yield "Kunde", and the two classes stay
 * equal only while every edit is made in both. The entity keys stand outside any region, followed
 * by the process keys in the Prozesse region.
 */
namespace de.ixvivia.Panda.Objects.Names
{
    /// <summary>
    /// The class holds no fields, so reading a member has no side effect, needs no earlier call and
    /// cannot fail.
    /// </summary>
    public static class Entities
    {

        /// <summary>
        /// Each value equals its own member name and no two members share a name, so no two keys in
        /// this class compare equal.
        /// </summary>
        public static string Abteilung
        {
            get {return "Abteilung"; }
        }

        /// <summary>
        /// Abwesenheit is a prefix of Abwesenheitsart, Abwesenheitsartstyp,
        /// Abwesenheitshistorieneintrag and Abwesenheitsstatus, so keys must be matched by
        /// whole-string equality; a StartsWith check for "Abwesenheit" would accept all five.
        /// </summary>
        public static string Abwesenheit
        {
            get {return "Abwesenheit"; }
        }

        public static string Abwesenheitsart
        {
            get {return "Abwesenheitsart"; }
        }

        public static string Abwesenheitsartstyp
        {
            get {return "Abwesenheitsartstyp"; }
        }

        public static string Abwesenheitshistorieneintrag
        {
            get {return "Abwesenheitshistorieneintrag"; }
        }

        public static string Abwesenheitsstatus
        {
            get {return "Abwesenheitsstatus"; }
        }

        /// <summary>
        /// The ä makes the byte length differ from the character count: "Aktivität" has 9
        /// characters but takes 10 bytes in UTF-8 when the ä is precomposed, which matters wherever
        /// the key is stored under a byte limit.
        /// </summary>
        public static string Aktivität
        {
            get {return "Aktivität"; }
        }

        public static string AktivitätTätigkeit
        {
            get {return "AktivitätTätigkeit"; }
        }

        public static string Aktivitätskategorie
        {
            get {return "Aktivitätskategorie"; }
        }

        public static string AktivitätskategorieTätigkeit
        {
            get {return "AktivitätskategorieTätigkeit"; }
        }

        public static string Arbeitstag
        {
            get {return "Arbeitstag"; }
        }

        public static string Arbeitszeitmodell
        {
            get {return "Arbeitszeitmodell"; }
        }

        /// <summary>
        /// User, UserPrivilege and Privilege are English among mostly German keys; their texts are
        /// compared as written, so translating a value would change the key itself, not just a
        /// label.
        /// </summary>
        public static string User
        {
            get { return "User"; }
        }

        public static string UserPrivilege
        {
            get { return "UserPrivilege"; }
        }

        public static string BenutzerspezifischeKonfiguration
        {
            get {return "BenutzerspezifischeKonfiguration"; }
        }

        public static string Privilege
        {
            get {return "Privilege"; }
        }

        /// <summary>
        /// ClockodoKunde differs from Kunde only by its prefix, but the two are unrelated strings,
        /// so code that needs both must request each one separately.
        /// </summary>
        public static string ClockodoKunde
        {
            get {return "ClockodoKunde"; }
        }

        public static string ClockodoLeistung
        {
            get {return "ClockodoLeistung"; }
        }

        public static string ClockodoMitarbeiter
        {
            get {return "ClockodoMitarbeiter"; }
        }

        public static string ClockodoProjekt
        {
            get {return "ClockodoProjekt"; }
        }

        public static string DataMigrationTask
        {
            get { return "DataMigrationTask"; }
        }

        public static string DataMigrationTaskExecution
        {
            get { return "DataMigrationTaskExecution"; }
        }

        public static string EMailPostfach
        {
            get {return "EMailPostfach"; }
        }

        public static string Feiertag
        {
            get {return "Feiertag"; }
        }

        public static string Jahresmitarbeiterabwesenheiten
        {
            get {return "Jahresmitarbeiterabwesenheiten"; }
        }

        public static string Kalenderjahr
        {
            get {return "Kalenderjahr"; }
        }

        /// <summary>
        /// KonfigurationEmploy, KonfigurationTrack and KonfigurationEMailVersand each have their
        /// own capitalization, such as EMail with two capitals, and ordinal matching requires the
        /// exact casing shown.
        /// </summary>
        public static string KonfigurationEmploy
        {
            get {return "KonfigurationEmploy"; }
        }

        public static string LanguageConfiguration
        {
            get { return "LanguageConfiguration"; }
        }

        public static string KonfigurationTrack
        {
            get {return "KonfigurationTrack"; }
        }

        public static string Kunde
        {
            get {return "Kunde"; }
        }

        public static string Leistungsnachweis
        {
            get {return "Leistungsnachweis"; }
        }

        /// <summary>
        /// The five Meine keys are separate from their unprefixed counterparts, and their nouns are
        /// mostly plural where the base keys are singular, as in MeineArbeitstage versus
        /// Arbeitstag, so neither can be produced from the other by adding or removing a prefix.
        /// </summary>
        public static string MeineAbwesenheiten
        {
            get {return "MeineAbwesenheiten"; }
        }

        public static string MeineAbwesenheitsaufgaben
        {
            get {return "MeineAbwesenheitsaufgaben"; }
        }

        public static string MeineArbeitstage
        {
            get {return "MeineArbeitstage"; }
        }

        public static string MeineAufgaben
        {
            get {return "MeineAufgaben"; }
        }

        public static string MeineZeiterfassungseinträge
        {
            get {return "MeineZeiterfassungseinträge"; }
        }

        public static string Mitarbeiter
        {
            get {return "Mitarbeiter"; }
        }

        public static string Mitarbeiterabwesenheiten
        {
            get {return "Mitarbeiterabwesenheiten"; }
        }

        public static string Mitarbeiterstunde
        {
            get {return "Mitarbeiterstunde"; }
        }

        public static string Mitarbeiterverweis
        {
            get {return "Mitarbeiterverweis"; }
        }

        public static string Organisation
        {
            get {return "Organisation"; }
        }

        public static string ParameterFürAbwesenheitWiederholen
        {
            get { return "ParameterFürAbwesenheitWiederholen"; }
        }

        /// <summary>
        /// The lower-case sv in CsvImport is part of the key, so "ParameterFürCSVImport" would not
        /// match under ordinal comparison.
        /// </summary>
        public static string ParameterFürCsvImport
        {
            get {return "ParameterFürCsvImport"; }
        }

        public static string ParameterFürStopUndStart
        {
            get {return "ParameterFürStopUndStart"; }
        }

        public static string ColumnConfiguration
        {
            get { return "ColumnConfiguration"; }
        }

        public static string Language
        {
            get { return "Language"; }
        }

        public static string LanguageReference
        {
            get { return "LanguageReference"; }
        }

        public static string Stoppuhr
        {
            get {return "Stoppuhr"; }
        }

        public static string Stundenkontoanpassung
        {
            get {return "Stundenkontoanpassung"; }
        }

        public static string Tätigkeit
        {
            get {return "Tätigkeit"; }
        }

        public static string Tätigkeitsstunde
        {
            get {return "Tätigkeitsstunde"; }
        }

        public static string Urlaubsanspruchsanpassung
        {
            get {return "Urlaubsanspruchsanpassung"; }
        }

        public static string Wochentag
        {
            get {return "Wochentag"; }
        }

        public static string Wochentagssollarbeitsstunde
        {
            get {return "Wochentagssollarbeitsstunde"; }
        }

        public static string Zeitabschnitt
        {
            get {return "Zeitabschnitt"; }
        }

        public static string Zeiterfassungseintrag
        {
            get {return "Zeiterfassungseintrag"; }
        }

        public static string KonfigurationEMailVersand
        {
            get {return "KonfigurationEMailVersand"; }
        }

        public static string Benachrichtigung
        {
            get {return "Benachrichtigung"; }
        }

        #region Prozesse

        /// <summary>
        /// Process keys are written out by hand as VerwaltungVon plus a noun, not computed, so
        /// renaming an entity key such as Abteilung leaves VerwaltungVonAbteilungen unchanged.
        /// </summary>
        public static string VerwaltungVonBenachrichtigungen
        {
            get { return "VerwaltungVonBenachrichtigungen"; }
        }

        public static string VerwaltungVonAbteilungen
        {
            get { return "VerwaltungVonAbteilungen"; }
        }

        public static string VerwaltungVonAbwesenheiten
        {
            get { return "VerwaltungVonAbwesenheiten"; }
        }

        public static string VerwaltungVonAbwesenheitsarten
        {
            get { return "VerwaltungVonAbwesenheitsarten"; }
        }

        public static string VerwaltungVonAbwesenheitsartstypen
        {
            get { return "VerwaltungVonAbwesenheitsartstypen"; }
        }

        public static string VerwaltungVonAbwesenheitsstatus
        {
            get { return "VerwaltungVonAbwesenheitsstatus"; }
        }

        public static string VerwaltungVonAktivitäten
        {
            get { return "VerwaltungVonAktivitäten"; }
        }

        public static string VerwaltungVonAktivitätskategorien
        {
            get { return "VerwaltungVonAktivitätskategorien"; }
        }

        public static string VerwaltungVonArbeitstage
        {
            get { return "VerwaltungVonArbeitstage"; }
        }

        /// <summary>
        /// This uses the German Benutzer while the entity key is the English User, and no value in
        /// the class links the two spellings.
        /// </summary>
        public static string VerwaltungVonBenutzerCore
        {
            get { return "VerwaltungVonBenutzerCore"; }
        }

        public static string VerwaltungVonBerechtigungenCore
        {
            get { return "VerwaltungVonBerechtigungenCore"; }
        }

        public static string VerwaltungVonClockodoKunden
        {
            get { return "VerwaltungVonClockodoKunden"; }
        }

        public static string VerwaltungVonClockodoLeistungen
        {
            get { return "VerwaltungVonClockodoLeistungen"; }
        }

        public static string VerwaltungVonClockodoMitarbeiter
        {
            get { return "VerwaltungVonClockodoMitarbeiter"; }
        }

        public static string VerwaltungVonClockodoProjekte
        {
            get { return "VerwaltungVonClockodoProjekte"; }
        }

        public static string VerwaltungVonDatenmigrationsaufgaben
        {
            get { return "VerwaltungVonDatenmigrationsaufgaben"; }
        }

        /// <summary>
        /// This value is German while the entity keys DataMigrationTask and
        /// DataMigrationTaskExecution are English, and no text in the class maps one spelling to
        /// the other.
        /// </summary>
        public static string VerwaltungVonDatenmigrationsaufgabenausführungen
        {
            get { return "VerwaltungVonDatenmigrationsaufgabenausführungen"; }
        }

        public static string VerwaltungVonEMailPostfächer
        {
            get { return "VerwaltungVonEMailPostfächer"; }
        }

        public static string VerwaltungVonFeiertage
        {
            get { return "VerwaltungVonFeiertage"; }
        }

        public static string VerwaltungVonJahresmitarbeiterabwesenheiten
        {
            get { return "VerwaltungVonJahresmitarbeiterabwesenheiten"; }
        }

        public static string VerwaltungVonLeistungsnachweise
        {
            get { return "VerwaltungVonLeistungsnachweise"; }
        }

        public static string VerwaltungVonMitarbeiter
        {
            get { return "VerwaltungVonMitarbeiter"; }
        }

        public static string VerwaltungVonOrganisationen
        {
            get { return "VerwaltungVonOrganisationen"; }
        }

        public static string VerwaltungVonSpaltenkonfigurationen
        {
            get { return "VerwaltungVonSpaltenkonfigurationen"; }
        }

        public static string VerwaltungVonSprachenCore
        {
            get { return "VerwaltungVonSprachenCore"; }
        }

        public static string VerwaltungVonStoppuhren
        {
            get { return "VerwaltungVonStoppuhren"; }
        }

        public static string VerwaltungVonTätigkeiten
        {
            get { return "VerwaltungVonTätigkeiten"; }
        }

        public static string VerwaltungVonZeiterfassungseinträge
        {
            // Last key of the class; keeping the two catalogs identical means a key added here is
            // also added to DatabaseTables with the same text.
            get { return "VerwaltungVonZeiterfassungseinträge"; }
        }

        #endregion Prozesse


    }
}
