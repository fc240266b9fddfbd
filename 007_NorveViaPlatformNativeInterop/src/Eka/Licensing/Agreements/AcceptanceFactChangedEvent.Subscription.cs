// The other halves of AcceptanceFactChangedEvent (its file calls EkaDispose and declares none) and the
// AcceptanceFactChangedEventSubscription that the interop's type table creates for id 4110545457 and Kart
// registers as an eka service, written in the way of the Ucp facade event subscriptions. The subscription
// controller belongs to the native product (a host that can't be had here), so the sink receives no native
// callbacks and releasing it drops its cleanup pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    public partial class AcceptanceFactChangedEvent
    {
        private unsafe void EkaDispose()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4110545457u)]
    public sealed class AcceptanceFactChangedEventSubscription : AcceptanceFactChangedEvent
    {
        unsafe internal AcceptanceFactChangedEventSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
