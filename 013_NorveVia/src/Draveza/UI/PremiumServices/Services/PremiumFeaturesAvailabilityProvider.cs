/*
 * Reads six product features and reports which premium capabilities are currently usable.
 * PremiumFeaturesAvailabilityProvider fetches each feature once at construction and builds a fresh
 * PremiumFeatures snapshot on every GetAvailability call. Its AvailabilityChanged event forwards
 * subscriptions to all six features' StateChanged events, so listeners re-query after any change.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PremiumServices.Services;

/// <summary>
/// Immutable snapshot of feature availability. Its derived flags each consider only some of the six
/// features.
/// </summary>
public sealed class PremiumFeatures
{
    public PremiumFeatures(
        bool hasPremiumSupport,
        bool hasPremiumServices,
        bool hasPasswordManagerDocuments,
        bool hasPhoneNumberCheck,
        bool hasBankCardCheck,
        bool hasIdentityShield)
    {
        HasPremiumSupport = hasPremiumSupport;
        HasPremiumServices = hasPremiumServices;
        HasPasswordManagerDocuments = hasPasswordManagerDocuments;
        HasPhoneNumberCheck = hasPhoneNumberCheck;
        HasBankCardCheck = hasBankCardCheck;
        HasIdentityShield = hasIdentityShield;
    }

    public bool HasPremiumSupport { get; }
    public bool HasPremiumServices { get; }
    public bool HasPasswordManagerDocuments { get; }
    public bool HasPhoneNumberCheck { get; }
    public bool HasBankCardCheck { get; }
    public bool HasIdentityShield { get; }
    public bool HasNoFeatures => !HasAnyFeatures;
    /// <summary>
    /// Only premium support, premium services and identity shield count here. A snapshot with just
    /// the password manager documents, phone number or bank card flags set still reports
    /// HasNoFeatures.
    /// </summary>
    public bool HasAnyFeatures => HasPremiumSupport || HasPremiumServices || HasIdentityShield;
    /// <summary>
    /// True when premium support is on and premium services, password manager documents and
    /// identity shield are off. The phone number and bank card flags are not checked.
    /// </summary>
    public bool HasPremiumSupportOnly => HasPremiumSupport && !HasPremiumServices
                                                           && !HasPasswordManagerDocuments && !HasIdentityShield;
}

public sealed class PremiumFeaturesAvailabilityProvider
{
    private readonly IProductFeature _premiumSupportFeature;
    private readonly IProductFeature _premiumServicesFeature;
    private readonly IProductFeature _passwordManagerDocumentsFeature;
    private readonly IProductFeature _checkPhoneNumberFeature;
    private readonly IProductFeature _bankCardFeature;
    private readonly IProductFeature _identityShieldFeature;
    private readonly IProductFeature[] _observableFeatures;

    public PremiumFeaturesAvailabilityProvider(IProductFeaturesProvider featuresProvider)
    {
        Guard.ArgumentIsNotNull(featuresProvider);

        // Each field is assigned inside the collection expression, so every feature is fetched
        // once and the same instance is both kept in its field and observed through the array.
        _observableFeatures =
        [
            _premiumSupportFeature = featuresProvider.GetFeatureById(FeatureId.PremiumSupport),
            _premiumServicesFeature = featuresProvider.GetFeatureById(FeatureId.PremiumServices),
            _passwordManagerDocumentsFeature = featuresProvider.GetFeatureById(FeatureId.PasswordManagerDocuments),
            _checkPhoneNumberFeature = featuresProvider.GetFeatureById(FeatureId.CompromisedPhoneNumber),
            _bankCardFeature = featuresProvider.GetFeatureById(FeatureId.CompromisedAccountsBankCard),
            _identityShieldFeature = featuresProvider.GetFeatureById(FeatureId.IdentityShieldYearAntitheft)
        ];
    }

    /// <summary>
    /// One subscription attaches the handler to all six features, so it runs once for each feature
    /// whose state changes. Removing it must use the same delegate to detach it from every feature.
    /// </summary>
    public event EventHandler? AvailabilityChanged
    {
        add => _observableFeatures.ForEach(feature => feature.StateChanged += value);
        remove => _observableFeatures.ForEach(feature => feature.StateChanged -= value);
    }

    public PremiumFeatures GetAvailability()
    {
        var hasPremiumSupport = _premiumSupportFeature.IsAvailableAndNotBlocked();
        var hasPremiumServices = _premiumServicesFeature.IsAvailableAndNotBlocked();
        var hasPasswordManagerDocuments = _passwordManagerDocumentsFeature.IsAvailableAndNotBlocked();
        var hasPhoneNumberCheck = _checkPhoneNumberFeature.IsAvailableAndNotBlocked();
        var hasBankCardCheck = _bankCardFeature.IsAvailableAndNotBlocked();
        // Identity shield uses a different check from the other five, one that also takes
        // marketplace and tier blocking into account.
        var hasIdentityShield = _identityShieldFeature.IsAvailableAndNotBlockedByMarketplaceAndTier();

        return new PremiumFeatures(hasPremiumSupport, hasPremiumServices,
            hasPasswordManagerDocuments, hasPhoneNumberCheck, hasBankCardCheck, hasIdentityShield);
    }
}
