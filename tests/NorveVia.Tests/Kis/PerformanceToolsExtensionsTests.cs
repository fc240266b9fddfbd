using System;
using NorveVia.Kis.UI.PerformanceTools;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's speed-up rules: a finished scan goes stale after three hours, whatever clock its time
    /// was taken on, and a page state is tested against a set of states.
    /// </summary>
    public class PerformanceToolsExtensionsTests
    {
        [Theory]
        [InlineData(-2.9, false)]
        [InlineData(-3.1, true)]
        [InlineData(1.0, false)]
        public void AScanResultIsOutdatedAfterThreeHours_InLocalOrUniversalTime(double hoursFromNow, bool outdated)
        {
            var utc = DateTime.UtcNow.AddHours(hoursFromNow);

            Assert.Equal(outdated, utc.IsOutdated());
            Assert.Equal(outdated, utc.ToLocalTime().IsOutdated());
        }

        [Fact]
        public void Max_TakesTheLaterMomentAcrossKinds_InUniversalTime()
        {
            var earlier = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
            var later = earlier.AddMinutes(1).ToLocalTime();

            var max = earlier.Max(later);

            Assert.Equal(DateTimeKind.Utc, max.Kind);
            Assert.Equal(earlier.AddMinutes(1), max);
            Assert.Equal(max, later.Max(earlier));
        }

        [Theory]
        [InlineData(ViewModelState.Scan, ViewModelState.Scan | ViewModelState.Loading, true)]
        [InlineData(ViewModelState.Filled, ViewModelState.Scan | ViewModelState.Loading, false)]
        [InlineData(ViewModelState.Scan | ViewModelState.Filled, ViewModelState.Scan, false)]
        public void InAnyState_AsksWhetherTheStateIsOneOfTheSet(ViewModelState state, ViewModelState set, bool expected)
        {
            Assert.Equal(expected, state.InAnyState(set));
        }
    }
}
