using NorveVia.UI.Core;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// Text the UI decodes before use: numeric character references in localized strings, and URL
    /// templates whose special symbols came escaped twice.
    /// </summary>
    public class StringDecodingTests
    {
        [Fact]
        public void HtmlDecode_DecodesOnlyCompleteNumericReferences()
        {
            Assert.Equal("Tom & Jerry: A!", "Tom &#38; Jerry: &#x41;&#X21;".HtmlDecode());
            Assert.Equal("&amp; &#6A; &#65 &#;", "&amp; &#6A; &#65 &#;".HtmlDecode());
            Assert.Equal("x&#", "x&#".HtmlDecode());
        }

        [Fact]
        public void FixDoubleEncoding_UndoesOneLevelOnlyWhenASymbolIsEscapedTwice()
        {
            Assert.Equal("https://a.b/?r=https%3A%2F%2Fc.d", "https://a.b/?r=https%253A%252F%252Fc.d".FixDoubleEncoding());
            Assert.Equal("https://a.b/?r=https%3A%2F%2Fc.d", "https://a.b/?r=https%3A%2F%2Fc.d".FixDoubleEncoding());
        }

        [Fact]
        public void FixDoubleEncoding_KeepsTheSingleEscapesAndPlusOfTheRestOfTheUri()
        {
            Assert.Equal("https://a.b/?r=https%3A%2F%2Fc.d&q=a%26b+c", "https://a.b/?r=https%253A%252F%252Fc.d&q=a%26b+c".FixDoubleEncoding());
        }
    }
}
