using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    /// <summary>
    /// This thin wrapper keeps its native object and service locator in BaseProxy.
    /// </summary>
    internal class DriveHealthMonitorProxy : BaseProxy, IDriveHealthMonitor
    {
        internal unsafe DriveHealthMonitorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
