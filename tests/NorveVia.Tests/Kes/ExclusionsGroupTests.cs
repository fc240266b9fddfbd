using System.Linq;
using NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.UI.Core.Validation;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// A category of the exclusions page: its switch is on when every exclusion is, off when none
    /// is or the category is empty, mixed otherwise, and a set value reaches every exclusion while
    /// the mixed value leaves them alone; its tick set for the group holds until an exclusion's
    /// tick changes; it is an administrator's category when every exclusion is, unless told.
    /// </summary>
    public class ExclusionsGroupTests
    {
        [Theory]
        [InlineData(new bool[0], false)]
        [InlineData(new[] { false, false }, false)]
        [InlineData(new[] { true, true }, true)]
        [InlineData(new[] { true, false }, null)]
        public void SwitchIsOnOnlyWhenEveryExclusionIs(bool[] enabled, bool? expected)
        {
            Assert.Equal(expected, Group(enabled).Enabled);
        }

        [Fact]
        public void ASetSwitchReachesEveryExclusionAndTheMixedValueNone()
        {
            var group = Group(true, false);
            group.Enabled = null;
            Assert.Equal(new[] { true, false }, group.Exclusions.Select(e => e.Enabled));

            group.Enabled = false;
            Assert.Equal(new[] { false, false }, group.Exclusions.Select(e => e.Enabled));
        }

        [Fact]
        public void GroupTickHoldsUntilAnExclusionsTickChanges()
        {
            var group = Group(true, true);
            Assert.False(group.IsCheckedGroup);

            group.IsCheckedGroup = true;
            Assert.True(group.IsCheckedGroup);
            Assert.All(group.Exclusions, e => Assert.True(e.IsChecked));

            group.Exclusions.First().IsChecked = false;
            Assert.Null(group.IsCheckedGroup);
        }

        [Fact]
        public void TickingEveryExclusionTicksTheGroup()
        {
            var group = Group(true, true);

            foreach (var exclusion in group.Exclusions)
            {
                exclusion.IsChecked = true;
            }

            Assert.True(group.IsCheckedGroup);
        }

        [Theory]
        [InlineData(null, new[] { true, true }, true)]
        [InlineData(null, new[] { true, false }, false)]
        [InlineData(true, new[] { false }, true)]
        public void CategoryIsAnAdministratorsWhenEveryExclusionIsUnlessTold(bool? isAdmin, bool[] admins, bool expected)
        {
            var items = admins.Select(a => new ExclusionListItem(new ValidatorsFactory()) { IsAdmin = a }).ToList();
            Assert.Equal(expected, new ExclusionPathGroup("Paths", "p", isAdmin, items).IsAdmin);
        }

        private static ExclusionPathGroup Group(params bool[] enabled) =>
            new ExclusionPathGroup("Paths", "p", false,
                enabled.Select(e => new ExclusionListItem(new ValidatorsFactory()) { Enabled = e }).ToList());
    }
}
