using System;
using System.Reflection;
using System.Threading.Tasks;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.OfferPrices.Services;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// Which prices the store asks for: purchase prices without an activation code or for a
    /// sub-account, none for a provider's (Xsp) licence, renewal prices otherwise; a kind of request
    /// the product does not allow cancels the load.
    /// </summary>
    public class OfferPricesServiceTests
    {
        [Theory]
        [InlineData(LicenseState.NoActivationCodeProvided, true, false, RequestKind.Purchase)]
        [InlineData(LicenseState.SubscriptionActive, true, false, null)]
        [InlineData(LicenseState.SubscriptionActive, false, true, RequestKind.Purchase)]
        [InlineData(LicenseState.SubscriptionActive, false, false, RequestKind.Renewal)]
        public async Task TheLicenceDecidesWhichPricesAreAskedFor(LicenseState state, bool isXsp, bool isSubAccount, RequestKind? asked)
        {
            var licence = DispatchProxy.Create<IActiveLicenseStateProvider, FakeProxy>();
            ((FakeProxy)(object)licence).Values["LicenseState"] = state;
            ((FakeProxy)(object)licence).Values["IsXsp"] = isXsp;
            ((FakeProxy)(object)licence).Values["IsSubAccount"] = isSubAccount;
            var offers = DispatchProxy.Create<IAcquisitionOfferProvider, FakeProxy>();
            var service = new OfferPricesService(licence, new OfferPricesProvider(offers), new ProductCatalogProvider(new ProductCatalogProviderTests.Catalogs()));

            var load = service.GetOffersAsync();

            if (asked == null)
            {
                Assert.Empty(await load);
                Assert.False(((FakeProxy)(object)offers).Args.ContainsKey("AreOfferRequestsAllowed"));
                return;
            }

            await Assert.ThrowsAsync<TaskCanceledException>(() => load);
            Assert.Equal(asked, ((FakeProxy)(object)offers).Args["AreOfferRequestsAllowed"][0]);
        }
    }
}
