// Stand-in for the Charis framework: the base of a worker service, a hosted service that runs
// its work at an interval.
using Microsoft.Extensions.Hosting;

namespace de.ixvivia.Charis.ServiceBase;

public abstract class WorkerBase : BackgroundService
{
    protected abstract int GetWaitTimeInSeconds();

    protected abstract int GetInitialWaitTimeInSeconds();

    protected abstract void Run();

    /// <summary>Waits the initial time, then runs every wait time until the host stops.</summary>
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        try
        {
            await Task.Delay(TimeSpan.FromSeconds(GetInitialWaitTimeInSeconds()), stoppingToken);
            while (!stoppingToken.IsCancellationRequested)
            {
                Run();
                await Task.Delay(TimeSpan.FromSeconds(GetWaitTimeInSeconds()), stoppingToken);
            }
        }
        catch (OperationCanceledException)
        {
        }
    }
}
