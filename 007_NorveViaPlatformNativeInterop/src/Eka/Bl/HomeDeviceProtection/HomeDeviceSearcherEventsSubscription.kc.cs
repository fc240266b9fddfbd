// Stand-in for the native side of the HomeDeviceSearcherEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class HomeDeviceSearcherEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4169036332u)]
    public sealed partial class HomeDeviceSearcherEventsSubscription : HomeDeviceSearcherEvents
    {
        unsafe internal HomeDeviceSearcherEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
