// Stand-in for the Charis framework: what the host program (the admin client) hands to an
// object's actions.
using System.ComponentModel;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Charis.Interfaces;

public delegate void VoidBackgroundWorkerMethod(BackgroundWorker worker);

public delegate void VoidBackgroundWorkerMethodWithParameter(BackgroundWorker worker, object parameter);

public interface IAwaiter
{
    /// <summary>Runs the work in the background and waits for it.</summary>
    void Await(VoidBackgroundWorkerMethod method);
}

/// <summary>The form of one object in the host program.</summary>
public interface IObjectAdministration : IAwaiter
{
    void Await(VoidBackgroundWorkerMethodWithParameter method, object parameter);
    Object? AddRow(string attributeName, bool putRowIntoEditMode = false);
    Object? SelectedRow(string attributeName);
    void ActivateSelectedRow(string attributeName);
    void DeleteSelectedRow(string attributeName);
    void MoveUpSelectedRow(string attributeName);
    void MoveDownSelectedRow(string attributeName);
    object? GetObjectList(string attributeName);
    void ShowObject(Object obj, string formViewName, object? objectList = null, object? x = null);
    void Close();
}

public interface IMigrationTask
{
    void Run();
}
