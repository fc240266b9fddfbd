/*
 * Starts monitoring at startup: it resolves the notification dispatcher only so the container
 * constructs it, then starts the memory monitor.
 */
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Bootstrapping
{
    public sealed class StartMonitoringServicesStep : StartMonitoringServicesStepBase
    {
        protected override void Run()
        {
            Container.Resolve<INotificationDispatcher>();
            Container.Resolve<MemoryMonitoryController>().Start();
        }
    }
}
