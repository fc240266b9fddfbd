using NorveVia.UI.Core.Validation.Url;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The URL validator the web-address lists build: format first, then the protocols asked for.
    /// </summary>
    public class UrlValidatorBuilderTests
    {
        [Theory]
        [InlineData(" ", UrlValidationError.EmptyUrl)]
        [InlineData("http://example.com/page", UrlValidationError.Ok)]
        [InlineData("example.com", UrlValidationError.InvalidFormat)]
        public void APlainValidatorWantsAnAbsoluteUrl(string url, UrlValidationError expected)
        {
            Assert.Equal(expected, new UrlValidatorBuilder().Validate(url));
        }

        [Theory]
        [InlineData("example.com", UrlValidationError.Ok)]
        [InlineData("fe80::1", UrlValidationError.Ok)]
        [InlineData("fe80::1/page", UrlValidationError.Ok)]
        [InlineData("example.com/?id=1", UrlValidationError.PresentUnexpectedParameters)]
        public void WithoutAProtocolTheAddressIsTakenAsHttpAndABareIpV6IsRetriedInBrackets(string url, UrlValidationError expected)
        {
            var validator = new UrlValidatorBuilder().ProtocolMaybeUnspecified().DisallowParameters();

            Assert.Equal(expected, validator.Validate(url));
        }

        [Theory]
        [InlineData("https://example.com", UrlValidationError.Ok)]
        [InlineData("HTTP://example.com", UrlValidationError.Ok)]
        [InlineData("ftp://example.com", UrlValidationError.InvalidProtocol)]
        [InlineData("example.com", UrlValidationError.Ok)]
        public void OnlyTheProtocolsOfTheFamilyPass_AnUnspecifiedOneIsNotCompared(string url, UrlValidationError expected)
        {
            var validator = new UrlValidatorBuilder().ProtocolMaybeUnspecified().MustSupportProtocols(NetworkProtocol.HttpFamily);

            Assert.Equal(expected, validator.Validate(url));
        }

        [Theory]
        [InlineData("http://*.example.com/", true, UrlValidationError.Ok)]
        [InlineData("http://www.example.com/*", true, UrlValidationError.Ok)]
        [InlineData("http://*.example.com/", false, UrlValidationError.InvalidFormat)]
        [InlineData("http://**.example.com/", true, UrlValidationError.InvalidFormat)]
        public void TheAllowedMaskStandsForAnyNameAndADoubledOneForItself(string url, bool allowMask, UrlValidationError expected)
        {
            var validator = new UrlValidatorBuilder();
            if (allowMask) validator.AllowMask();

            Assert.Equal(expected, validator.Validate(url));
        }
    }
}
