/*
 * Defines the Who Calls promo tile in the general privacy-protection section. Its feature id and
 * tile type constants go to the shared base view model, together with the visibility, promo,
 * feature, tier, navigation, purchase and URL services. This class supplies only the learn-more
 * link and the primary-button navigation.
 */
using JetBrains.Annotations;

using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
  [UiEventStatistics(Send = Send.OnClicked)]
  public sealed class PrivacyProtectionWhoCallsTileViewModel : PrivacyProtectionTileViewModelBase
  {    
    /// <summary>
    /// These constants are the values handed to the base constructor. Because they are public, they
    /// can be read without an instance.
    /// </summary>
    public const FeatureId TileFeatureId = FeatureId.WhoCallsPromo;    
    public const FeatureCardTileType TileType = FeatureCardTileType.WhoCalls;

    public PrivacyProtectionWhoCallsTileViewModel(
      [NotNull] ITileVisibilityProviderFactory tileVisibilityProviderFactory,
      [NotNull] FeaturePromoModeSelector promoModeSelector,
      [NotNull] IProductFeaturesProvider productFeaturesProvider,
      [NotNull] ViewNavigator viewNavigator,
      [NotNull] IFeatureAvailableTiersProvider featureAvailableTiersProvider,
      [NotNull] PurchaseScenarioHolder purchaseScenarioHolder,
      [NotNull] ProductUrlProvider urlProvider)
      : base(PrivacyProtectionSectionKind.General,
        TileFeatureId,
        TileType,
        tileVisibilityProviderFactory,
        promoModeSelector,
        productFeaturesProvider,
        featureAvailableTiersProvider,
        viewNavigator, 
        purchaseScenarioHolder,
        urlProvider)
    {
    }

    /// <summary>
    /// Returns the Who Calls learn-more link from the URL provider.
    /// </summary>
    protected override string GetKbArticleId()
    {
      return UrlProvider.WhoCallsLearnMoreLink();
    }

    protected override void PrimaryButtonAction()
    {
      // Passes the shared EmptyPurchaseScenario instance, not a scenario from the
      // PurchaseScenarioHolder given to the base.
      ViewNavigator.ShowWhoCalls(EmptyPurchaseScenario.Instance);
    }
  }
}
