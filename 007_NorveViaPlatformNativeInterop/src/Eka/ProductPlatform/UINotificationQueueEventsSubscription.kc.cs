// Stand-in for the native side of the UINotificationQueueEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class UINotificationQueueEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3961570748u)]
    public sealed partial class UINotificationQueueEventsSubscription : UINotificationQueueEvents
    {
        unsafe internal UINotificationQueueEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
