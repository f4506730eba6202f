namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// KonfigurationEmploy verwaltet die Konfiguration für der Anwendung PANDA Anwesenheit.
    /// </summary>
    public class KonfigurationEmploy : KonfigurationEmployBase, IKonfigurationEmploy
    {
    }
}
