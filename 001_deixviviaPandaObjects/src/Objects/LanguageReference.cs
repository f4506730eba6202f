namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// LanguageReference verwaltet die referenzierte Sprachpakete.
    /// </summary>
    public class LanguageReference : LanguageReferenceBase, ILanguageReference
    {
    }
}
