namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    /// <summary>
    /// The kind of network connection an anti-bridging rule or report names, passed through as its
    /// native value (a uint, which AntiBridgingRule.ConnectionType reads as this type). No caller names a value: the
    /// reports localize it by its number and the settings list keys its rows by it.
    /// </summary>
    public enum NetworkConnectionType : uint
    {
    }
}
