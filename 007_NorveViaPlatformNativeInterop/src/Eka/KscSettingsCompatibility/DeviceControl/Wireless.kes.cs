namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    /// <summary>
    /// The authentication mode of a trusted wireless network (uint, as TrustedWirelessNetwork
    /// stores it). Members are the ones the callers name, in the order the settings page tests
    /// them; the native values are unknown, so they are numbered in that order.
    /// </summary>
    public enum WirelessAuthenticationMode : uint
    {
        Any,
        Open,
        Shared,
        WPA,
        WPA3,
        WPA3SAE,
        IEEE802_11,
    }

    /// <summary>
    /// The encryption type of a trusted wireless network (uint, as TrustedWirelessNetwork stores
    /// it). Members are the ones the callers name, in the order the settings page offers them; the
    /// native values are unknown.
    /// </summary>
    public enum WirelessEncryptionType : uint
    {
        Any,
        TKIP,
        CCMP,
        WEP,
        None,
        OWE,
    }
}
