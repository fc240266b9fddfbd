extern alias ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using Xunit;
using States = ksde::NorveVia.Ksde.UI.Services.Support.SendingReportStateExtensions;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// 055's own sending states, which its support page and error-reporting service read: a
    /// callback starts only once from ready, done and failed end it, and the rest is in progress.
    /// </summary>
    public class SendingReportStateRulesTests
    {
        [Theory]
        [InlineData(SendingReportState.Unknown, true, false, false)]
        [InlineData(SendingReportState.Done, false, true, false)]
        [InlineData(SendingReportState.Error, false, true, false)]
        [InlineData(SendingReportState.SendingFtp, false, false, true)]
        public void StateIsReadyFinishedOrInProgress(SendingReportState state, bool canStart, bool finished, bool inProgress)
        {
            Assert.Equal(canStart, States.CanStart(state));
            Assert.Equal(finished, States.IsFinished(state));
            Assert.Equal(inProgress, States.IsInProgress(state));
        }
    }
}
