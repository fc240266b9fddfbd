// Stand-in for the native side of the IpmNewsEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class IpmNewsEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1899400273u)]
    public sealed partial class IpmNewsEventsSubscription : IpmNewsEvents
    {
        unsafe internal IpmNewsEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
