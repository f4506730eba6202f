using de.ixvivia.Charis.Objects;
using de.ixvivia.Panda.AdminClient;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace de.ixvivia.Panda.Tests;

/// <summary>Each test runs on a fresh database made from the shipped schema.</summary>
public abstract class ModelTest : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("panda").FullName;

    protected ModelTest()
    {
        RuntimeSettings.ApplyModelDatabaseSettings(Path.Combine(folder, "Panda.db"));
        RuntimeSettings.UserName = "max";
    }

    /// <summary>The admin client's form of the object.</summary>
    internal static Administration Form(Object obj) => new(obj);

    public void Dispose()
    {
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(folder, true);
    }
}
