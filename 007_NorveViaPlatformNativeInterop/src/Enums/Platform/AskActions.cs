namespace NorveVia.Platform.NativeInterop.Enums.Platform;

/// <summary>
/// Explicit uint codes; SetOdsRuntimeParams is zero, the default value.
/// </summary>
public enum AskActions : uint
{
    NetWatcherGetData = 1u,
    GetOdsRuntimeParams = 3212707584u,
    SetOdsRuntimeParams = 0u
}
