// Stand-in for the native side: the wireless network info event subscription that the interop's factory
// creates for id 2030095181 (Module1.IdToProxyFactory.cs) and 055's NetworkInfoProvider takes. Attaching a subscription to
// its source is the native product's (a host that can't be had), so the subscription is only built here,
// like WiFiProtectionStateEventsSubscription.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Wireless
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2030095181u)]
    public sealed partial class WirelessNetworkInfoEventsSubscription : WirelessNetworkInfoEvents
    {
        unsafe internal WirelessNetworkInfoEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
