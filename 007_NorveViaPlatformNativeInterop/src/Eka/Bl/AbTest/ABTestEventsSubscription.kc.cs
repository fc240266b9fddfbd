// Stand-in for the native side of the ABTestEventsSubscription: the interop's factory hands each new one its native
// source and service locator (id 3546039926, as the factory's switch gives it), and the native product (a host that can't
// be had) would attach it there. Here the sink is only built; its events are raised through the events interface that its
// base class ABTestEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3546039926u)]
    public sealed partial class ABTestEventsSubscription : ABTestEvents
    {
        unsafe internal ABTestEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
