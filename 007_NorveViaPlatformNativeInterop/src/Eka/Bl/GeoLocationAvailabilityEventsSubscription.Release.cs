// The other half of GeoLocationAvailabilityEventsSubscription (its file calls ReleaseSubscriptionController and
// declares none): the controller is the native product's (see Controllers/ControllerCreator.cs), so releasing
// it drops the pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public sealed partial class GeoLocationAvailabilityEventsSubscription
    {
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }
}
