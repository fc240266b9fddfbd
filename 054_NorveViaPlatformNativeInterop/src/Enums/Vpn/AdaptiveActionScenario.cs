/*
 * Lists adaptive action scenarios 0 to 5. Manual is 0 and so the default, with the startup
 * connection scenario at 1.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

namespace NorveVia.Platform.NativeInterop.Enums.Vpn
{
    public enum AdaptiveActionScenario : UInt32
    {
        Manual = 0,
        InitiateVpnConnectionAtStartup = 1,
        WiFiScenario = 2,
        BankScenario = 3,
        SocilaNetworkScenario = 4,
        BookingScenario = 5,
    }
}
