using System.Linq;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// 041's adaptive anomalies control list groups its heuristics: the group's box is ticked when
    /// every heuristic is, clear when none is, mixed otherwise; a tick set on the group reaches every
    /// heuristic with one notice for the whole group, the mixed value none.
    /// </summary>
    public class HeuristicGroupViewModelTests
    {
        private static HeuristicGroupViewModel Group(params bool[] isChecked) =>
            new(7, "Office", isChecked.Select((c, i) =>
                new HeuristicInfoViewModel(7, "Office", (uint)i + 1, $"h{i}", string.Empty, default, default, default, new HeuristicExclusion[0]) { IsCheched = c }).ToList());

        [Theory]
        [InlineData(new[] { true, true }, true)]
        [InlineData(new[] { false, false }, false)]
        [InlineData(new[] { true, false }, null)]
        public void TheGroupBoxFollowsItsHeuristics(bool[] isChecked, bool? expected)
        {
            Assert.Equal(expected, Group(isChecked).IsCheched);
        }

        [Fact]
        public void ATickOnTheGroupReachesEveryHeuristicWithOneNotice()
        {
            var group = Group(true, false, false);
            var notices = 0;
            group.PropertyChanged += (_, e) => notices += e.PropertyName == nameof(HeuristicGroupViewModel.IsCheched) ? 1 : 0;

            group.IsCheched = null;
            Assert.Equal(new[] { true, false, false }, group.Heuristics.Select(h => h.IsCheched));

            group.IsCheched = true;
            Assert.All(group.Heuristics, h => Assert.True(h.IsCheched));
            Assert.Equal(2, notices);
        }
    }
}
