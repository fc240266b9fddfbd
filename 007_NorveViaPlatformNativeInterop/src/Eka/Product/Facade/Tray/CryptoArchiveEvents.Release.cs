// The other halves of CryptoArchiveEvents and its subscription (their files call FinalizeInstance and DisposeInternal and
// declare none): written from their callers.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    public partial class CryptoArchiveEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            m_cleanupFunction = null;
        }
    }

    public sealed partial class CryptoArchiveEventsSubscription
    {
        /// <summary>
        /// Lets go of the native subscription: its controller belongs to the native product, so the subscription drops
        /// its pointer to it.
        /// </summary>
        private unsafe void DisposeInternal()
        {
            m_subscriptionController = null;
        }
    }
}
