/*
 * Sets the product name and runtime settings, including model database settings read from a
 * resource, then builds and runs a host that runs as a Windows service and hosts Worker.
 */
using de.ixvivia.Charis.Objects;
using de.ixvivia.Panda.Service.BenachrichtigungenVersenden.Properties;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace de.ixvivia.Panda.Service.BenachrichtigungenVersenden;

public class Program
{
    public static void Main(string[] args)
    {
        // These static settings are applied before the host is built, so they are already set when
        // Worker is constructed and started.
        Charis.Conf.Product.Name = "de.ixvivia.Panda";
        RuntimeSettings.SmartInit("9e0f55aa-9de2-4e44-aebd-9c366030528e");
        RuntimeSettings.ApplyModelDatabaseSettings(Resources.modelDatabaseFile);

        var host = Host.CreateDefaultBuilder(args)
            .UseWindowsService(options =>
            {
                options.ServiceName = "de.ixvivia.Panda.Service.BenachrichtigungenVersenden";
            })
            .ConfigureServices(
                (hostContext, services) => { services.AddHostedService<Worker>(); })
            .Build();
        host.Run();
    }
}
