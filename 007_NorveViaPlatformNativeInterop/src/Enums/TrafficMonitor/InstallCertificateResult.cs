namespace NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;

/// <summary>
/// Ok is zero; Skip, Failed and NotFound take 1 to 3.
/// </summary>
public enum InstallCertificateResult : uint
{
    Ok = 0,
    Skip = 1,
    Failed = 2,
    NotFound = 3,
}
