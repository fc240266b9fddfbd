using System.Collections.Generic;
using NorveVia.UI.Core.Urls;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The URL rules of UriExtensions: what is cut from a link before it is traced, which links
    /// count as https, and how query parameters are read and added.
    /// </summary>
    public class UriExtensionsTests
    {
        [Theory]
        [InlineData("https://host.example:8443/a/b?user=x#top", "https://host.example/a/b")]
        [InlineData("ftp://host.example:2121/a#top", "ftp://host.example:2121/a#top")]
        [InlineData("not a url?user=x", "not a url?user=x")]
        [InlineData(null, "")]
        public void RemovePrivateData_CutsHttpLinksToHostAndPathOnly(string link, string expected)
        {
            Assert.Equal(expected, link.RemovePrivateData());
        }

        [Theory]
        [InlineData("host.example/key", true)]
        [InlineData("https://host.example/key", true)]
        [InlineData("http://host.example/key", false)]
        public void IsHttpsOrNoScheme_RefusesOnlyAnotherScheme(string url, bool expected)
        {
            Assert.Equal(expected, url.IsHttpsOrNoScheme());
        }

        [Fact]
        public void IsHttpsOrNoScheme_TakesTheHttpsSchemeInAnyCase()
        {
            Assert.True("HTTPS://host.example/key".IsHttpsOrNoScheme());
            Assert.True("Https://host.example/key".IsHttpsOrNoScheme());
        }

        [Theory]
        [InlineData("HTTPS://host.example/a", "host.example/a")]
        [InlineData("ftp://host.example/a", "ftp://host.example/a")]
        [InlineData(null, "")]
        public void RemoveProtocolPrefix_DropsOnlyHttpOrHttpsInAnyCase(string url, string expected)
        {
            Assert.Equal(expected, url.RemoveProtocolPrefix());
        }

        [Fact]
        public void ParseParameters_KeepsWholePairsWithKeysInAnyCase_AndARelativeLinkHasNone()
        {
            var parameters = "http://host.example/p?a=1&B=2&flag&c=x=y".ParseParameters();

            Assert.Equal(2, parameters.Count);
            Assert.Equal("1", parameters["A"]);
            Assert.Equal("2", parameters["b"]);
            Assert.Empty("/p?a=1".ParseParameters());
        }

        [Fact]
        public void AddParameters_AppendsToAnExistingQueryOrStartsOne()
        {
            var extra = new Dictionary<string, string> { ["b"] = "2" };

            Assert.Equal("http://host.example:8080/p?a=1&b=2", "http://host.example:8080/p?a=1".AddParameters(extra));
            Assert.Equal("http://host.example:8080/p?b=2", "http://host.example:8080/p".AddParameters(extra));
        }

        [Theory]
        [InlineData("host.example/a", true, "http://host.example/a")]
        [InlineData("https://host.example/a", true, "https://host.example/a")]
        [InlineData("ftp://host.example/a", false, null)]
        public void TryCreateHttpUri_TakesABareAddressAsHttpAndRefusesOtherSchemes(string text, bool expected, string uri)
        {
            Assert.Equal(expected, text.TryCreateHttpUri(out var result));
            Assert.Equal(uri, result?.AbsoluteUri);
        }
    }
}
