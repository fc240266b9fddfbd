using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class ProductStateExtensionTests
    {
        [Fact]
        public void KeyStates_MapByKeyTypeAndUnboundReason_UnlistedStateThrows()
        {
            Assert.Equal(LicenseState.GracePeriodWithOsActivationCode,
                ProductState.GracePeriod.NonSubscriptionStateToLicenseState(KeyType.OS, LicensingUnboundReason.Unknown));
            Assert.Equal(LicenseState.GracePeriod,
                ProductState.GracePeriod.NonSubscriptionStateToLicenseState(KeyType.Commercial, LicensingUnboundReason.Unknown));

            Assert.Equal(LicenseState.LicenseUnbound,
                ProductState.NoLicense.NonSubscriptionStateToLicenseState(KeyType.Commercial, LicensingUnboundReason.Revoked));
            Assert.Equal(LicenseState.LicenseBlocked,
                ProductState.NoLicense.NonSubscriptionStateToLicenseState(KeyType.Commercial, LicensingUnboundReason.MasterRemovedHisAccount));

            Assert.Throws<UnexpectedValueException>(() =>
                ProductState.SubscriptionExpired.NonSubscriptionStateToLicenseState(KeyType.Commercial, LicensingUnboundReason.Unknown));
        }

        [Fact]
        public void ActiveLicenseBlock_ShownOnlyForCommercialAndOsKeys()
        {
            Assert.True(KeyType.Commercial.MustShowActiveLicenseBlock());
            Assert.True(KeyType.OSUpgradeCode.MustShowActiveLicenseBlock());
            Assert.False(KeyType.ConvertedSubscription.MustShowActiveLicenseBlock());
            Assert.True(LicenseState.LicenseExpired.IsNoLicenseOrExpired());
            Assert.False(LicenseState.LicenseActive.IsNoLicenseOrExpired());
        }
    }
}
