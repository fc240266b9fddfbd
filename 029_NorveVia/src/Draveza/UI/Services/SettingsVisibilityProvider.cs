/*
 * Decides whether each settings tile should be shown, returning a predicate rather than a fixed
 * answer. The lambdas hold references to the providers and look up feature or component status
 * each time they are invoked, so a stored predicate follows later changes. One overload judges
 * tiles from product features; the other judges component tiles from a ProtectionComponentType's
 * status. Each overload throws UnexpectedValueException for any tile outside its own cases.
 */
using System;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Settings.ViewModel;
using ComponentStatusProvider = NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;

namespace NorveVia.Kis.UI.Services
{
    public sealed class SettingsVisibilityProvider
    {
        private readonly ProtectionComponentInfoProvider _componentInfoProvider;
        private readonly IProductFeaturesProvider _productFeaturesProvider;

        public SettingsVisibilityProvider(ProtectionComponentInfoProvider protectionComponentInfoProvider,
            IProductFeaturesProvider productFeaturesProvider)
        {
            // EnsureArgumentIsNotNull is used in its returning form to guard and assign in one
            // step.
            _componentInfoProvider = Guard.EnsureArgumentIsNotNull(protectionComponentInfoProvider);
            _productFeaturesProvider = Guard.EnsureArgumentIsNotNull(productFeaturesProvider);
        }

        public Func<bool> GetSettingsVisibilityVerifier(SettingsTile settingsTile)
        {
            switch (settingsTile)
            {
                case SettingsTile.AntiTheft:
                    // AntiTheft is shown only if the feature exists, is available, and is blocked
                    // neither by a feature flag nor by country restrictions.
                    return () =>
                    {
                        var antiTheftFeature = _productFeaturesProvider.GetFeatureById(FeatureId.AntiTheft);
                        return antiTheftFeature != null &&
                               antiTheftFeature.IsAvailable &&
                               !antiTheftFeature.IsBlockedByFeatureFlag &&
                               !antiTheftFeature.IsBlockedByCountryRestrictions;
                    };
                case SettingsTile.Network:
                case SettingsTile.Interface:
                case SettingsTile.ManageSettings:
                case SettingsTile.ProtectedInput:
                case SettingsTile.SelfDefence:
                    // These tiles have no conditions and are always shown.
                    return () => true;
                case SettingsTile.ComputerResourcesConsumption:
                    return () => true;
                case SettingsTile.CompromisedAccounts:
                    // Shown when the Email feature is available and the CompromisedAccounts
                    // feature is not available-and-unblocked; for example, with both available and
                    // unblocked the tile is hidden.
                    return () =>
                    {
                        var emailFeature = _productFeaturesProvider.GetFeatureById(FeatureId.Email);
                        var compromisedAccountsFeature = _productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccounts);
                        return emailFeature.IsAvailable && !compromisedAccountsFeature.IsAvailableAndNotBlocked();
                    };
                case SettingsTile.Encryption:
                    // Shown only when file encryption is unavailable and disk encryption is
                    // available; if file encryption is available, the tile is hidden whatever the
                    // disk encryption state.
                    return () =>
                    {
                        var fileEncryptionFeature = _productFeaturesProvider.GetFeatureById(FeatureId.Encryption);
                        var diskEncryptionFeature = _productFeaturesProvider.GetFeatureById(FeatureId.BitLockerManagement);
                        return !fileEncryptionFeature.IsAvailable && diskEncryptionFeature.IsAvailable;
                    };
                default:
                    throw new UnexpectedValueException(settingsTile);
            }
        }

        /// <summary>
        /// Every listed tile shares the same check; the tile only selects whether the check
        /// applies, and the given componentType decides the answer.
        /// </summary>
        public Func<bool> GetSettingsVisibilityVerifier(SettingsTile settingsTile, ProtectionComponentType componentType)
        {
            switch (settingsTile)
            {
                case SettingsTile.FileAntiVirus:
                case SettingsTile.WebAntiVirus:
                case SettingsTile.MailAntiVirus:
                case SettingsTile.Amsi:
                case SettingsTile.Firewall:
                case SettingsTile.NetworkAttacksPrevention:
                case SettingsTile.WeakSettingsScan:
                case SettingsTile.SystemWatcher:
                case SettingsTile.ApplicationControl:
                case SettingsTile.Ksn:
                case SettingsTile.AntiBanner:
                case SettingsTile.Dnt:
                case SettingsTile.WebCamProtection:
                case SettingsTile.SafeBanking:
                case SettingsTile.RemoteControlDetection:
                case SettingsTile.PatchManagement:
                case SettingsTile.AntiFingerprinting:
                    return () => IsComponentAvailable(componentType);
                default:
                    throw new UnexpectedValueException(settingsTile);
            }

            // A status accepted by StatusToIsAvailable is still rejected when it is
            // BlockedByConfiguration with the block reason RequiresAnotherFeature; any other block
            // reason keeps the component available.
            bool IsComponentAvailable(ProtectionComponentType componentType)
            {
                var statusInfo = _componentInfoProvider.GetComponentStatus(componentType);
                var status = statusInfo.Status;
                return status.StatusToIsAvailable() && (status != ComponentStatusProvider.Status.BlockedByConfiguration || statusInfo.GetBlockReasons() != FeatureBlockReason.RequiresAnotherFeature);
            }
        }
    }
}
