// The other half of RegistrationEventsSubscription (its file calls DisposeInternal and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
    public sealed partial class RegistrationEventsSubscription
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
