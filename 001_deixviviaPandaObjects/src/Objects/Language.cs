namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Language verwaltet die verfügbaren Sprachen für die Anwendung.
    /// </summary>
    public class Language : LanguageBase, ILanguage
    {
    }
}
