// Stand-in for the native side of the WhoCallsPromoChangedEventsSubscription: the interop's factory hands each new one its
// native source and service locator (id 3682565559, from the factory switch), and the native product (a host that can't be had)
// would attach it there. Here the sink is only built; its events are raised through the events interface that its base class
// WhoCallsPromoChangedEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3682565559u)]
    public sealed partial class WhoCallsPromoChangedEventsSubscription : WhoCallsPromoChangedEvents
    {
        unsafe internal WhoCallsPromoChangedEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
