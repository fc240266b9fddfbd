using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;

namespace NorveVia.Kis.UI.Services.Scan.Common
{
    /// <summary>
    /// Scan task extensions.
    /// </summary>
    public static class ScanTaskExtensions
    {
        /// <summary>
        /// Checks whether the task is a group task.
        /// </summary>
        /// <param name="profile">The scan task to check.</param>
        /// <returns>True if the task is a group task, otherwise is false.</returns>
        public static bool IsGroupTask(this ProfileBase profile) => profile.IsTaskStartedByAdmin() && profile.admflags.HasFlag(AdminFlags.Policy);

        /// <summary>
        /// Checks whether the task is local and started by admin.
        /// </summary>
        /// <param name="profile">The scan task to check.</param>
        /// <returns>True if the task is a local and started by admin, otherwise is false.</returns>
        public static bool IsLocalTaskStartedByAdmin(this ProfileBase profile) => profile.IsTaskStartedByAdmin() && !profile.admflags.HasFlag(AdminFlags.Policy);

        /// <summary>
        /// Checks whether the task is started by admin.
        /// </summary>
        /// <param name="profile">The scan task to check.</param>
        /// <returns>True if the task is started by admin, otherwise is false.</returns>
        public static bool IsTaskStartedByAdmin(this ProfileBase profile) => profile != null && profile.origin == (uint)ProfileOrigin.RemoteAdmin && profile.admflags.HasFlag(AdminFlags.TASK_CREATEDBYKISADMIN);

        /// <summary>
        /// Checks whether the task is temporary.
        /// </summary>
        /// <param name="profile">The scan task to check.</param>
        /// <returns>True if the task is temporary, otherwise is false.</returns>
        public static bool IsTemporary(this ProfileBase profile) => profile != null && profile.origin == (uint)ProfileOrigin.Temporary;

        /// <summary>
        /// Checks the running state.
        /// </summary>
        /// <param name="state">The profile state to check.</param>
        /// <returns>True if the state is running, otherwise is false.</returns>
        /// <exception cref="UnexpectedValueException"></exception>
        public static bool IsRunningState(this ProfileState state)
            => state switch
            {
                ProfileState.Unknown     => false,
                ProfileState.Enabled     => false,
                ProfileState.Stopped     => false,
                ProfileState.Completed   => false,
                ProfileState.Disabled    => false,
                ProfileState.Paused      => false,
                ProfileState.Pausing     => false,
                ProfileState.Stopping    => false,
                ProfileState.Failed      => false,
                ProfileState.Starting    => true,
                ProfileState.Running     => true,
                ProfileState.Resuming    => true,
                ProfileState.RunningMalfunction => true,
                _                        => throw new UnexpectedValueException(state)
            };
    }
}
