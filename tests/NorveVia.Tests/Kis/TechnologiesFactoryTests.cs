using System.Linq;
using System.Reflection;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Kis.UI.SalesPitches.Services;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    public class TechnologiesFactoryTests
    {
        [Fact]
        public void EachCallBuildsAllEightCardsAfreshInThePageOrder()
        {
            var provider = DispatchProxy.Create<IProductFeaturesProvider, FakeProxy>();
            ((FakeProxy)(object)provider).Values["GetFeatureById"] = DispatchProxy.Create<IProductFeature, FakeProxy>();
            var factory = new TechnologiesFactory(
                () => new MainAiTechnologyViewModel(),
                () => new WebAiTechnologyViewModel(),
                () => new AppsAiTechnologyViewModel(),
                () => new FilesAiTechnologyViewModel(),
                () => new SafeMoneyAiTechnologyViewModel(),
                () => new SafeKidsAiTechnologyViewModel(ProductType.DravezaPayt),
                () => new WhoCallsAiTechnologyViewModel(provider, ProductType.DravezaPayt),
                () => new ZalsalioAiTechnologyViewModel());

            var first = factory.CreateTechnologies();
            var second = factory.CreateTechnologies();

            Assert.Equal(
                new[]
                {
                    AiTechnologyType.Main, AiTechnologyType.Web, AiTechnologyType.Apps, AiTechnologyType.Files,
                    AiTechnologyType.SafeMoney, AiTechnologyType.SafeKids, AiTechnologyType.Zalsalio, AiTechnologyType.WhoCalls
                },
                first.Select(t => t.TechnologyType));
            Assert.All(first.Zip(second), pair => Assert.NotSame(pair.First, pair.Second));
        }
    }
}
