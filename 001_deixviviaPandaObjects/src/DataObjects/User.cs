/*
 * Extends the User type from Charis.Objects.DataObjects with CsvHelper-mapped columns whose
 * English property names bind to German headers, for example FirstName to Vorname and Privileges
 * to Berechtigungen. Password, PasswordHash and PasswordSalt are three separate string columns,
 * and this class does not derive one from another.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class User : Charis.Objects.DataObjects.User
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
    
    [Name("Vorname")]
    public string? FirstName { get; set; }
    
    [Name("Nachname")]
    public string? LastName { get; set; }
    
    [Name("Vollständiger Name")]
    public string? Fullname { get; set; }
    
    [Name("Benutzername")]
    public string? UserName { get; set; }
    
    [Name("Bemerkung")]
    public string? Comment { get; set; }
    
    [Name("Passwort")]
    public string? Password { get; set; }
    
    [Name("Passwort-Hash")]
    public string? PasswordHash { get; set; }
    
    [Name("Passwort-Salt")]
    public string? PasswordSalt { get; set; }

    /// <summary>
    /// Privileges holds Guid references to privilege records rather than Privilege objects;
    /// Language is likewise a single Guid.
    /// </summary>
    [Name("Berechtigungen")]
    public IList<Guid>? Privileges { get; set; }
    
    [Name("Versteckt")]
    public bool? Hidden { get; set; }
    
    [Name("Sprache")]
    public Guid? Language { get; set; }
}
