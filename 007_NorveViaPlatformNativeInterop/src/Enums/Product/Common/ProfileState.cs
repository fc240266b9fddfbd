namespace NorveVia.Platform.NativeInterop.Enums.Product.Common;

/// <summary>
/// The updater task's profile state, as the updater base reports it to its listeners (another enum
/// than the task manager's ProfileState). No file gives the values: declaration order, in the order
/// the updater base assigns them.
/// </summary>
public enum ProfileState : uint
{
    Idle,
    StoppedByUser,
    StoppedAutomatically,
    StartedAutomatic,
    StartedManual,
    Faulted,
    Completing,
    Finished,
    Completed,
    StoppedByRestartTask
}
