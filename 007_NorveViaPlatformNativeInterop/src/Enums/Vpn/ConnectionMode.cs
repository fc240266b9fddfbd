namespace NorveVia.Platform.NativeInterop.Enums.Vpn;

/// <summary>
/// Silent is 0, the default; None is last (3).
/// </summary>
public enum ConnectionMode : uint
{
    Silent,
    Notify,
    AskUser,
    None
}
