/*
 * Keeps a snapshot of the available protection features, loaded from a native provider at
 * construction and reloaded whenever the events subscription reports a change. Each reload swaps
 * in the new list under a lock, resets a stored popup flag when both basic VPN protection and
 * anti-banner are present, and then raises FeaturesChanged. IsAvailable reads the current list
 * under the same lock. If the provider returns a failing result code, the error is logged but the
 * returned list is still used.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class VpnFeaturesService
    {
        /// <summary>
        /// Starts with an empty handler, so FeaturesChanged can be invoked without a null check
        /// even when no one has subscribed.
        /// </summary>
        public event Action FeaturesChanged = () => { };

        public VpnFeaturesService(IProtectionFeaturesProvider vpnFeaturesProvider,
            UserSettingsStorage userSettingsStorage,
            ProtectionFeaturesEventsSubscription vpnFeaturesEventsSubscription)
        {
            _vpnFeaturesProvider = Guard
                .EnsureArgumentIsNotNull(vpnFeaturesProvider, nameof(vpnFeaturesProvider));

            _userSettingsStorage = Guard
                .EnsureArgumentIsNotNull(userSettingsStorage, nameof(userSettingsStorage));

            _vpnFeaturesEventsSubscription = Guard
                .EnsureArgumentIsNotNull(vpnFeaturesEventsSubscription, nameof(vpnFeaturesEventsSubscription));

            // The subscription is made before the first load, so a change reported during
            // construction also triggers a reload.
            _vpnFeaturesEventsSubscription.OnAvailableFeaturesChangedEvent += OnAvailableFeaturesChanged;

            UpdateFeatures();
        }

        public bool IsAvailable(ProtectionFeature feature)
        {
            lock (_lockObject)
            {
                return _features.Contains(item => item == feature);
            }
        }

        /// <summary>
        /// The list passed in by the event is ignored; the current set is always fetched again from
        /// the provider.
        /// </summary>
        private void OnAvailableFeaturesChanged(IList<ProtectionFeature> features)
        {
            Tracer.TraceInformation("Available features changed");
            UpdateFeatures();
        }

        private void UpdateFeatures()
        {
            var features = LoadFeatures();
            lock (_lockObject)
            {
                _features = features;
            }
            
            // The flag is cleared only when both features are present; if either one is missing,
            // the stored value is left as it was.
            if (IsAvailable(ProtectionFeature.BasicVpnProtection) && IsAvailable(ProtectionFeature.AntiBanner))
            {
                _userSettingsStorage.HidePrivateBrowsingAndAntiBannerAreUnavaliablePopUp = false;
            }
            
            // Raised on whichever thread ran the update, which is either the constructing thread
            // or the thread that raised the subscription event.
            FeaturesChanged();
        }

        private IList<ProtectionFeature> LoadFeatures()
        {
            var result = _vpnFeaturesProvider.GetAvailableFeatures(out var features);
            if (result != ResultCode.sOk)
            {
                Tracer.TraceError($"Failed to load Features: {result}");
            }

            Tracer.TraceDebug($"Loaded available features: {string.Join(", ", features)}");

            return features;
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(Log.TraceComponents.FeaturesAvailable);

        private readonly IProtectionFeaturesProvider _vpnFeaturesProvider;
        private readonly ProtectionFeaturesEventsSubscription _vpnFeaturesEventsSubscription;
        private readonly UserSettingsStorage _userSettingsStorage;
        private IList<ProtectionFeature> _features = new List<ProtectionFeature>();
        /// <summary>
        /// Static, so every instance of the service shares this one lock.
        /// </summary>
        private static readonly object _lockObject = new object();
    }
}
