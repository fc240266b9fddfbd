// Stand-in for the native side of the SVM and VIIS connection status subscriptions: the interop's factory hands
// each new one its native source and service locator (the ids are the factory's), and the native product (a host
// that can't be had) would attach it there. Here the sinks are only built; their events are raised through the
// events interfaces that their base classes implement.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 717981797u)]
    public sealed partial class SvmConnectionStatusEventsSubscription : SvmConnectionStatusEvents
    {
        unsafe internal SvmConnectionStatusEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1901279387u)]
    public sealed partial class ViisConnectionStatusEventsSubscription : ViisConnectionStatusEvents
    {
        unsafe internal ViisConnectionStatusEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
