// Stand-in for the native side of the ProductNameEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class ProductNameEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 449900839u)]
    public sealed partial class ProductNameEventsSubscription : ProductNameEvents
    {
        unsafe internal ProductNameEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
