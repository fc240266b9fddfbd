// The other half of RaVpnTaskEventsSubscription (its file calls DisposeInternal and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna
{
    public sealed partial class RaVpnTaskEventsSubscription
    {
        /// <summary>
        /// Lets go of the native subscription: its controller belongs to the native product (a host that can't be had
        /// here), so the subscription drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void DisposeInternal()
        {
            m_subscriptionController = null;
        }
    }
}
