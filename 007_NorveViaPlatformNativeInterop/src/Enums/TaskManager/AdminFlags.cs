namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// Each value is a single bit, so these can be combined even though the enum has no Flags
/// attribute.
/// </summary>
public enum AdminFlags
{
    None                                = 0,
    Adminable                           = 1,
    Invisible                           = 2,
    Undeletable                         = 4,
    Policy                              = 8,
    GroupTask                           = 16, // aka Precise policy
    OverwriteLocalSettingWithPolicy     = 32,
    // A task the administration tool created on this computer (the next free bit).
    TASK_CREATEDBYKISADMIN              = 64
}
