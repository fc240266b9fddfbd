using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// The scan task's running-state rule: which profile states count as a scan in progress.
    /// </summary>
    public class ScanTaskExtensionsTests
    {
        [Theory]
        [InlineData(ProfileState.Starting, true)]
        [InlineData(ProfileState.Running, true)]
        [InlineData(ProfileState.Resuming, true)]
        [InlineData(ProfileState.RunningMalfunction, true)]
        [InlineData(ProfileState.Unknown, false)]
        [InlineData(ProfileState.Enabled, false)]
        [InlineData(ProfileState.Paused, false)]
        [InlineData(ProfileState.Pausing, false)]
        [InlineData(ProfileState.Stopping, false)]
        [InlineData(ProfileState.Stopped, false)]
        [InlineData(ProfileState.Completed, false)]
        [InlineData(ProfileState.Disabled, false)]
        [InlineData(ProfileState.Failed, false)]
        public void OnlyStartingRunningAndResumingStatesAreRunning(ProfileState state, bool running)
        {
            Assert.Equal(running, state.IsRunningState());
        }

        [Fact]
        public void AStateOutsideTheTableThrows()
        {
            Assert.Throws<UnexpectedValueException>(() => ((ProfileState)0x12345).IsRunningState());
        }
    }
}
