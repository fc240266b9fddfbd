/*
 * Reports smart home availability from the premium services feature alone, and exposes that
 * feature's state changes as AvailabilityChanged.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.SmartHome.Services;

public sealed class SmartHomeAvailabilityProvider
{
    private readonly IProductFeature _premiumServicesFeature;
    private readonly IProductFeature[] _observableFeatures;

    public SmartHomeAvailabilityProvider(IProductFeaturesProvider featuresProvider)
    {
        Guard.ArgumentIsNotNull(featuresProvider);

        // The single feature is kept both in its field and in the array, so the event accessors
        // can forward subscriptions the same way as the other availability providers.
        _observableFeatures =
        [
            _premiumServicesFeature = featuresProvider.GetFeatureById(FeatureId.PremiumServices)
        ];
    }

    public event EventHandler? AvailabilityChanged
    {
        add => _observableFeatures.ForEach(feature => feature.StateChanged += value);
        remove => _observableFeatures.ForEach(feature => feature.StateChanged -= value);
    }

    /// <summary>
    /// Both properties query the feature on every read instead of caching, so they reflect its
    /// current state after a change is raised.
    /// </summary>
    public bool IsAvailable => _premiumServicesFeature.IsAvailableAndNotBlocked();

    public bool IsBlocked => _premiumServicesFeature.IsBlocked;
}
