// The other half of StartupScenarioManagerEvents (its file calls ReleaseUnmanagedData and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class StartupScenarioManagerEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseUnmanagedData()
        {
            m_cleanupFunction = null;
        }
    }
}
