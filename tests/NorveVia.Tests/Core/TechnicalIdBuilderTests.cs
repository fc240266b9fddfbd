using System;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The statistics technical id as views, alerts and balloons build it: the build options drop
    /// or mark fields, enums are written with their type name, one control type is renamed.
    /// </summary>
    public class TechnicalIdBuilderTests
    {
        private sealed class SplitButton { }

        private sealed class ScanViewModel { }

        [Theory]
        [InlineData(TechIdBuildOptions.None, "ScanViewModel", "Scan.View", "Start")]
        [InlineData(TechIdBuildOptions.IgnoreViewModelName, null, "Scan.View", "Start")]
        [InlineData(TechIdBuildOptions.UseParentWindowId, null, "Scan.View", "Start")]
        [InlineData(TechIdBuildOptions.SkipParentTechnicalId, "ScanViewModel", null, "Start")]
        [InlineData(TechIdBuildOptions.IgnoreCommandName, "ScanViewModel", "Scan.View", null)]
        [InlineData(TechIdBuildOptions.AddActionFunctionPrefix, "ScanViewModel", "Scan.View", "ActionFunction_Start")]
        public void TheOptionsDropOrMarkFields(TechIdBuildOptions options, string viewModel, string viewFileName, string command)
        {
            var id = new TechnicalIdBuilder { Options = options }
                .AppendViewModel(new ScanViewModel())
                .AppendViewFileName("Scan.View")
                .AppendCommand("Start")
                .AppendUiRouteCommand("Route")
                .Build();

            Assert.Equal(viewModel, id.ViewModel);
            Assert.Equal(viewFileName, id.ViewFileName);
            Assert.Equal(command, id.Command);
            Assert.Equal("Route", id.UiRouteCommand);
        }

        [Fact]
        public void EnumsCarryTheirTypeNameAndTheMainOneCanBeRemoved()
        {
            var builder = new TechnicalIdBuilder().AppendEnum(DayOfWeek.Monday).AppendAdditionalEnum(DayOfWeek.Friday);

            Assert.True(builder.HasSameEnumValue(DayOfWeek.Monday));
            Assert.False(builder.HasSameEnumValue(DayOfWeek.Friday));
            Assert.Equal("DayOfWeek.Monday", builder.Build().EnumValue);
            Assert.Equal("DayOfWeek.Friday", builder.Build().AdditionalEnumValue);

            builder.RemoveEnum();

            Assert.False(builder.HasSameEnumValue(DayOfWeek.Monday));
            Assert.Equal("DayOfWeek.Friday", builder.Build().AdditionalEnumValue);
        }

        [Fact]
        public void ASplitButtonCountsAsAMenuItemAndAFlagKeepsItsValue()
        {
            var id = new TechnicalIdBuilder().AppendControl(new SplitButton()).AppendFlag("IsEnabled", true).Build();

            Assert.Equal("MenuItemElement", id.Control);
            Assert.Equal("IsEnabled_True", id.FlagValue);
            Assert.Equal("ScanViewModel", new TechnicalIdBuilder().AppendControl(new ScanViewModel()).Build().Control);
        }
    }
}
