// Stand-in for the native side of the TraceControlEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class TraceControlEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1836965540u)]
    public sealed partial class TraceControlEventsSubscription : TraceControlEvents
    {
        unsafe internal TraceControlEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
