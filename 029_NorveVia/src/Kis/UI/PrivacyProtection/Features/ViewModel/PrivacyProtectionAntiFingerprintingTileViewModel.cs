/*
 * Shows the anti-fingerprinting feature as a tile in the General privacy-protection section,
 * wrapping a separately built anti-fingerprinting tile view model. The constructor calls the
 * factory delegate once and keeps the result. Activation and deactivation run the base class logic
 * first, then forward the same call to the wrapped model when it is not null.
 */
using System;
using NorveVia.Kis.UI.AntiFingerprinting.ViewModel;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;

public sealed class PrivacyProtectionAntiFingerprintingTileViewModel : PrivacyProtectionTileViewModelBase
{
    /// <summary>
    /// Null when the factory returns null; activation and deactivation then do only the base work.
    /// </summary>
    public AntiFingerprintingTileViewModel? Underlying { get; }

    public PrivacyProtectionAntiFingerprintingTileViewModel(
        Func<AntiFingerprintingTileViewModel?> getAntiFingerprintingTileViewModel,
        ITileVisibilityProviderFactory tileVisibilityProviderFactory,
        FeaturePromoModeSelector promoModeSelector,
        NorveVia.Kis.UI.Services.IProductFeaturesProvider productFeaturesProvider,
        IFeatureAvailableTiersProvider featureAvailableTiersProvider,
        ViewNavigator viewNavigator,
        PurchaseScenarioHolder purchaseScenarioHolder,
        ProductUrlProvider urlProvider) :
        base(PrivacyProtectionSectionKind.General,
            FeatureId.AntiFingerprinting,
            FeatureCardTileType.AntiFingerprinting,
            tileVisibilityProviderFactory,
            promoModeSelector,
            productFeaturesProvider,
            featureAvailableTiersProvider,
            viewNavigator,
            purchaseScenarioHolder,
            urlProvider)
    {
        // The delegate runs only here, so the tile keeps this one instance for its lifetime.
        Underlying = getAntiFingerprintingTileViewModel.Invoke();
    }

    protected override void ActivateCore()
    {
        base.ActivateCore();
        ((IActivationAware?)Underlying)?.Activate();
    }

    protected override void DeactivateCore()
    {
        base.DeactivateCore();
        ((IActivationAware?)Underlying)?.Deactivate();
    }
}
