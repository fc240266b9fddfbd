// Stand-in for the native side of the HomeNetworkManagerEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class HomeNetworkManagerEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3936083269u)]
    public sealed partial class HomeNetworkManagerEventsSubscription : HomeNetworkManagerEvents
    {
        unsafe internal HomeNetworkManagerEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
