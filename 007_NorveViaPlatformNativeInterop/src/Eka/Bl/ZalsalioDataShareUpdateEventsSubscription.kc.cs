// Stand-in for the native side of the ZalsalioDataShareUpdateEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class ZalsalioDataShareUpdateEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3289580525u)]
    public sealed partial class ZalsalioDataShareUpdateEventsSubscription : ZalsalioDataShareUpdateEvents
    {
        unsafe internal ZalsalioDataShareUpdateEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
