namespace NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;

/// <summary>
/// Never = 0, WhenProtectionRequires = 1, Always = 2, ModeTrustedSitesOnly = 3.
/// </summary>
public enum SslDecodeMode : uint
{
    Never = 0,
    WhenProtectionRequires,
    Always,
    ModeTrustedSitesOnly,
}
