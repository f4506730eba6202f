namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// KonfigurationEMailVersand verwaltet die Konfiguration für den E-Mail-Versand durch PANDA 2015.
    /// </summary>
    public partial class KonfigurationEMailVersand : KonfigurationEMailVersandBase, IKonfigurationEMailVersand
    {
    }
}
