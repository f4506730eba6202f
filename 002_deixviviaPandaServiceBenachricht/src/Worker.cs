/*
 * Worker derives from WorkerBase and supplies it a 30-second initial wait, a 15-second wait and a
 * Run step that calls Benachrichtigung.AlleVersenden.
 */
using System;
using de.ixvivia.Charis.ServiceBase;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Service.BenachrichtigungenVersenden;
public sealed class Worker : WorkerBase
{
    private const int waitTimeInSeconds = 15;

    private const int initialWaitTimeInSeconds = 30;

    protected override int GetWaitTimeInSeconds()
    {
        return waitTimeInSeconds;
    }

    protected override int GetInitialWaitTimeInSeconds()
    {
        return initialWaitTimeInSeconds;
    }

    protected override void Run()
    {
        // Every exception is caught and logged, so none propagates out of Run to WorkerBase.
        try
        {
            Benachrichtigung.AlleVersenden();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Fehler beim Versenden");
        }
    }
}
