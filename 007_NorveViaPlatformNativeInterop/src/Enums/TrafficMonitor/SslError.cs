namespace NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;

/// <summary>
/// Explicit uint codes that are not in sequence; compare them by exact value only.
/// </summary>
public enum SslError : uint
{
    Unaccess = 3014444171,
    SwitchTo = 541010272,
    Disconnect = 2594996210,
    Break = 3130524157,
    NotSupported = 1570984320,
}
