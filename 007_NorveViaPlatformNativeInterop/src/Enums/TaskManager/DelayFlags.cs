namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// RequestSynchronous has every bit set, so HasFlag would report it for any value. Test it by
/// equality.
/// </summary>
public enum DelayFlags : uint
{
    None = 0,
    /// <summary>
    /// Each of the other flags occupies its own high bit, so they can be ORed together.
    /// </summary>
    RequestSynchronous = 0xffffffff,
    MakePersistent = 0x40000000,
    RestartPreviousTask = 0x20000000, // valid for TM_DT_EXACT_TIME delay type only
    DontForceRun = 0x10000000,
    SyncstoreData = 0x01000000, // handle session command only
    /// <summary>
    /// Resume request: runs the profile again past its schedule and battery limits. No value is
    /// given anywhere; it takes the next free high bit.
    /// </summary>
    ContinueProfiles = 0x08000000
}
