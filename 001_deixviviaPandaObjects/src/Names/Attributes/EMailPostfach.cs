/*
 * Exposes attribute names as strings. Each property returns its own identifier via nameof, so a
 * value contains non-ASCII letters wherever its identifier does.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class EMailPostfach
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Bezeichnung { get => nameof(Bezeichnung); }
    public static String Servername { get => nameof(Servername); }
    public static String Portnummer { get => nameof(Portnummer); }
    public static String Benutzername { get => nameof(Benutzername); }
    public static String Passwort { get => nameof(Passwort); }
    /// <summary>
    /// The returned text contains "ü", so any consumer comparing these names must match the exact
    /// characters, not an ASCII transliteration.
    /// </summary>
    public static String SslVerschlüsselung { get => nameof(SslVerschlüsselung); }
    public static String TLSVerschlüsselung { get => nameof(TLSVerschlüsselung); }
    public static String SmtpPortnummer { get => nameof(SmtpPortnummer); }
    public static String SmtpSslVerschlüsselung { get => nameof(SmtpSslVerschlüsselung); }
    /// <summary>
    /// The casing differs from SmtpSslVerschlüsselung above, and a case-sensitive lookup sees
    /// "SMTPTLSVerschlüsselung" exactly as written here.
    /// </summary>
    public static String SMTPTLSVerschlüsselung { get => nameof(SMTPTLSVerschlüsselung); }
    public static String HöchsteBereitsAbgefragteId { get => nameof(HöchsteBereitsAbgefragteId); }
    public static String Aktiv { get => nameof(Aktiv); }
}
