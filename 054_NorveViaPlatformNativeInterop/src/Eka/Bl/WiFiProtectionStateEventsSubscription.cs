// Stand-in for the native side: the Wi-Fi protection state event subscription that the interop's factory
// creates for id 1509833061 (Module1.IdToProxyFactory.cs) and 055's LocationServicesInfoProvider takes from the container.
// Attaching a subscription to its source is the native product's (a host that can't be had), so the
// subscription is only built here, like the Ksde subscriptions in Eka/Ksde/KsdeEventsSubscriptions.ConnectionAndProtection.cs.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1509833061u)]
    public sealed partial class WiFiProtectionStateEventsSubscription : WiFiProtectionStateEvents
    {
        unsafe internal WiFiProtectionStateEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
