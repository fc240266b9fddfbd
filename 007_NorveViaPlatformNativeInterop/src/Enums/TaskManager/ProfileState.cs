namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// State codes combine TaskStateFlags bits with a low code. Running 0x300031 = Active (0x100000) |
/// Operational (0x200000) | 0x31. RunningMalfunction 0x700041 also carries Malfunction (0x400000).
/// </summary>
public enum ProfileState : uint
{
    Unknown             = 0,
    Running             = 0x300031,
    RunningMalfunction  = 0x700041,
    /// <summary>
    /// Paused 0x100062 keeps only the Active bit. Stopped 0x94 and Completed 0xa0 carry none of the
    /// flag bits.
    /// </summary>
    Paused              = 0x100062,
    Stopped             = 0x94,
    Completed           = 0xa0,
    Failed              = 0x4000f0,
    /// <summary>
    /// Enabled is 16 (0x10), equal to TaskState.Created.
    /// </summary>
    Enabled             = 16,
    Disabled            = 0xd0,
    Starting            = 0x300021,
    Pausing             = 0x300052,
    Resuming            = 0x300071,
    Stopping            = 0x300084,
    /// <summary>
    /// A postponed profile, from which the scan task offers a start. No value is given anywhere: it
    /// takes the next free low code after Disabled (0xd0), with no flag bits.
    /// </summary>
    Postponed           = 0xe0,
    /// <summary>
    /// A planned (scheduled, not yet started) profile, from which the scan task may start. No value
    /// is given anywhere: it takes the first free low code of the 0x10 ladder (0xb0), with no flag bits.
    /// </summary>
    Planned             = 0xb0,
    /// <summary>
    /// The waiting and finishing states the Kis quick scan task reads (it counts the first four as
    /// running, the last as completed). No value is given anywhere: they take the next free low codes
    /// of the 0x10 ladder (0xc0, then 0x100 on), with no flag bits.
    /// </summary>
    DeferredStartRequestedByApp = 0xc0,
    WaitForSyncReturn   = 0x100,
    WaitForGslicLoad    = 0x110,
    WaitForGswhiteCmp   = 0x120,
    CompletedSelfCheckFailed = 0x130,
    /// <summary>
    /// The state the Kis scan progress provider counts as active but never lets turn the task-bar
    /// indicator on by itself. No value is given anywhere: it takes the next free low code of the
    /// 0x10 ladder, with no flag bits.
    /// </summary>
    IdleConfigurationRestored = 0x140,
    /// <summary>
    /// A start or a stop being cancelled, while which the Kes integrity-check cards keep the start or
    /// stop button shown. No value is given anywhere: the next free low codes of the 0x10 ladder, with
    /// no flag bits.
    /// </summary>
    StartCancel         = 0x150,
    StopCancel          = 0x160
}
