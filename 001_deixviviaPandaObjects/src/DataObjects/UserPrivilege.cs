/*
 * Maps one link row through CsvHelper that joins a user Guid, under the header Benutzer, to a
 * privilege Guid, under Berechtigung. These sit next to the shared identity, timestamp and
 * sort-key columns.
 */
using System;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class UserPrivilege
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
    
    [Name("Benutzer")]
    public Guid? User { get; set; }
    
    [Name("Berechtigung")]
    public Guid? Privilege { get; set; }
}
