using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Platform.Services.Tasks.Common;
using Xunit;


namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// 006's reading of a task manager state: a task that never ran is neither running nor
    /// finished though the manager reports it stopped; a finished run is stopped only when it
    /// neither completed nor failed; stopping still counts as running, paused does not.
    /// </summary>
    public class TaskSessionExtensionsTests
    {
        [Theory]
        [InlineData(TaskExecutionState.Stopped, TaskStateReason.NeverRun, false, false, false)]
        [InlineData(TaskExecutionState.Stopped, TaskStateReason.Completed, false, true, false)]
        [InlineData(TaskExecutionState.Stopped, TaskStateReason.Failed, false, true, false)]
        [InlineData(TaskExecutionState.Stopped, TaskStateReason.Request, false, true, true)]
        [InlineData(TaskExecutionState.Running, TaskStateReason.Request, true, false, false)]
        [InlineData(TaskExecutionState.Stopping, TaskStateReason.Request, true, false, false)]
        [InlineData(TaskExecutionState.Paused, TaskStateReason.Request, false, false, false)]
        public void TheStateAndReasonAreReadTogether(TaskExecutionState state, TaskStateReason reason, bool running, bool finished, bool stopped)
        {
            using var holder = new ZeroedStructHolder(16);
            Marshal.WriteInt32(holder.Address, 0, (int)state);
            Marshal.WriteInt32(holder.Address, 4, (int)reason);
            var taskState = new TaskState(holder);

            Assert.Equal((running, finished, stopped), (taskState.IsRunning(), taskState.IsFinished(), taskState.IsStopped()));
        }
    }
}
