/*
 * Declares a task type contract that returns its factory TaskSettings, along with the uint enums
 * for a task's execution state and its stop reason.
 */
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;
    using global::System.Runtime.InteropServices;

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3698687659u)]
    public interface ITaskType : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskSettings GetFactorySettings();
    }
    public enum TaskExecutionState : uint
    {
        /// <summary>
        /// No member is 0, so default(TaskExecutionState) has no name.
        /// </summary>
        Starting = 1u,
        Running = 2u,
        Pausing = 3u,
        Paused = 4u,
        Resuming = 5u,
        Stopping = 6u,
        Stopped = 7u,
        /// <summary>
        /// Same value as Stopped (7), so the two compare equal and a switch cannot list both.
        /// </summary>
        NeverStarted = 7u,
    }

    public enum TaskStopReason : uint
    {
        Unknown = 0u,
        NeverRun = 1u,
        Completed = 2u,
        Canceled = 3u,
        Failed = 4u,
    }
}
