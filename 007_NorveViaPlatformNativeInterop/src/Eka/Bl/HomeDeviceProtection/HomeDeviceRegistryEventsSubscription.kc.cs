// Stand-in for the native side of the HomeDeviceRegistryEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class HomeDeviceRegistryEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2786965830u)]
    public sealed partial class HomeDeviceRegistryEventsSubscription : HomeDeviceRegistryEvents
    {
        unsafe internal HomeDeviceRegistryEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
