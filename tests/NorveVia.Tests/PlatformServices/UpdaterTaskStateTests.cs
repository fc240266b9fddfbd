using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Platform.Services.Tasks.Updater;
using Xunit;
using EkaTaskExecutionState = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskExecutionState;
using NativeTaskState = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskState;
using TaskExecutionState = NorveVia.Platform.NativeInterop.Enums.TaskManager.TaskExecutionState;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>The updater task shows the state the task manager reports for it.</summary>
    public class UpdaterTaskStateTests
    {
        [Theory]
        [InlineData(EkaTaskExecutionState.StartedManual, TaskExecutionState.StartedManual)]
        [InlineData(EkaTaskExecutionState.Failed, TaskExecutionState.Failed)]
        public void TheTaskManagersStateIsShownUnderItsOwnName(EkaTaskExecutionState reported, TaskExecutionState shown)
        {
            using var holder = new ZeroedStructHolder(16);
            Marshal.WriteInt32(holder.Address, 0, (int)reported);
            var task = RuntimeHelpers.GetUninitializedObject(typeof(UpdaterTask));
            var toExecutionState = typeof(UpdaterTaskBase).GetMethod("ToExecutionState", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.Equal(shown, toExecutionState.Invoke(task, new object[] { new NativeTaskState(holder) }));
        }
    }
}
