extern alias kart;
using System.Linq;
using kart::NorveVia.Kart.UI.Registration.Extensions;
using kart::NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The registration form's country rules: the country read from the system, whether the phone
    /// field shows (not in Europe), the state list, and the code sent with a Russian-form activation.
    /// </summary>
    public class CountryExtensionsTests
    {
        [Theory]
        [InlineData(94, Country.Germany, true, 788)]
        [InlineData(203, Country.Russia, false, 45)]
        [InlineData(80, Country.MicronesiaFederatedStatesOf, false, 904)]
        [InlineData(21206, Country.MicronesiaFederatedStatesOf, false, 904)]
        [InlineData(244, Country.UnitedStates, false, 1080)]
        public void SystemCodesGiveTheCountryItsRegionAndItsActivationCode(int systemCode, Country country, bool europe, int activationCode)
        {
            var read = systemCode.FromSystemCountry();

            Assert.Equal(country, read);
            Assert.Equal(europe, read.IsEurope());
            Assert.Equal(activationCode, read.GetRuCountryCode());
        }

        [Fact]
        public void UnknownSystemCodesThrowAndCountriesWithoutStatesGiveAnEmptyList()
        {
            Assert.Throws<UnexpectedValueException>(() => 0.FromSystemCountry());
            Assert.NotEmpty(Country.Germany.GetStates());
            Assert.Empty(Country.Russia.GetStates());
        }
    }
}
