// The other half of the Ucp facade event subscriptions (their files call ReleaseSubscriptionController and
// declare none): the controller is the native product's (see Controllers/ControllerCreator.cs), so releasing
// it drops the pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    public sealed partial class UcpConnectionStatusEventSubscription
    {
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }

    public sealed partial class UcpAccountStatusEventSubscription
    {
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }

    public sealed partial class UcpOwnerIdChangedEventSubscription
    {
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }
}
