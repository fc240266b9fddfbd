extern alias kart;
using System;
using kart::NorveVia.Kart.UI.Registration.ViewModel;
using kart::NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Platform.Services;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The statistics of the registration form's first step: each field counts as filled (given
    /// and valid), unfilled (empty; the consent when not given) or invalid (given, not valid).
    /// </summary>
    public class RegistrationStatisticProviderTests
    {
        private static RegistrationViewModel Form(string firstName, string lastName, string email) =>
            new(new Lazy<OpenUrlInDefaultBrowser>(() => throw new InvalidOperationException()), new ValidatorsFactory(), new UserData(firstName, lastName, email));

        [Fact]
        public void StatisticsSortEachFieldByItsState()
        {
            var form = Form("Ann", null, "ann@");

            Assert.Equal(new[] { "firstName" }, RegistrationStatisticProvider.GetFilledFieldIds(form));
            Assert.Equal(new[] { "lastName", "subscriptionOptIn" }, RegistrationStatisticProvider.GetUnfilledFieldIds(form));
            Assert.Equal(new[] { "email" }, RegistrationStatisticProvider.GetInvalidFieldIds(form));
        }
    }
}
