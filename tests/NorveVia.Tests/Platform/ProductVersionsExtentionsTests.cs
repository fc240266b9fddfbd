using System;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class ProductVersionsExtentionsTests
    {
        [Fact]
        public void TheSeriesRunsFromTheCurrentMinorToTheTargetInclusiveKeepingTheMajor()
        {
            Assert.Equal(
                new[] { new Version(21, 3), new Version(21, 4), new Version(21, 5) },
                new Version(21, 3, 7, 1).GenerateNextVersionsSeries(5));
            Assert.Equal(new[] { new Version(21, 3) }, new Version(21, 3).GenerateNextVersionsSeries(3));
        }
    }
}
