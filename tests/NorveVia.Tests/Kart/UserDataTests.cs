extern alias kart;
using kart::NorveVia.Kart.UI.Registration.ViewModel;
using Xunit;
using RegistrationData = kart::NorveVia.Kart.UI.Registration.Services.RegistrationData;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The data sent by the registration form: the Russian form sends the country under its own
    /// code, the other form the country's value; a PC count or state left open is sent as 0.
    /// </summary>
    public class UserDataTests
    {
        private static readonly UserData User = new("Ann", "Lee", "ann@example.com");

        [Fact]
        public void RussianFormSendsItsCountryCodeAndZeroForOpenFields()
        {
            var sent = User.ToRegistrationData(new AdditionalUserData("Acme", null, Country.Russia, null, "123"), true);

            Assert.Equal(new RegistrationData("Ann", "Lee", "ann@example.com", "123", "Acme", 0, true, 45, 0, false, string.Empty), sent);
        }

        [Fact]
        public void OtherFormSendsTheCountryValueAndTheChosenFields()
        {
            var sent = User.ToRegistrationData(new AdditionalUserData("Acme", PcNumber._100, Country.Russia, State.Kerala, "123"), false);

            Assert.Equal(new RegistrationData("Ann", "Lee", "ann@example.com", "123", "Acme", 100, false, 2774, 1174, false, string.Empty), sent);
        }
    }
}
