using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class TechnicalIdOptionsTests
    {
        [Fact]
        public void SkipParentTechnicalIdLeavesOutTheHostingView()
        {
            var builder = new TechnicalIdBuilder { Options = TechIdBuildOptions.SkipParentTechnicalId };

            var id = builder.AppendViewModel("ItemViewModel").AppendViewFileName("HostView").AppendViewType(typeof(string)).Build();

            Assert.Equal("ItemViewModel", id.ViewModel);
            Assert.Null(id.ViewFileName);
            Assert.Null(id.ViewType);
        }

        [Fact]
        public void UseParentWindowIdNamesTheWindowInsteadOfTheViewModel()
        {
            var builder = new TechnicalIdBuilder { Options = TechIdBuildOptions.UseParentWindowId };

            var id = builder.AppendViewModel("BalloonViewModel").AppendViewFileName("BalloonWindow").Build();

            Assert.Null(id.ViewModel);
            Assert.Equal("BalloonWindow", id.ViewFileName);
        }

        [Fact]
        public void AddActionFunctionPrefixMarksOnlyCommandsAppendedAfterIt()
        {
            var builder = new TechnicalIdBuilder();
            builder.AppendCommand("Before");
            Assert.Equal("Before", builder.Build().Command);

            builder.Options |= TechIdBuildOptions.AddActionFunctionPrefix;
            builder.AppendCommand("Fix");

            Assert.Equal("ActionFunction_Fix", builder.Build().Command);
        }
    }
}
