using System.Linq;
using NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// 041's trusted-application presets: a preset keeps its own switch and read-only flag; a
    /// category is on only when every preset is, off when none is, mixed otherwise, passes a set
    /// value (not the mixed one) down to every preset, and is read-only when any preset is.
    /// </summary>
    public class ExclusionPresetListItemTests
    {
        private static ExclusionPresetListItem Category(params bool[] enabled) =>
            new("Office", "group-1", enabled.Select((e, i) => new ExclusionPresetListItem($"app{i}.exe", false) { Enabled = e }).ToList());

        [Theory]
        [InlineData(new[] { true, true }, true)]
        [InlineData(new[] { false, false }, false)]
        [InlineData(new[] { true, false }, null)]
        public void ACategoryIsOnOnlyWhenEveryPresetIs(bool[] enabled, bool? expected)
        {
            Assert.Equal(expected, Category(enabled).Enabled);
        }

        [Fact]
        public void ACategoryPassesASetValueDown()
        {
            var category = Category(true, false);

            category.Enabled = null;
            Assert.Equal(new bool?[] { true, false }, category.Exclusions.Select(e => e.Enabled));

            category.Enabled = false;
            Assert.Equal(new bool?[] { false, false }, category.Exclusions.Select(e => e.Enabled));
        }

        [Fact]
        public void ACategoryIsReadOnlyWhenAnyPresetIsAndAPresetKeepsItsOwnFlags()
        {
            var category = Category(true, true);
            category.IsReadonly = true;
            Assert.False(category.IsReadonly);

            category.Exclusions.Last().IsReadonly = true;
            Assert.True(category.IsReadonly);

            var preset = new ExclusionPresetListItem("app.exe", true) { Enabled = true };
            Assert.True(preset.Enabled);
        }
    }
}
