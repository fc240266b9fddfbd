namespace NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;

/// <summary>
/// Zero, the default value, is TerminateConnection.
/// </summary>
public enum SslV2ProcessMode : uint
{
    TerminateConnection = 0,
    SkipDecode = 1,
}
