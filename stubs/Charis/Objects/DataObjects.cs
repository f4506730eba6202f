// Stand-in for the Charis framework: the transfer shapes of its own entities; the model's data
// objects derive from them and declare their properties.
namespace de.ixvivia.Charis.Objects.DataObjects;

public class User;

public class Privilege;

public class DataMigrationTask;

public class DataMigrationTaskExecution;
