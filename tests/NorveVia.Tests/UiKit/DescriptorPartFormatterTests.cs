using NorveVia.UI.Framework.UiKit.Diagnostics.Internals;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    public class DescriptorPartFormatterTests
    {
        [Fact]
        public void TagJoinsNameAndInfoAndNormalizeDropsBracketsAndWhitespace()
        {
            Assert.Equal("PART_CONTENT:SOME_INFO", DescriptorPartFormatter.FormatTag("PART_CONTENT", "SOME_INFO"));
            Assert.Equal("PART_CONTENT", DescriptorPartFormatter.FormatTag("PART_CONTENT", " "));
            Assert.Equal("SOME_INFO", DescriptorPartFormatter.FormatTag(null, "SOME_INFO"));
            Assert.Null(DescriptorPartFormatter.FormatTag("", null));

            Assert.Equal("Save_all", DescriptorPartFormatter.Normalize(" [Save all] "));
            Assert.Null(DescriptorPartFormatter.Normalize("[]"));
            Assert.Equal("1.5", DescriptorPartFormatter.FormatValue(1.5));
        }
    }
}
