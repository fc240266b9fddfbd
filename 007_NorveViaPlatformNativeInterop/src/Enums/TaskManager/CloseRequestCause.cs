namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// RestartService and ByUserIfLastClient get 5 and 6 implicitly, after ByUser (4).
/// </summary>
public enum CloseRequestCause : uint
{
    None = 0,
    StopService = 1,
    KillProcess = 2,
    BlOnly = 3,
    ByUser = 4,
    RestartService,
    ByUserIfLastClient,

}
