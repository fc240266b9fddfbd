using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Platform.Services.ErrorReporting;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// 006's error-report sending states: ready to start, finished (done, cancelled or failed), and in
    /// progress for everything between.
    /// </summary>
    public class SendingReportStateExtensionsTests
    {
        [Theory]
        [InlineData(SendingReportState.Unknown, true, false, false)]
        [InlineData(SendingReportState.Done, false, true, false)]
        [InlineData(SendingReportState.SENDING_STATE_CANCELED, false, true, false)]
        [InlineData(SendingReportState.Error, false, true, false)]
        [InlineData(SendingReportState.MakingZip, false, false, true)]
        public void StateIsReadyFinishedOrInProgress(SendingReportState state, bool canStart, bool finished, bool inProgress)
        {
            Assert.Equal(canStart, state.CanStart());
            Assert.Equal(finished, state.IsFinished());
            Assert.Equal(inProgress, state.IsInProgress());
        }
    }
}
