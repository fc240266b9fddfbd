/*
 * Base for all header tile visibility providers. IsVisible combines a promotion check with the
 * subclass's IsVisibleCore and traces the outcome. The constructor resolves product type,
 * rebranding parameters and the promo selector from the container. FinishInitialization must be
 * called once afterward to subscribe to the feature's changes. Those changes, and subclass events
 * through OnVisibleChanged, raise VisibilityChanged so consumers call IsVisible again.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using System;
    using System.Threading;

    using NorveVia.Kis.UI.Services.Rebranding;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Base tile visibility provider for feature card in header
    /// </summary>
    public abstract class TileVisibilityProviderBase : ITileVisibilityProvider
    {
        /// <summary>
        /// 0 until FinishInitialization runs, then 1. It is an int so Interlocked.CompareExchange
        /// can swap it atomically.
        /// </summary>
        private int _initialized = 0;

        private readonly IRebrandingParameters _rebrandingParameters;
        private readonly FeaturePromoModeSelector _promoModeSelector;

        protected TileVisibilityProviderBase(IProductFeature feature, FeatureCardTileType tileType, IUnityContainer container)
        {
            this.Feature = feature;
            this.TileType = tileType;
            this.Container = container;
            // Resolved once. The property has no setter, so the product type is fixed for the
            // provider's lifetime.
            this.ProductType = container.Resolve<ProductType>();
            this._rebrandingParameters = container.Resolve<IRebrandingParameters>();
            this._promoModeSelector = container.Resolve<FeaturePromoModeSelector>();
            // The tracer is created last and used by IsVisible and the change handlers.
            this.Tracer = ComponentTracer.Get("Features", this);
        }

        /// <summary>
        /// Feature card tile type
        /// </summary>
        public FeatureCardTileType TileType { get; }

        /// <summary>
        /// Feature id
        /// </summary>
        public FeatureId FeatureId => this.Feature.Id;

        /// <inheritdoc />
        public event EventHandler VisibilityChanged = (_, _) => { };

        /// <summary>
        /// Tile visiblity
        /// </summary>
        public bool IsVisible(bool canPromote = true)
        {
            // If canPromote is false, the promo selector and IsPromoAllowed are not evaluated and
            // promoted is false.
            bool promoted = canPromote && this._promoModeSelector.IsAnyPromoMode(this.Feature.Id, this.TileType) && this.IsPromoAllowed;

            // A promoted tile is shown without calling IsVisibleCore, so promotion overrides every
            // feature rule.
            bool isVisible = promoted || this.IsVisibleCore();

            this.Tracer.TraceInformation($"Visibility of tile {this.TileType} (FeatureId: {this.Feature.Id}): {isVisible}. Can promote: {canPromote}, is promoted: {promoted}.");
            
            return isVisible;
        }

        /// <summary>
        /// Additional Promo visibility check.
        /// </summary>
        protected virtual bool IsPromoAllowed => !this._rebrandingParameters.ShouldHidePromoFeatures;

        /// <summary>
        /// Must be called after constructor is fully executed, so that protected and other interface properties are accessible.
        /// </summary>
        internal void FinishInitialization()
        {
            // CompareExchange returns the previous value. A second call sees 1, so the asserted
            // condition is false.
            Guard.Assert (Interlocked.CompareExchange(ref this._initialized, 1, 0) == 0);
            // Subscribes OnSettingsChanged to the feature, so feature changes lead to a
            // VisibilityChanged event.
            this.Feature.AddWeakHandled(this.OnSettingsChanged);
        }

        /// <summary>
        /// Notifies about visibility being changed.
        /// </summary>
        protected void OnVisibleChanged() => this.VisibilityChanged(this, EventArgs.Empty);

        protected IProductFeature Feature { get; }
        protected ProductType ProductType { get; }
        protected abstract bool IsVisibleCore();
        protected ComponentTracer Tracer { get; }
        protected IUnityContainer Container { get; }

        /// <summary>
        /// Raises VisibilityChanged with no recomputation here. Listeners must call IsVisible
        /// themselves.
        /// </summary>
        private void OnSettingsChanged(object? sender, EventArgs args)
        {
            this.Tracer.TraceInformation("Received a StateChanged event. Need to recalculate visibility.");
            this.OnVisibleChanged();
        }
    }
}
