// Stand-in for the native side of the BalloonQueueEventsSubscription: the interop's factory hands each new one its native
// source and service locator (id 3277007361, as the factory's switch gives it), and the native product (a host that can't
// be had) would attach it there. Here the sink is only built; its events are raised through the events interface that its
// base class BalloonQueueEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3277007361u)]
    public sealed partial class BalloonQueueEventsSubscription : BalloonQueueEvents
    {
        unsafe internal BalloonQueueEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
