using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using Xunit;
using LicenseState = NorveVia.Platform.UI.Shell.Services.LicenseState;
using ProductState = NorveVia.UI.Platform.Services.ProductState;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// What the licence pages show of a licence snapshot: whether it is active, and whether its
    /// expiration date means anything (the first product state that matters decides).
    /// </summary>
    public class LicenseStateExtensionsTests
    {
        [Theory]
        [InlineData(LicenseState.Absent, false)]
        [InlineData(LicenseState.Blocked, false)]
        [InlineData(LicenseState.NoState, false)]
        [InlineData(LicenseState.NotActivatedGpBlocked, false)]
        [InlineData(LicenseState.BlockedGpBlocked, false)]
        [InlineData(LicenseState.SubscriptionActive, true)]
        public void OnlyTheAbsentAndBlockedStatesHaveNoActiveLicense(LicenseState licenseState, bool expected)
        {
            Assert.Equal(expected, new InternalLicenseState { LicenseState = licenseState }.HasActiveLicense());
        }

        [Theory]
        [InlineData(ProductState.SubscriptionExpired, KeyType.Commercial, SubscriptionStatus.Active, false)]
        [InlineData(ProductState.ActiveSubscriptionAvailable, KeyType.Commercial, SubscriptionStatus.Active, true)]
        [InlineData(ProductState.ActiveKeyAvailableActiveSubscriptionAvailable, KeyType.Subscription, SubscriptionStatus.Pending, false)]
        [InlineData(ProductState.ActiveKeyAvailableActiveSubscriptionAvailable, KeyType.ConvertedSubscription, SubscriptionStatus.OptoutByUser, false)]
        [InlineData(ProductState.ActiveKeyAvailableActiveSubscriptionAvailable, KeyType.Subscription, SubscriptionStatus.Active, true)]
        [InlineData(ProductState.ActiveKeyAvailableActiveSubscriptionAvailable, KeyType.Commercial, SubscriptionStatus.Pending, true)]
        public void TheFirstProductStateThatMattersDecidesWhetherTheDateIsShown(ProductState secondState, KeyType keyType, SubscriptionStatus status, bool expected)
        {
            var state = new InternalLicenseState
            {
                LicenseState = LicenseState.SubscriptionActive,
                LicenseProductStates = new[] { ProductState.ActiveSubscriptionAvailable, secondState },
                KeyType = keyType,
                SubscriptionStatus = status,
            };

            Assert.Equal(expected, state.HasLicenseExpirationDate());
        }

        [Fact]
        public void AnInactiveLicenseHasNoExpirationDate()
        {
            Assert.False(new InternalLicenseState { LicenseProductStates = new[] { ProductState.AllOk } }.HasLicenseExpirationDate());
        }
    }
}
