// Stand-in for the native side of the UpdateCompletedSuccessfullyEventsSubscription: the interop's factory hands each new one its
// native source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class
// UpdateCompletedSuccessfullyEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2946471683u)]
    public sealed partial class UpdateCompletedSuccessfullyEventsSubscription : UpdateCompletedSuccessfullyEvents
    {
        unsafe internal UpdateCompletedSuccessfullyEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
