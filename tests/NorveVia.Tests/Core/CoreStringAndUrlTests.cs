extern alias setupcore;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Urls;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class CoreStringAndUrlTests
    {
        [Fact]
        public void GetTruncatedString_KeepsLimitCharactersBeforeTheMark()
        {
            Assert.Equal("abcd...", "abcdef".GetTruncatedString(4));
            Assert.Equal("abc...(3 symbols)", "abcdef".GetTruncatedString(3, TruncatedInfo.EllipsesWithTrimmedSymbols));
            Assert.Equal("abcd", "abcd".GetTruncatedString(4));
        }

        [Fact]
        public void SetupCoreGetTruncatedString_KeepsLimitCharactersAndCountsTheCutOnes()
        {
            Assert.Equal("abc...", setupcore::NorveVia.UI.Core.SharedStringExtensions.GetTruncatedString("abcdef", 3));
            Assert.Equal("abc...(3 symbols)", setupcore::NorveVia.UI.Core.SharedStringExtensions.GetTruncatedString("abcdef", 3, setupcore::NorveVia.UI.Core.TruncatedInfo.EllipsesWithTrimmedSymbols));
        }

        [Fact]
        public void RightmostAfterAndPostfixOfAny()
        {
            Assert.Equal("c.txt", @"a\b\c.txt".RightmostAfter('\\'));
            Assert.Equal(string.Empty, @"a\".RightmostAfter('\\'));
            Assert.Equal("abc", "abc".RightmostAfter('\\'));
            Assert.Equal("==", "ab==".PostfixOfAny(new[] { '=' }));
            Assert.Null("ab".PostfixOfAny(new[] { '=' }));
        }

        [Fact]
        public void GetPage_DropsTheSchemeAndRejectsWhatIsNoAbsoluteUrl()
        {
            Assert.Equal("example.com/path?q=1", WebsiteUrlHelpers.GetPage("  https://example.com/path?q=1 ").Value);
            Assert.False(WebsiteUrlHelpers.GetPage("not a url").HasValue);
            Assert.False(WebsiteUrlHelpers.GetPage("HTTPS://EXAMPLE.com/").HasValue);
        }

        [Fact]
        public void AreEqualEncodedUrls_ComparesEscapedAndUnescapedFormsAlike()
        {
            Assert.True(WebsiteUrlHelpers.AreEqualEncodedUrls("http://example.com/a b", "http://example.com/a%20b"));
            Assert.False(WebsiteUrlHelpers.AreEqualEncodedUrls("http://example.com/a", "http://example.com/b"));
        }

        [Fact]
        public void Memoize_CallsTheFunctionOncePerArgument()
        {
            int calls = 0;
            var square = FuncMemoizer.Memoize<int, int>(x => { calls++; return x * x; });

            Assert.Equal(9, square(3));
            Assert.Equal(9, square(3));
            Assert.Equal(16, square(4));
            Assert.Equal(2, calls);
        }
    }
}
