namespace NorveVia.Platform.NativeInterop.Enums.Ucp;

/// <summary>
/// Unspecified is 0, the default; other modes take 1 to 3.
/// </summary>
public enum ConnectionType
{
    Unspecified = 0,
    Disabled = 1,
    ConnectWithoutActivation = 2,
    ConnectAlways = 3
}
