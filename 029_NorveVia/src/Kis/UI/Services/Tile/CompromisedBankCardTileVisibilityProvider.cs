/*
 * Decides whether the compromised bank card tile is shown. Premium services must be present, and
 * the feature must be available and not blocked by a feature flag. A country restriction hides the
 * tile only if the user has not already been shown the Idm region-restricted feature. The result
 * and its inputs are traced on each evaluation.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Tile;

public sealed class CompromisedBankCardTileVisibilityProvider(
    IProductFeature feature,
    FeatureCardTileType tileType,
    IUnityContainer container)
    : PremiumServicesTileVisibilityProviderBase(feature, tileType, container)
{
    private IUserAccountsCheckFeatureShownStorage _featureShownStorage;

    private readonly RegionRestrictedFeature _regionRestrictedFeature = RegionRestrictedFeature.Idm;

    protected override bool IsVisibleCore()
    {
        // The storage is resolved on first use and cached in the field. Because of
        // short-circuiting, the lambda runs only when country restrictions block the feature.
        Func<bool> isShown = () => (_featureShownStorage ??=
            Container.Resolve<IUserAccountsCheckFeatureShownStorage>()).IsFeatureShownToUser(_regionRestrictedFeature);

        bool blockedByCountryRestrictions = Feature.IsBlockedByCountryRestrictions;
        bool isFeatureFlagNotBlockingTheFeature = !Feature.IsBlockedByFeatureFlag;

        var isVisible = PremiumFeatures.HasPremiumServices && Feature.IsAvailable && isFeatureFlagNotBlockingTheFeature && (!blockedByCountryRestrictions || isShown.Invoke());

        Tracer.TraceInformation($"Visibility for {Feature.Id}: isVisible={isVisible}, isBlockedCountryRestrictions={blockedByCountryRestrictions}, isFeatureFlagEnabled={isFeatureFlagNotBlockingTheFeature}");
        return isVisible;
    }
}
