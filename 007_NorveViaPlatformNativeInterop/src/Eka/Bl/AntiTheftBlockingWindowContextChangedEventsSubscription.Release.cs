// The other half of AntiTheftBlockingWindowContextChangedEventsSubscription (its file calls __ReleaseResources, which
// its base keeps private): the controller is the native product's (Module1.vts, a native entry point), so releasing
// it drops the pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public sealed partial class AntiTheftBlockingWindowContextChangedEventsSubscription
    {
        private unsafe void __ReleaseResources()
        {
            m_subscriptionController = null;
        }
    }
}
