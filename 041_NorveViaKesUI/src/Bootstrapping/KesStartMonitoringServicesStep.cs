/*
 * Starts monitoring services at bootstrap. The notification dispatcher and keyboard authorization
 * handler are resolved and their instances discarded, so only the resolution itself matters. The
 * memory monitor controller is then started.
 */
using NorveVia.Kes.UI.BadUsb.Service;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kes.UI.Bootstrapping
{
    public sealed class KesStartMonitoringServicesStep : StartMonitoringServicesStepBase
    {
        #region Overrides of StartMonitoringServicesStepBase

        protected override void Run()
        {
            Container.Resolve<INotificationDispatcher>();
            Container.Resolve<KeyboardAuthorizationRequestHandler>();
            Container.Resolve<MemoryMonitoryController>().Start();
        }

        #endregion
    }
}
