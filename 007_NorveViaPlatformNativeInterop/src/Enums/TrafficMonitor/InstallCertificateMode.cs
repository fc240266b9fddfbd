namespace NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;

/// <summary>
/// Bit values from 0x2 up; 0x1 is unused, and the enum lacks [Flags].
/// </summary>
public enum InstallCertificateMode : uint
{
    Undefined   = 0x0,
    IEChrome    = 0x2,
    FireFox     = 0x4,
    Opera       = 0x8,
    Thunderbird = 0x10,
}
