/*
 * Base for tiles that depend on premium services. It resolves the license state, premium
 * availability and product compatibility sources, and subscribes to their change events. Each
 * event traces its name and raises VisibilityChanged, so listeners recompute visibility through
 * IsVisible. Promotion is also limited to cases where some premium feature exists.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.PremiumServices.Services;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    public abstract class PremiumServicesTileVisibilityProviderBase : TileVisibilityProviderBase
    {
        private readonly IActiveLicenseStateProvider _licenseStateProvider;
        private readonly PremiumFeaturesAvailabilityProvider _premiumFeaturesAvailabilityProvider;
        private readonly KlProductCompatibilityEventsSubscription _klProductCompatibilityEventsSubscription;

        protected PremiumServicesTileVisibilityProviderBase(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
            // Resolved in the constructor, so these services must be registered before any derived
            // provider is built.
            this._licenseStateProvider = this.Container.Resolve<IActiveLicenseStateProvider>();
            this._premiumFeaturesAvailabilityProvider = this.Container.Resolve<PremiumFeaturesAvailabilityProvider>();
            this._klProductCompatibilityEventsSubscription = this.Container.Resolve<KlProductCompatibilityEventsSubscription>();

            // The handlers ignore event arguments. Any change from these three sources is treated
            // as a possible visibility change.
            this._licenseStateProvider.LicenseStateChanged += (_, _) => this.NotifyVisibilityChanged("LicenseStateChanged");
            this._premiumFeaturesAvailabilityProvider.AvailabilityChanged += (_, _) => this.NotifyVisibilityChanged("AvailabilityChanged");
            this._klProductCompatibilityEventsSubscription.OnProductSupportFlagsChangedEvent += () => this.NotifyVisibilityChanged("OnProductSupportFlagsChangedEvent");
        }

        /// <summary>
        /// Calls GetAvailability on every read and keeps no copy, so each check sees the current
        /// availability.
        /// </summary>
        protected PremiumFeatures PremiumFeatures =>
            this._premiumFeaturesAvailabilityProvider.GetAvailability();

        /// <summary>
        /// Both must hold. With no premium features the tile cannot be promoted, even when
        /// rebranding allows promo features.
        /// </summary>
        protected override bool IsPromoAllowed =>
            this.PremiumFeatures.HasAnyFeatures
            && base.IsPromoAllowed;

        /// <summary>
        /// Traces the event name, then raises VisibilityChanged through the base class.
        /// </summary>
        private void NotifyVisibilityChanged(string eventName)
        {
            this.Tracer.TraceInformation($"{eventName} event");
            this.OnVisibleChanged();
        }
    }
}
