// The other half of LargeFilesUpdateEvents (its file calls Cleanup and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    public partial class LargeFilesUpdateEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }
}
