// The other halves of SvmConnectionStatusEvents and ViisConnectionStatusEvents (their files call cleanupFunctor
// and declare none), in the way of ComponentStatusChangeEvents.Release.cs.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    public partial class SvmConnectionStatusEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void cleanupFunctor()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class ViisConnectionStatusEvents
    {
        /// <summary>
        /// Lets go of the native subscription, as SvmConnectionStatusEvents does.
        /// </summary>
        private unsafe void cleanupFunctor()
        {
            m_cleanupFunction = null;
        }
    }
}
