namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// States combine TaskStateFlags bits with a low code: Running 0x300031 is Active (0x100000) |
/// Operational (0x200000) | 0x31.
/// </summary>
public enum TaskState : uint
{
    Unknown             = 0,
    Created             = 1 << 4,
    Starting            = 0x300021,
    Running             = 0x300031,
    RunningMalfunction  = 0x700041,
    Pausing             = 0x300052,
    Paused              = 0x100062,
    Resuming            = 0x300071,
    Stopping            = 0x300084,
    Stopped             = 0x94,
    Completed           = 0xa0,
    /// <summary>
    /// Failed is Malfunction (0x400000) with low code 0xf0 and no Active bit.
    /// </summary>
    Failed              = 0x4000f0
}
