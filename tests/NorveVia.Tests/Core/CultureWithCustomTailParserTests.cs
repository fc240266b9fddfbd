using NorveVia.UI.Core.Localization.Engine;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// A culture name with a custom tail ("en-us-brand") splits at the longest known culture; an
    /// unknown name falls back to "en", and a blank tail adds no hyphen when the name is rebuilt.
    /// </summary>
    public class CultureWithCustomTailParserTests
    {
        [Theory]
        [InlineData(" en-US-brand-x ", "en-US", "brand-x")]
        [InlineData("xyzzy-brand", "en", "")]
        public void TheLongestKnownCultureIsKeptAndTheRestIsTheTail(string text, string culture, string tail)
        {
            var parsed = CultureWithCustomTailParser.Parse(text);

            Assert.Equal(culture, parsed.CultureName);
            Assert.Equal(tail, parsed.CustomTail);
        }

        [Theory]
        [InlineData(" en-us ", " x ", "en-us-x")]
        [InlineData("en-us", " ", "en-us")]
        public void TheFullNameJoinsATailOnlyWhenItIsNotBlank(string culture, string tail, string expected)
        {
            Assert.Equal(expected, CultureWithCustomTailParser.GetFullCultureName(culture, tail));
        }
    }
}
