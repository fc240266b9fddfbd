// The other half of ReservedPortalActivationEvents (Activation.cs calls ReleaseSubscription and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    public partial class ReservedPortalActivationEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseSubscription()
        {
            m_cleanupFunction = null;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    // The other half of the subscription (ReservedPortalActivationEventsSubscription.cs calls ReleaseSubscriptionController
    // and declares none): written as UcpScenarioRejectedEventsSubscription's is.
    public sealed partial class ReservedPortalActivationEventsSubscription
    {
        /// <summary>
        /// The controller is the native product's, so releasing it drops the pointer.
        /// </summary>
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }
}
