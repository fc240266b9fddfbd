using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;

namespace NorveVia.Platform.UI.Services.Scan;

/// <summary>
/// One change of a scan task's profile: its state, session and active disinfection, before and
/// after.
/// </summary>
public sealed class ProfileStatusChanges
{
    public ProfileStatusChanges(LiveScanTask task, ProfileState oldState, ProfileState newState, uint oldSessionId, uint newSessionId,
        bool oldIsActiveDisinfectionRunning, bool newIsActiveDisinfectionRunning)
    {
        Task = task;
        OldState = oldState;
        NewState = newState;
        OldSessionId = oldSessionId;
        NewSessionId = newSessionId;
        OldIsActiveDisinfectionRunning = oldIsActiveDisinfectionRunning;
        NewIsActiveDisinfectionRunning = newIsActiveDisinfectionRunning;
    }

    public LiveScanTask Task { get; }

    public ProfileState OldState { get; }

    public ProfileState NewState { get; }

    public uint OldSessionId { get; }

    public uint NewSessionId { get; }

    public bool OldIsActiveDisinfectionRunning { get; }

    public bool NewIsActiveDisinfectionRunning { get; }
}
