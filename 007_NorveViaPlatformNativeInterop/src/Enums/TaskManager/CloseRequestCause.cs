namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// RestartService and ByUserIfLastClient continue implicitly as 5 and 6.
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
    /// <summary>
    /// The cause the UI gives when it closes its tasks to restart the product.
    /// </summary>
    CloseRequestCause_Reboot = RestartService,

}
