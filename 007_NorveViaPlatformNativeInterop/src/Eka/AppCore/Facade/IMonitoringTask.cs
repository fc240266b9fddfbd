using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    /// <summary>
    /// The native monitoring task component that MonitoringTaskProxy stands for (id from the proxy factory,
    /// evvivo.platform.nativeinterop.cs). Its proxy implements no calls, so it declares none.
    /// </summary>
    [Interface(Id = 2878820584u)]
    public interface IMonitoringTask : IUnknownInterface, System.IDisposable
    {
    }
}
