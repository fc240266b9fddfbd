// The other half of DriveHealthMonitorEvents (its file calls ReleaseNativeResources and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    public partial class DriveHealthMonitorEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }
}
