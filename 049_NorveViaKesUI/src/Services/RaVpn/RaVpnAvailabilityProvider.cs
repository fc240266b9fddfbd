/*
 * Reports whether the remote-access VPN feature is installed by asking the product feature
 * provider once, in the constructor, for RaVpnProtectionFeature. The answer is stored, so later
 * changes to installed features are not reflected.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.RaVpn;

/// <summary>
/// Реализация провайдера доступности VPN
/// </summary>
public sealed class RaVpnAvailabilityProvider : IRaVpnAvailabilityProvider
{
    /// <inheritdoc cref="IRaVpnAvailabilityProvider"/>
    public RaVpnAvailabilityProvider(IProductFeatureProvider featureProvider)
    {
        // A null provider fails here, before the feature query.
        Guard.ArgumentIsNotNull(featureProvider, nameof(featureProvider));
        
        IsVpnInstalled = featureProvider.IsProductFeatureInstalled(KesProductFeatures.RaVpnProtectionFeature);
    }

    /// <inheritdoc cref="IRaVpnAvailabilityProvider"/>
    public bool IsVpnInstalled { get; }
}
