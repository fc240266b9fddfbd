/*
 * Shows the phone-number check tile when premium services and the feature are available, unless
 * the country is blocked and the feature has not already been shown to this user. Each result is
 * traced.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using System;

    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    public sealed class PhoneNumberCheckTileVisibilityProvider : PremiumServicesTileVisibilityProviderBase
    {
        /// <summary>
        /// Key used to ask the storage whether this region-restricted feature was already shown.
        /// </summary>
        private readonly RegionRestrictedFeature _regionRestrictedFeature =
            RegionRestrictedFeature.UserAccountsPhoneNumberCheck;

        private readonly Lazy<IUserAccountsCheckFeatureShownStorage> _featureShownStorage;

        public PhoneNumberCheckTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
            // The storage is resolved on first use, not during construction.
            _featureShownStorage = new Lazy<IUserAccountsCheckFeatureShownStorage>(
                () => container.Resolve<IUserAccountsCheckFeatureShownStorage>());
        }

        protected override bool IsVisibleCore()
        {
            // A delegate, so the storage is resolved and queried only when the country is blocked.
            var isShown = () => _featureShownStorage.Value.IsFeatureShownToUser(_regionRestrictedFeature);

            var isBlockedCountry = this.Feature.IsBlockedByCountryRestrictions;
            // Example: premium services and availability true, blocked country, already shown
            // gives true. The same case not yet shown gives false. If HasPremiumServices is false,
            // isShown is never called.
            var isVisible = this.PremiumFeatures.HasPremiumServices && this.Feature.IsAvailable &&
                            (!isBlockedCountry || isShown());

            this.Tracer.TraceInformation(
                $"Visibility for {this.Feature.Id}: isVisible={isVisible}, isBlockedCountryRestrictions={isBlockedCountry}");
            
            return isVisible;
        }
    }
}
