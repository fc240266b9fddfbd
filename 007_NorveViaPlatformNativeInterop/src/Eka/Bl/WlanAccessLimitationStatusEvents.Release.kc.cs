// The other halves of WlanAccessLimitationStatusEvents and its subscription (their files call internalDispose
// and ReleaseSubscriptionController and declare neither): the cleanup functor and the controller are the native
// product's (see Controllers/ControllerCreator.cs), so releasing them drops the pointers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class WlanAccessLimitationStatusEvents
    {
        private unsafe void internalDispose()
        {
            m_cleanupFunction = null;
        }
    }

    public sealed partial class WlanAccessLimitationStatusEventsSubscription
    {
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }
}
