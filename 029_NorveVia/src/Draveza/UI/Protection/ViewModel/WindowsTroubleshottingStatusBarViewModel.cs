/*
 * Status-bar view model for the Windows post-infection troubleshooting feature. It hands that
 * feature's id, tile type, a name string and the injected services to the
 * FeatureBoundStatusBarViewModel base. It exposes a command that opens the troubleshooting wizard
 * through the navigator, and supplies the URL provider's learn-more link as its article id.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Feature;
using NorveVia.Kis.UI.Common.Services.Feature.Model;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Protection.ViewModel
{
    [UiEventStatistics]
    public sealed class WindowsTroubleshottingStatusBarViewModel : FeatureBoundStatusBarViewModel
    {
        public WindowsTroubleshottingStatusBarViewModel(IViewNavigator viewNavigator, ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector, IProductFeaturesProvider featuresProvider, IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder, ProductUrlProvider urlProvider) : base(
            FeatureId.WindowsPostinfectionTroubleshooting, FeatureCardTileType.WindowsPostinfectionTroubleshooting, tileVisibilityProviderFactory, promoModeSelector, featuresProvider, "WindowsTroubleshotting", featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
            // The navigator is checked here because the base never receives it; it is only
            // captured by the command's lambda, so a null would otherwise surface only when the
            // command runs.
            Guard.ArgumentIsNotNull(viewNavigator);

            // The wizard is opened with EmptyPurchaseScenario.Instance, so no purchase scenario
            // goes with it.
            ShowWindowsTroubleshootingWizard = new DelegateCommand(() => viewNavigator.ShowWindowsTroubleshootingWizard(EmptyPurchaseScenario.Instance));
        }

        public ICommand ShowWindowsTroubleshootingWizard { get; }

        /// <summary>
        /// The override's result comes from the troubleshooting learn-more link rather than a fixed
        /// article id string.
        /// </summary>
        protected override string GetKbArticleId()
        {
            return UrlProvider.TroubleShootingLearnMoreLink();
        }
    }
}
