/*
 * Keeps a feature tile's blocked state in step with its product feature while the tile is active.
 * Activation runs the base activation, then refreshes once, then subscribes to the feature's state
 * changes. After that, every change calls Update, which notifies listeners of the blocked-related
 * properties. Deactivation removes the subscription.
 */
using System;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.Protection.ViewModel
{
    public abstract class FeatureBoundStatusBarViewModel : TileViewModelBase, IActivationAware
    {
        protected FeatureBoundStatusBarViewModel(FeatureId featureId, FeatureCardTileType tileType, ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector, IProductFeaturesProvider featuresProvider, string traceComponent, IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder, ProductUrlProvider urlProvider)
            : base(featureId, tileType, traceComponent, tileVisibilityProviderFactory, promoModeSelector, featuresProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
        }

        /// <summary>
        /// A tile in promo state is never reported as blocked, whatever the feature says; otherwise
        /// it mirrors Feature.IsBlocked.
        /// </summary>
        public override bool IsBlocked => !IsInPromoState && Feature.IsBlocked;

        protected override void ActivateCore()
        {
            base.ActivateCore();
            // The refresh runs before the subscription, so the view gets the current state even if
            // the feature never raises a change later.
            Update();
            Feature.AddHandled(OnProductFeatureStateChanged);
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            // Removing the same handler that ActivateCore added stops later feature changes from
            // reaching this tile while it is inactive.
            Feature.RemoveHandled(OnProductFeatureStateChanged);
        }

        protected virtual void Update()
        {
            Tracer.TraceInformation($"Update(). {nameof(IsBlocked)} = {IsBlocked}");
            // Both properties are raised together because IsInAnyPromoModeOrBlocked can change
            // whenever IsBlocked does.
            RaisePropertyChanged(nameof(IsBlocked), nameof(IsInAnyPromoModeOrBlocked));
        }

        private void OnProductFeatureStateChanged(object? sender, EventArgs e)
        {
            Update();
        }
    }
}
