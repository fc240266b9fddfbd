namespace NorveVia.Kis.UI.Services.Search.Mappers
{
    using System;
    using System.Collections.Generic;

    using NorveVia.Kis.UI.PrivacyProtection.View;
    using NorveVia.Kis.UI.PrivacyProtection.View.Tiles;
    using NorveVia.Kis.UI.Services.Tile;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Maps a feature card tile to the feature it shows and to the navigation that brings the card
    /// into view. The table holds the cards whose feature and page the tile view models and pages
    /// name (the privacy page's cards); a card not in it has no entry.
    /// </summary>
    public sealed class FeatureCardInfoMapper
    {
        private readonly ITileVisibilityProviderFactory _tileVisibilityProviderFactory;
        private readonly IProductFeaturesProvider _productFeaturesProvider;
        private readonly Lazy<IViewNavigator> _viewNavigator;
        private readonly Dictionary<FeatureCardTileType, (FeatureId FeatureId, Action Navigate)> _cards;

        public FeatureCardInfoMapper(
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            IProductFeaturesProvider productFeaturesProvider,
            Lazy<IViewNavigator> viewNavigator)
        {
            _tileVisibilityProviderFactory = Guard.EnsureArgumentIsNotNull(tileVisibilityProviderFactory);
            _productFeaturesProvider = Guard.EnsureArgumentIsNotNull(productFeaturesProvider);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);

            _cards = new Dictionary<FeatureCardTileType, (FeatureId, Action)>
            {
                { FeatureCardTileType.Vpn, (FeatureId.VpnIntegration, ShowOnPage<PrivacyProtectionPage, VpnTile>) },
                { FeatureCardTileType.PasswordManager, (FeatureId.PasswordManager, ShowOnPage<PrivacyProtectionPage, PasswordManagerTile>) },
                { FeatureCardTileType.PasswordStatistics, (FeatureId.PasswordManagerPasswordCheck, ShowOnPage<PrivacyProtectionPage, PasswordStatisticsTile>) },
                { FeatureCardTileType.WebCamControl, (FeatureId.WebCamControl, ShowOnPage<PrivacyProtectionPage, WebCamControlTile>) },
                { FeatureCardTileType.WhoCalls, (FeatureId.WhoCallsPromo, ShowOnPage<PrivacyProtectionPage, WhoCallsTile>) },
            };
        }

        /// <summary>
        /// A new provider on each call, for the card's feature and tile type.
        /// </summary>
        public ITileVisibilityProvider GetFeatureCardVisibilityProvider(FeatureCardTileType tileType)
        {
            IProductFeature feature = _productFeaturesProvider.GetFeatureById(_cards[tileType].FeatureId);
            return _tileVisibilityProviderFactory.Create(feature, tileType);
        }

        public Action GetNavigationAction(FeatureCardTileType tileType) => _cards[tileType].Navigate;

        private void ShowOnPage<TPage, TTile>()
            where TPage : System.Windows.FrameworkElement
            where TTile : System.Windows.FrameworkElement
            => _viewNavigator.Value.NavigateToElementOnPageAndDoAction<TPage, TTile>();
    }
}
