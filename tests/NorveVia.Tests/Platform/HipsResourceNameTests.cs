using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.Services.ApplicationControl;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class HipsResourceNameTests
    {
        [Fact]
        public void DisplayNamesAndMemberNamesArePredefinedResources()
        {
            Assert.Equal(HipsResource.KLUserDesktop, "User Desktop".TryParse());
            Assert.Equal(HipsResource.KLSystemData, nameof(HipsResource.KLSystemData).TryParse());
        }

        [Fact]
        public void NumbersBlanksAndUnknownNamesAreCustomResources()
        {
            // Enum parsing would take "-1" or "7" as a value: names that start like numbers are custom.
            Assert.Null("7".TryParse());
            Assert.Null("-1".TryParse());
            Assert.Null("+Docs".TryParse());
            Assert.Null(" ".TryParse());
            Assert.Null("My files".TryParse());
        }
    }
}
