using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.UI.Shell.TotalScan;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// The total scan's quick-scan step: the quick-scan profile's state reads as the step's state.
    /// </summary>
    public class QuickScanTaskStateTests
    {
        [Theory]
        [InlineData(ProfileState.Running, ScanTaskState.InProgress)]
        [InlineData(ProfileState.Completed, ScanTaskState.Done)]
        public void TheProfileStateGivesTheStepState(ProfileState profileState, ScanTaskState expected)
        {
            // The task itself needs the native task manager, so the state mapping is read alone.
            var task = RuntimeHelpers.GetUninitializedObject(typeof(QuickScanTask));
            typeof(LiveScanTask).GetProperty(nameof(LiveScanTask.ProfileState))!.SetValue(task, profileState);
            var calculate = typeof(QuickScanTask).GetMethod("CalculateCurrentState", BindingFlags.NonPublic | BindingFlags.Instance)!;

            Assert.Equal(expected, (ScanTaskState)calculate.Invoke(task, null)!);
        }
    }
}
