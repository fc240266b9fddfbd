using NorveVia.Kis.UI.Updater.Services;
using NorveVia.UI.Common;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// The severity the update status shows for the state of the anti-virus bases.
    /// </summary>
    public class BasesStateToSeverityMapperTests
    {
        [Theory]
        [InlineData(BasesState.Actual, Severity.Info)]
        [InlineData(BasesState.Rollback, Severity.Warning)]
        [InlineData(BasesState.Corrupted, Severity.Critical)]
        public void CorruptedBasesAreShownAsCritical(BasesState state, Severity severity)
        {
            Assert.Equal(severity, new BasesStateToSeverityMapper().ConvertBasesStateToSeverity(state));
        }
    }
}
