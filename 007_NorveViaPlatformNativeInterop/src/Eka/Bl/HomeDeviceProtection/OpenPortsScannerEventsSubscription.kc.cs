// Stand-in for the native side of the OpenPortsScannerEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class OpenPortsScannerEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4224922431u)]
    public sealed partial class OpenPortsScannerEventsSubscription : OpenPortsScannerEvents
    {
        unsafe internal OpenPortsScannerEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
