// Stand-in for the native side of the MdrBlobStateEventsSubscription: the interop's factory hands each new one its
// native source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class
// MdrBlobStateEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4067615952u)]
    public sealed partial class MdrBlobStateEventsSubscription : MdrBlobStateEvents
    {
        unsafe internal MdrBlobStateEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
