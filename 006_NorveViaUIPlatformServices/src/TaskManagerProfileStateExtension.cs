using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Checks on a task manager profile state for the profile helpers and the backup tasks. The
    /// states are those of the interop's ProfileState: starting, running (also with a malfunction)
    /// and resuming run, and an unlisted value throws, as the shell's scan task extensions rule
    /// it; a completed, failed or stopped profile is finished.
    /// </summary>
    public static class TaskManagerProfileStateExtension
    {
        public static bool IsRunning(this ProfileState state)
            => state switch
            {
                ProfileState.Starting or ProfileState.Running or ProfileState.RunningMalfunction or ProfileState.Resuming => true,
                ProfileState.Unknown or ProfileState.Enabled or ProfileState.Stopped or ProfileState.Completed or ProfileState.Disabled
                    or ProfileState.Paused or ProfileState.Pausing or ProfileState.Stopping or ProfileState.Failed => false,
                _ => throw new UnexpectedValueException(state)
            };

        /// <summary>Running and not being stopped, as the backup task's IsActive rules it.</summary>
        public static bool IsActive(this ProfileState state)
            => state.IsRunning() && state != ProfileState.Stopping;

        public static bool IsFinished(this ProfileState state)
            => state is ProfileState.Completed or ProfileState.Failed or ProfileState.Stopped;

        public static bool IsStopping(this ProfileState state)
            => state == ProfileState.Stopping;

        public static bool IsFailed(this ProfileState state)
            => state == ProfileState.Failed;

        /// <summary>Completed or failed, as the total scan's speed-up step reads its cleanup tasks; unlike IsFinished, false for Stopped.</summary>
        public static bool IsCompletedOrFailed(this ProfileState state)
            => state is ProfileState.Completed or ProfileState.Failed;

        public static bool IsPaused(this ProfileState state)
            => state == ProfileState.Paused;
    }
}
