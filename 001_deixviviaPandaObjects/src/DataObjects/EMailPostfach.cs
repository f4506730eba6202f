/*
 * Holds one CSV row of a mail account setup: server, ports, credentials, encryption flags for the
 * main connection and for SMTP, an active flag and a stored highest ID. Properties without a Name
 * attribute, such as Servername, are matched by CsvHelper against a header equal to the property
 * name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class EMailPostfach
{
    [Name("ID")]
    public int? Id { get; set; }

    [Name("LOID")]
    public Guid? Loid { get; set; }

    [Name("created on")]
    public DateTime? CreatedOn { get; set; }

    [Name("updated on")]
    public DateTime? UpdatedOn { get; set; }

    [Name("sort key")]
    public int? SortKey { get; set; }

    public string? Anzeige { get; set; }

    public string? Bezeichnung { get; set; }

    public string? Servername { get; set; }

    /// <summary>
    /// Portnummer and SmtpPortnummer are read from separate columns and do not depend on each
    /// other.
    /// </summary>
    public int? Portnummer { get; set; }

    public string? Benutzername { get; set; }

    public string? Passwort { get; set; }

    [Name("SSL-Verschlüsselung")]
    public bool? SslVerschlüsselung { get; set; }

    [Name("TLS-Verschlüsselung")]
    public bool? TLSVerschlüsselung { get; set; }

    [Name("SMTP-Portnummer")]
    public int? SmtpPortnummer { get; set; }

    [Name("SMTP-SSL-Verschlüsselung")]
    public bool? SmtpSslVerschlüsselung { get; set; }

    [Name("SMTP-TLS-Verschlüsselung")]
    public bool? SMTPTLSVerschlüsselung { get; set; }

    [Name("Höchste bereits abgefragte ID")]
    public int? HöchsteBereitsAbgefragteId { get; set; }

    public bool? Aktiv { get; set; }
}
