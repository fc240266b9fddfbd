namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// Task requests. 8 &lt;&lt; 20 is 0x800000, TaskStateFlags.ForceSc; RunForceSc is that bit with
/// Run (1).
/// </summary>
public enum TaskRequestState : uint
{
    Unknown         = 0,
    Run             = 1,
    Pause           = 2,
    Stop            = 4,
    RunForceSc      = 8 << 20 | 1,
    PauseForceSc    = 8 << 20 | 2,
    StopForceSc     = 8 << 20 | 4,
    /// <summary>
    /// 0x80000000 is the top bit, which fits because the type is uint.
    /// </summary>
    Cust            = 0x80000000,
}
