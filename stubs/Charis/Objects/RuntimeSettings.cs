// Stand-in for the Charis framework: the runtime settings of a program that uses the model.
namespace de.ixvivia.Charis.Objects;

public static class RuntimeSettings
{
    public static string? ApplicationGuid { get; private set; }

    /// <summary>The name of the logged-in user (Object.CurrentUser); by default the account's.</summary>
    public static string UserName { get; set; } = Environment.UserName;

    public static void SmartInit(string applicationGuid) => ApplicationGuid = applicationGuid;

    /// <summary>The model database settings name the SQLite database file.</summary>
    public static void ApplyModelDatabaseSettings(string modelDatabaseFile) => Database.File = modelDatabaseFile;
}

/// <summary>Only imported by the model.</summary>
public static class ValueTransferExtension;
