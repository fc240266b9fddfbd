// The other half of the partner-license event sink and its subscription (their files call Cleanup and
// ReleaseSubscriptionController and declare neither), as UcpConnectionStatusEvent.cs and
// UcpEventSubscriptions.Release.cs have them: the cleanup functor and the controller belong to the native
// product (a host that can't be had here), so releasing them drops the pointers.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    public partial class RegisterPartnerLicenseEvent2
    {
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public sealed partial class RegisterPartnerLicenseEvent2Subscription
    {
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }
}
