/*
 * Defines what triggered an adaptive VPN action, with Undefined as the zero default.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public enum VpnAdaptiveOnActionInitiatorType: System.UInt32
    {
        Undefined = 0,
        User = 1,
        WiFi = 2,
        Browser = 3,
        ProductStartup = 4,
    }
}
