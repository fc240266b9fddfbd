using System.Collections.Generic;
using System.IO;
using NorveVia.Kes.UI.WebControl.Service;
using Xunit;

namespace NorveVia.Tests.Kes
{
    public class UrlsSerializerTests
    {
        [Fact]
        public void UrlsAndReferencedGroupsRoundTrip()
        {
            var writer = new StringWriter { NewLine = "\n" };
            new UrlsSerializer().Serialize(writer, new[] { " a ", "[g]", "[g]", "[missing]", "" },
                new Dictionary<string, IEnumerable<string>> { ["g"] = new[] { "b", "[nested]" } });

            Assert.Equal("a\n[g]\nb\n", writer.ToString());

            var urls = new UrlsSerializer().Deserialize(new StringReader(writer + "[empty]\n[G]\nc\n"), out var groups);
            Assert.Equal(new[] { "a", "[g]", "[G]" }, urls);
            Assert.Equal(new[] { "c" }, groups["g"]);
        }

        [Fact]
        public void WithoutGroupsAllLinesArePlainUrls()
        {
            var urls = new UrlsSerializer().Deserialize(new StringReader("a\n\n b \n"), out var groups);

            Assert.Equal(new[] { "a", "b" }, urls);
            Assert.Empty(groups);
        }

        [Fact]
        public void PlainUrlsSurviveWhenEveryGroupIsEmpty()
        {
            var urls = new UrlsSerializer().Deserialize(new StringReader("a\n[g]\n"), out var groups);

            Assert.Equal(new[] { "a" }, urls);
            Assert.Empty(groups);
        }
    }
}
