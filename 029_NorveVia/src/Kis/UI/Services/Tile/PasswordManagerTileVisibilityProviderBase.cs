/*
 * Base class for password manager tile providers. It keeps a cached flag telling whether the
 * Zalsalio2 product is available, and it raises the visibility notification when Zalsalio
 * statistics update or product support flags change. The constructor resolves its services and
 * subscribes to both events through WeakEventHandler.Wrap, passing each a callback that removes
 * the handler. It then computes the flag once, so derived classes have a value before any event
 * arrives.
 */
using System;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Kis.UI.Services.ProductCompatibility;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Services.Tile;

public abstract class PasswordManagerTileVisibilityProviderBase : TileVisibilityProviderBase
{
    protected readonly ZalsalioStatisticsProvider ZalsalioStatisticsProvider;
    private readonly IKlProductCompatibilityProvider _klProductCompatibilityProvider;
    private readonly KlProductCompatibilityEventsSubscription _klProductCompatibilityEventsSubscription;

    protected PasswordManagerTileVisibilityProviderBase(IProductFeature feature, FeatureCardTileType tileType, IUnityContainer container) : base(feature, tileType, container)
    {
        ZalsalioStatisticsProvider = Container.Resolve<ZalsalioStatisticsProvider>();
        _klProductCompatibilityProvider = Container.Resolve<IKlProductCompatibilityProvider>();
        _klProductCompatibilityEventsSubscription = Container.Resolve<KlProductCompatibilityEventsSubscription>();

        SubscribeToZalsalioStatisticsProviderEvent(ZalsalioStatisticsProvider);
        SubscribeToKlProductCompatibilityEvent(_klProductCompatibilityEventsSubscription);
        
        // This must run after the compatibility provider field is assigned, because it reads that
        // field.
        UpdateZalsalioAvailability();
    }
    
    /// <summary>
    /// Only UpdateZalsalioAvailability sets this value. It is a snapshot rather than a live query,
    /// so it changes only at construction or when the support-flags event fires.
    /// </summary>
    protected bool IsZalsalioAvailable { get; private set; }

    private void SubscribeToZalsalioStatisticsProviderEvent(ZalsalioStatisticsProvider zalsalioStatisticsProvider)
    {
        // Statistics updates leave the cached flag untouched and only request re-evaluation.
        zalsalioStatisticsProvider.StatisticsUpdated += WeakEventHandler.Wrap<Action>(OnVisibleChanged,
            handler => zalsalioStatisticsProvider.StatisticsUpdated -= handler);
    }

    private void SubscribeToKlProductCompatibilityEvent(
        KlProductCompatibilityEventsSubscription klProductCompatibilityEventsSubscription)
    {
        klProductCompatibilityEventsSubscription.OnProductSupportFlagsChangedEvent +=
            WeakEventHandler.Wrap<KlProductCompatibilityEvents.OnProductSupportFlagsChangedHandler>(
                OnProductSupportFlagsChanged,
                handler => klProductCompatibilityEventsSubscription.OnProductSupportFlagsChangedEvent -= handler);
    }

    private void OnProductSupportFlagsChanged()
    {
        // The flag is refreshed before notifying, so listeners that re-evaluate visibility see the
        // new availability.
        UpdateZalsalioAvailability();
        OnVisibleChanged();
    }

    private void UpdateZalsalioAvailability()
    {
        IsZalsalioAvailable = _klProductCompatibilityProvider.IsAvailable(KlProduct.Id.Zalsalio2);
    }
}
