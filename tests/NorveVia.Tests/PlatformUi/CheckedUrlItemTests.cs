using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Core.Validation;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's web address list entry: the field is flagged only for a wrong address (the untouched
    /// "https://" prefix and a blank are not), the entry is kept only as a valid http(s) mask, and
    /// two entries are the same when their addresses are.
    /// </summary>
    public class CheckedUrlItemTests
    {
        [Theory]
        [InlineData("https://", true, true, false)]
        [InlineData("", true, true, false)]
        [InlineData("*.example.com", true, false, true)]
        [InlineData("ftp://example.com", false, false, false)]
        public void AnAddressIsFlaggedAndKeptByItsOwnChecks(string url, bool maskShownValid, bool domainShownValid, bool valid)
        {
            var item = new CheckedUrlItem(new ValidatorsFactory()) { Url = url };

            Assert.Equal(maskShownValid, item.UrlMaskIsValidOrEmpty);
            Assert.Equal(domainShownValid, item.UrlDomainIsValidOrEmpty);
            Assert.Equal(valid, item.IsValid());
        }

        [Fact]
        public void EntriesAreTheSameWhenTheirAddressesAre()
        {
            var factory = new ValidatorsFactory();
            var first = new CheckedUrlItem(factory) { Url = "example.com" };

            Assert.Equal(first, new CheckedUrlItem(factory) { Url = "example.com", Enabled = false });
            Assert.NotEqual(first, new CheckedUrlItem(factory) { Url = "Example.com" });
        }
    }
}
