extern alias ksde;

using System;
using ksde::NorveVia.UI.Core.Shared.Ucp;
using ksde::NorveVia.UI.Core.Shared.Ucp.Services;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// Ksde's account sign-in conversions of the service's names: second factors by the service's own
    /// names (the one-time-password generator is the TOTP factor), both ways, an unknown name refused;
    /// a captcha service the UI does not know reads as Unknown.
    /// </summary>
    public class StructConverterTests
    {
        [Theory]
        [InlineData("OtpGenerator", AuthFactorType.Totp)]
        [InlineData("Phone", AuthFactorType.Phone)]
        public void SecondFactorsGoByTheServicesNamesBothWays(string name, AuthFactorType factor)
        {
            Assert.Equal(factor, StructConverter.ConvertToAuthFactorType(name));
            Assert.Equal(name, StructConverter.ConvertFromAuthFactorType(factor));
        }

        [Fact]
        public void AFactorNameTheServiceDoesNotUseIsRefused()
        {
            Assert.Throws<InvalidOperationException>(() => StructConverter.ConvertToAuthFactorType("Totp"));
        }

        [Theory]
        [InlineData("hCaptcha", CaptchaType.hCaptcha)]
        [InlineData("reCaptcha", CaptchaType.Unknown)]
        public void ACaptchaServiceTheUiDoesNotKnowReadsAsUnknown(string service, CaptchaType expected)
        {
            Assert.Equal(expected, StructConverter.ToCaptchaType(service));
        }
    }
}
