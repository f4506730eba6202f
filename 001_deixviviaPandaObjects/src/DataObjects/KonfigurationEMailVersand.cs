/*
 * Holds one CSV row of mail-sending settings: a Guid pointing at the mailbox used for sending, CSS
 * for e-mails that have no formatting, and an address text under a header that speaks of
 * redirecting all sent mail.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class KonfigurationEMailVersand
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
    [Name("E-Mail-Postfach für Versand")]
    public Guid? EMailPostfachFürVersand { get; set; }

    [Name("CSS für unformatierte E-Mails")]
    public string? CSSFürUnformatierteEMails { get; set; }

    [Name("Alle E-Mail-Versendungen umleiten nach")]
    public string? AlleEMailVersendungenUmleitenNach { get; set; }
}
