using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Whether a task manager profile state counts as running, for the profile helpers (which
    /// start and stop their statistics refresh on it). The states are those of the interop's
    /// ProfileState: starting, running (also with a malfunction) and resuming run; the others do
    /// not, and an unlisted value throws, as the shell's scan task extensions rule it.
    /// </summary>
    public static class ProfileStateRunningExtension
    {
        public static bool IsRunning(this ProfileState state)
            => state switch
            {
                ProfileState.Starting or ProfileState.Running or ProfileState.RunningMalfunction or ProfileState.Resuming => true,
                ProfileState.Unknown or ProfileState.Enabled or ProfileState.Stopped or ProfileState.Completed or ProfileState.Disabled
                    or ProfileState.Paused or ProfileState.Pausing or ProfileState.Stopping or ProfileState.Failed => false,
                _ => throw new UnexpectedValueException(state)
            };
    }
}
