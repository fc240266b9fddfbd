// Stand-in for the native side of the TracerEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class TracerEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Tracer
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1230264231u)]
    public sealed partial class TracerEventsSubscription : TracerEvents
    {
        unsafe internal TracerEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
