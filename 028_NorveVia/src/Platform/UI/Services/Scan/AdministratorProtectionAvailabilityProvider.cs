/*
 * Decides whether administrator protection can be offered: never for product types where IsKes()
 * holds, otherwise as a feature flag says, read lazily.
 */
using System;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Services.Scan;

public sealed class AdministratorProtectionAvailabilityProvider : IAdministratorProtectionAvailabilityProvider
{
    private readonly ProductType _productType;
    private readonly Lazy<FeatureFlagsProvider> _featureFlagsProvider;

    public AdministratorProtectionAvailabilityProvider(
        ProductType productType,
        Lazy<FeatureFlagsProvider> featureFlagsProvider)
    {
        _productType = productType;
        // Only the Lazy wrapper is checked for null here; the flags provider itself is created on
        // first use.
        _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
    }

    /// <summary>
    /// The &amp;&amp; short-circuits, so the flags provider is never resolved when IsKes() is true.
    /// </summary>
    public bool IsAdministratorProtectionAvailable => !_productType.IsKes() &&
        _featureFlagsProvider.Value.IsAdministratorProtectionSettingsAvailable;
}
