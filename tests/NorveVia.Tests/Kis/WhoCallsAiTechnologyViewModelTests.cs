using System.Reflection;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    public class WhoCallsAiTechnologyViewModelTests
    {
        [Theory]
        [InlineData(true, false, ProductType.DravezaPayt, true)]
        [InlineData(false, false, ProductType.DravezaPayt, false)]
        [InlineData(true, true, ProductType.DravezaPayt, false)]
        [InlineData(true, false, ProductType.DaldarioSmallOfficeSecurityForPersonalComputer, false)]
        public void TheWhoCallsCardShowsOnlyForAnAvailableUnblockedFeatureOutsideZennonix(
            bool isAvailable, bool isBlocked, ProductType productType, bool expected)
        {
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            ((FakeProxy)(object)feature).Values["IsAvailable"] = isAvailable;
            ((FakeProxy)(object)feature).Values["IsBlocked"] = isBlocked;
            var provider = DispatchProxy.Create<IProductFeaturesProvider, FakeProxy>();
            ((FakeProxy)(object)provider).Values["GetFeatureById"] = feature;

            var viewModel = new WhoCallsAiTechnologyViewModel(provider, productType);

            Assert.Equal(expected, viewModel.IsAvailable);
            Assert.Equal(AiTechnologyType.WhoCalls, viewModel.TechnologyType);
            Assert.Equal(new object[] { FeatureId.Dubicatalog }, ((FakeProxy)(object)provider).Args["GetFeatureById"]);
        }
    }
}
