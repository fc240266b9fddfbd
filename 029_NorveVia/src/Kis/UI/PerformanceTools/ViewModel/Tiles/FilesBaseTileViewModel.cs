/*
 * Serves as the shared base for Performance Tools tiles whose page is a FilesBaseViewModel. The
 * derived class picks the tile type, while the feature id and the "PerformanceTools" string are
 * fixed here. The tile reports itself blocked according to the page view model unless it is
 * showing a promo. While active, it listens to the base Feature's StateChanged event so that
 * bindings re-read IsBlocked whenever that state moves.
 */
using System;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Common.Services.Purchase;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Tiles
{
    public abstract class FilesBaseTileViewModel : TileViewModelBase, IStatisticsViewModelProvider, IActivationAware
    {
        /// <summary>
        /// The tile type comes from the derived class. TileFeatureId is a constant, so it can
        /// appear in the base(...) call, where no instance member is reachable yet.
        /// </summary>
        public FilesBaseTileViewModel(FeatureCardTileType tileType,
                                      ITileVisibilityProviderFactory tileVisibilityProviderFactory,
                                      FeaturePromoModeSelector promoModeSelector,
                                      IProductFeaturesProvider productFeatureProvider,
                                      FilesBaseViewModel featureViewModel,
                                      IFeatureAvailableTiersProvider featureAvailableTiersProvider,
                                      PurchaseScenarioHolder purchaseScenarioHolder,
                                      ProductUrlProvider urlProvider)
                                                           : base(TileFeatureId,
                                                                  tileType,
                                                                  "PerformanceTools",
                                                                  tileVisibilityProviderFactory,
                                                                  promoModeSelector,
                                                                  productFeatureProvider,
                                                                  featureAvailableTiersProvider,
                                                                  purchaseScenarioHolder,
                                                                  urlProvider)
        {
            FeatureViewModel = featureViewModel.EnsureArgumentIsNotNull(nameof(featureViewModel));
        }

        /// <summary>
        /// Promo state wins: with IsInPromoState true this is false whatever the page says;
        /// otherwise it equals FeatureViewModel.IsBlocked.
        /// </summary>
        public override bool IsBlocked => !IsInPromoState && FeatureViewModel.IsBlocked;

        public const FeatureId TileFeatureId = FeatureId.PerformanceTools;

        public FilesBaseViewModel FeatureViewModel { get; }

        protected override void ActivateCore()
        {
            Feature.StateChanged += OnFeatureStateChanged;

            // Raised once on activation because the feature state may have changed while the tile
            // was not listening.
            RaisePropertyChanged(nameof(IsBlocked));
        }

        protected override void DeactivateCore()
        {
            // Removes the handler added in ActivateCore, so an inactive tile raises no IsBlocked
            // changes; the two calls have to alternate.
            Feature.StateChanged -= OnFeatureStateChanged;
        }

        /// <summary>
        /// Sender and arguments are ignored; any state change just makes bindings re-read
        /// IsBlocked.
        /// </summary>
        private void OnFeatureStateChanged(object sender, EventArgs e) => RaisePropertyChanged(nameof(IsBlocked));


        #region IStatisticsViewModelProvider Members

        /// <summary>
        /// Statistics code receives the page view model, not the tile itself.
        /// </summary>
        object IStatisticsViewModelProvider.ViewModel => FeatureViewModel;

        #endregion
    }
}
