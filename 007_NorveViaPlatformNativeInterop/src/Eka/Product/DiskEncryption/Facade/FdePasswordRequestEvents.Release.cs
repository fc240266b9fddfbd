// The other half of FdePasswordRequestEvents (its file calls FinalizeInstance and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade
{
    public partial class FdePasswordRequestEvents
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
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade
{
    // The other half of the subscription (its file calls DisposeInternal and declares none): the native subscription
    // controller belongs to the native product, so the sink drops its pointer to it.
    public sealed partial class FdePasswordRequestEventsSubscription
    {
        private unsafe void DisposeInternal()
        {
            m_subscriptionController = null;
        }
    }
}
