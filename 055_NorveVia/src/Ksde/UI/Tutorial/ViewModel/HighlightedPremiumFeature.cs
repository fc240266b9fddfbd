/*
 * Premium features a tutorial can highlight; None is the zero default value.
 */
namespace NorveVia.Ksde.UI.Tutorial.ViewModel
{
    public enum HighlightedPremiumFeature
    {
        None,
        UnlimitedTraffic,
        Regions,
        KillSwitch,
        MultiDeviceSubscription,
        SplitTunneling,
        DoubleVpn,
        DnsOverHttps
    }
}
