/*
 * Extension methods that sort ProfileState and TaskExecutionState values into groups such as
 * finished, running, active and transient by switching over enum members. IsActive builds on
 * IsRunning, which hands off to a private switch that throws UnexpectedValueException for any
 * ProfileState member it does not list. The TaskExecutionState IsRunning throws the same way.
 * IsFinished and both IsTransient overloads instead return false for unlisted values. The methods
 * keep no state.
 */
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.UI.Platform.Services
{
    public static class ProfileStateExtension
    {
        /// <summary>
        /// FailureDataObsolete counts as finished here, so this is wider than IsCompletedOrFailed.
        /// </summary>
        public static bool IsFinished(this ProfileState state)
        {
            return state switch
            {
                ProfileState.Completed => true,
                ProfileState.Failed => true,
                ProfileState.FailureDataObsolete => true,
                _ => false
            };
        }

        public static bool IsStopping(this ProfileState state)
        {
            return ProfileState.StopInProgress == state;
        }

        public static bool IsFailed(this ProfileState state)
        {
            return ProfileState.Failed == state;
        }

        public static bool IsPaused(this ProfileState state)
        {
            return ProfileState.Paused == state;
        }

        /// <summary>
        /// StopInProgress counts as running but is excluded here, so Paused gives true and
        /// StopInProgress gives false. StopPending and StopScheduled still count as active.
        /// </summary>
        public static bool IsActive(this ProfileState state)
        {
            return state.IsRunning() && !state.IsStopping();
        }

        public static bool IsRunning(this ProfileState state)
        {
            return IsRunningState(state);
        }

        /// <summary>
        /// Paused and every stop-related state count as running, while Idle and Downloading do not.
        /// Any member missing from both lists throws instead of defaulting to false.
        /// </summary>
        static bool IsRunningState(ProfileState state)
        {
            switch (state)
            {
                case ProfileState.Idle:
                case ProfileState.Downloading:
                case ProfileState.Completed:
                case ProfileState.FailureDataObsolete:
                case ProfileState.IncompleteDataReceived:
                case ProfileState.Failed:
                    return false;

                case ProfileState.Paused:
                case ProfileState.Applying:
                case ProfileState.DownloadRetry:
                case ProfileState.StopInProgress:
                case ProfileState.StopPending:
                case ProfileState.StopScheduled:
                case ProfileState.RestoreStopInProgress:
                    return true;

                default:
                    throw new UnexpectedValueException(state);
            }
        }

        /// <summary>
        /// Idle counts as transient even though IsRunning reports it as not running. Paused,
        /// Downloading and all other states give false.
        /// </summary>
        public static bool IsTransient(this ProfileState profileState)
        {
            switch (profileState)
            {
                case ProfileState.Idle:

                case ProfileState.Applying:
                case ProfileState.StopPending:
                case ProfileState.StopScheduled:
                case ProfileState.StopInProgress:

                    return true;
            }

            return false;
        }

        /// <summary>
        /// Excludes FailureDataObsolete, unlike IsFinished.
        /// </summary>
        public static bool IsCompletedOrFailed(this ProfileState state) => state.In(ProfileState.Completed, ProfileState.Failed);

        /// <summary>
        /// Running, queued and both stop-request states are transient. Paused, scheduled and
        /// failure states give false.
        /// </summary>
        public static bool IsTransient(this TaskExecutionState profileState)
        {
            return profileState switch
            {
                TaskExecutionState.TaskRunning => true,
                TaskExecutionState.TaskQueued => true,
                TaskExecutionState.TaskIsRequestedToStop => true,
                TaskExecutionState.TaskIsRequestedToStopAndRemove => true,

                _ => false
            };
        }

        /// <summary>
        /// Paused and TaskIsRequestedToStop count as running, while queued, scheduled and
        /// stop-and-remove do not. Unlisted values throw.
        /// </summary>
        public static bool IsRunning(this TaskExecutionState state)
        {
            return state switch
            {
                TaskExecutionState.TaskNotRunning => false,
                TaskExecutionState.TaskRunning => true,
                TaskExecutionState.TaskPaused => true,
                TaskExecutionState.TaskQueued => false,
                TaskExecutionState.TaskSheduled => false,
                TaskExecutionState.TaskIsRequestedToStop => true,
                TaskExecutionState.TaskIsRequestedToStopAndRemove => false,
                TaskExecutionState.TaskFailure => false,
                _ => throw new UnexpectedValueException(state)
            };
        }
    }
}
