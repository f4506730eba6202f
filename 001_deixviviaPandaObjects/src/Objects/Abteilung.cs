namespace de.ixvivia.Panda.Objects.Objects;

/// <inheritdoc cref="AbteilungBase" />
 public class Abteilung : AbteilungBase, IAbteilung
{
    /// <inheritdoc />
    public Abteilung() { }
    }
