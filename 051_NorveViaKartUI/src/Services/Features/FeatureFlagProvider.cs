using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Services.Features
{
    /// <summary>
    /// Answers Kart's scan features from the product's feature flags (the kart_* flags); a feature
    /// without a flag is unknown (null). Every call asks the flags again.
    /// </summary>
    public sealed class FeatureFlagProvider : IFeatureFlagProvider
    {
        private readonly IFeatureFlags _featureFlags;

        public FeatureFlagProvider(IFeatureFlags featureFlags)
        {
            _featureFlags = featureFlags.EnsureArgumentIsNotNull(nameof(featureFlags));
        }

        public bool? IsAvailable(FeatureId featureId) =>
            featureId.TryGetKartFeatureFlag(out var flag) ? _featureFlags.IsFeatureEnabled(flag) : null;
    }

    public static class KartFeatureExtensions
    {
        private static readonly Dictionary<FeatureId, string> _flags = new()
        {
            { FeatureId.VulnerabilityScan, FeatureFlags.KartVulnScan },
            { FeatureId.MalwareScan, FeatureFlags.KartMalwareScan },
            { FeatureId.DownloadScan, FeatureFlags.KartDownloadScan },
        };

        /// <summary>
        /// A feature that Kart turns on and off by a feature flag.
        /// </summary>
        public static bool IsKartFeature(this FeatureId featureId) => _flags.ContainsKey(featureId);

        internal static bool TryGetKartFeatureFlag(this FeatureId featureId, out string flag) =>
            _flags.TryGetValue(featureId, out flag);
    }
}
