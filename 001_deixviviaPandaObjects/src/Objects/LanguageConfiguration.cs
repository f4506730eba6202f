namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// LanguageConfiguration verwaltet die Optionen eines Sprachpakets.
    /// </summary>
    public class LanguageConfiguration : LanguageConfigurationBase, ILanguageConfiguration
    {
    }
}
