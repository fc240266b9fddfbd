/*
 * Works out which status the compromised-accounts tile shows, from the product feature's block
 * flags, the tile's visibility, the monitoring task's Enabled setting and the account items a
 * subclass reads from storage. Calculate checks these in a fixed order: blocked or hidden first,
 * then disabled, then whether any stored item is a regular-check account. Each check can end the
 * method, so later sources are only read when earlier ones pass. The feature and visibility
 * provider are resolved once, in the constructor, and reused on every call.
 */
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.PremiumServices.ViewModel;

namespace NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;

/// <summary>
/// Component responsible for calculating the Compromised Accounts tile status.
/// </summary>
public abstract class CompromisedAccountsStateCalculator
{
    /// <summary>
    /// Lazy, so the settings object is only created when Calculate gets past the blocked and
    /// visibility checks.
    /// </summary>
    private readonly Lazy<NorveVia.UI.Platform.Services.Settings.TaskManager2.MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>> _settingsProvider;
    private readonly IProductFeature _feature;
    private readonly ITileVisibilityProvider _tileVisibilityProvider;
    private readonly AccountOverviewFactory _accountOverviewFactory;
    private readonly ComponentTracer _tracer;

    /// <summary>
    /// Creates a new instance of <see cref="CompromisedAccountsStateCalculator"/> class.
    /// </summary>
    protected CompromisedAccountsStateCalculator(FeatureId featureId, FeatureCardTileType featureCardTileType, Lazy<NorveVia.UI.Platform.Services.Settings.TaskManager2.MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>> settingsProvider, IProductFeaturesProvider productFeaturesProvider, ITileVisibilityProviderFactory tileVisibilityProviderFactory, AccountOverviewFactory accountOverviewFactory)
    {
        // These guards run before the constructor uses both providers to resolve the feature and
        // build the visibility provider.
        Guard.ArgumentIsNotNull(productFeaturesProvider);
        Guard.ArgumentIsNotNull(tileVisibilityProviderFactory);
        Guard.ArgumentIsNotNull(settingsProvider);

        _settingsProvider = Guard.EnsureArgumentIsNotNull(settingsProvider);
        _accountOverviewFactory = Guard.EnsureArgumentIsNotNull(accountOverviewFactory);
        _tracer = ComponentTracer.Get("CompromisedAccounts", instance: this);

        // The feature is resolved once from its id, and the visibility provider below is built for
        // that same feature and tile type.
        _feature = productFeaturesProvider.GetFeatureById(featureId);
        _tileVisibilityProvider = tileVisibilityProviderFactory.Create(_feature, featureCardTileType);
    }

    /// <summary>
    /// Calculate the Compromised Accounts tile status.
    /// </summary>
    /// <returns>The Compromised Accounts tile status.</returns>
    public CompromisedAccountTileStatus Calculate()
    {
        var isVisible = _tileVisibilityProvider.IsVisible(true);

        if (_feature.IsBlocked || !isVisible)
        {
            // The anonymous type gathers the flags so one trace line prints them all, since its
            // ToString lists each member name with its value.
            var blockedState = new
            {
                NotAvailable = !isVisible,
                LicenseProblem = _feature.IsBlockedByNoFunctionalityMode || _feature.IsBlockedByLimitedFunctionalityMode,
                _feature.IsBlockedByCountryRestrictions,
                _feature.IsBlockedByMissingBrinenoAccount,
                _feature.IsBlockedByUnacceptedBrinenoFeaturesAgreement,
                _feature.IsBlockedByRegisteringBrinenoAccount
            };

            _tracer.TraceInformation($"{_feature.Id} is in blocked state: {blockedState}");

            // Arms are tested top to bottom, and the first match wins. For example, a country
            // restriction on a hidden tile gives CountryRestrictions, not NotAvailable. A feature
            // that is blocked but has none of these flags set falls through to LicenseExpired.
            return blockedState switch
            {
                { IsBlockedByCountryRestrictions: true } => CompromisedAccountTileStatus.CountryRestrictions,
                { NotAvailable: true } => CompromisedAccountTileStatus.NotAvailable,
                { LicenseProblem: true } => CompromisedAccountTileStatus.LicenseExpired,
                { IsBlockedByMissingBrinenoAccount: true } => CompromisedAccountTileStatus.Unauthorized,
                { IsBlockedByRegisteringBrinenoAccount: true } => CompromisedAccountTileStatus.RegisteringBrineno,
                { IsBlockedByUnacceptedBrinenoFeaturesAgreement: true } => CompromisedAccountTileStatus.NotAcceptedBrinenoAgreement,
                _ => CompromisedAccountTileStatus.LicenseExpired
            };
        }

        // Only reached when the feature is neither blocked nor hidden, so a blocked status always
        // wins over Disabled.
        if (!_settingsProvider.Value.Enabled)
        {
            _tracer.TraceInformation($"{_feature.Id}: feature is disabled");
            return CompromisedAccountTileStatus.Disabled;
        }

        var storageItems = GetItemsFromStorage();
        // Any stops at the first item the factory accepts. An empty list gives false, so the
        // status becomes NoCheckedNumbers.
        var hasCheckedItems = storageItems.Where(_accountOverviewFactory.IsRegularCheckAccountData).Any();
        var result = hasCheckedItems ? CompromisedAccountTileStatus.HasCheckedNumbers : CompromisedAccountTileStatus.NoCheckedNumbers;

        _tracer.TraceInformation($"There are some checked items: {hasCheckedItems}. The result status is: {result}.");

        return result;
    }

    /// <summary>
    /// Method of getting data from storage.
    /// </summary>
    /// <returns>List of data from storage, with information about detected check for the compromise of personal data.</returns>
    protected abstract List<DetectedCompromisedAccountData> GetItemsFromStorage();
}
