using System;
using NorveVia.Kes.UI.Services.Validators;
using NorveVia.Kes.UI.WebControl;
using Xunit;

namespace NorveVia.Tests.Kes
{
    public class KesRulesTests
    {
        [Theory]
        [InlineData("[group]", true)]
        [InlineData("[group", false)]
        [InlineData("www.example.com", false)]
        public void UrlGroupReferenceIsRecognized(string url, bool expected)
        {
            Assert.Equal(expected, UrlsGroupHelper.IsGroupName(url));
        }

        [Fact]
        public void UrlGroupNameRoundTripsAndRejectsBlankNames()
        {
            Assert.Equal("news", UrlsGroupHelper.ExtractGroupName(UrlsGroupHelper.FormatGroupName("news")));
            Assert.ThrowsAny<ArgumentException>(() => UrlsGroupHelper.FormatGroupName("  "));
        }

        [Theory]
        [InlineData(@"C:\Program Files\App\", true)]
        [InlineData(@"~/logs/*.log", true)]
        [InlineData(@"C:\**\temp", true)]
        [InlineData(@"C:\data\**/*", false)]
        [InlineData(@"C:\a|b", false)]
        public void MaskedExclusionIsValidated(string mask, bool expected)
        {
            Assert.Equal(expected, MaskedExclusionValidator.IsValid(mask));
        }
    }
}
