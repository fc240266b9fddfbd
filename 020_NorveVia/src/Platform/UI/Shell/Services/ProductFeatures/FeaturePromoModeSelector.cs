using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
    /// <summary>
    /// Picks how a feature card is shown in the free edition: Promotion, LimitedAccess or None.
    /// Paid editions always get None.
    /// </summary>
    public sealed class FeaturePromoModeSelector
    {
        private readonly ProductType _productType;
        private readonly IProtectionLevelProvider _protectionLevelProvider;

        /// <summary>
        /// Several features share one card type, for example both IdentityShield_VHP and
        /// PasswordManager map to PasswordManager, and AutomaticPatchInstallation maps to
        /// Protection.
        /// </summary>
        private readonly Dictionary<ProductFeature, FeatureCardTileType>
            _protectionScoreProductFeatureToFeatureCardMap = new()
            {
                { ProductFeature.IdentityShield, FeatureCardTileType.IdentityShield },
                { ProductFeature.Backup, FeatureCardTileType.Backup },
                { ProductFeature.HardDriveHealthMonitor, FeatureCardTileType.HardDriveHealthMonitor },
                { ProductFeature.Encryption, FeatureCardTileType.Encryption },
                { ProductFeature.StalkerProtection, FeatureCardTileType.StalkerProtection },
                { ProductFeature.ApplicationControl, FeatureCardTileType.ApplicationControl },
                { ProductFeature.OtherSpywareProtection, FeatureCardTileType.OtherSpywareProtection },
                { ProductFeature.FileShredder, FeatureCardTileType.FileShredder },
                { ProductFeature.RemoteControlDetection, FeatureCardTileType.RemoteControlDetection },
                { ProductFeature.CompromisedAccounts, FeatureCardTileType.CompromisedAccounts },
                { ProductFeature.CompromisedPhoneNumber, FeatureCardTileType.CompromisedPhoneNumber },
                { ProductFeature.PasswordManager, FeatureCardTileType.PasswordManager },
                { ProductFeature.Protection, FeatureCardTileType.Protection },
                { ProductFeature.DoNotTrack, FeatureCardTileType.DoNotTrack },
                { ProductFeature.IdentityShield_VHP, FeatureCardTileType.PasswordManager },
                { ProductFeature.IdentityProtection, FeatureCardTileType.SafeMoney },
                { ProductFeature.Vpn, FeatureCardTileType.Vpn },
                { ProductFeature.Antispam, FeatureCardTileType.WhoCalls },
                { ProductFeature.WeakSettings, FeatureCardTileType.WeakSettings },
                { ProductFeature.WebCamControl, FeatureCardTileType.WebCamControl },
                { ProductFeature.PrivacyCleaner, FeatureCardTileType.PrivacyCleaner },
                { ProductFeature.PatchManagement, FeatureCardTileType.PatchManagement },
                { ProductFeature.DuplicateFiles, FeatureCardTileType.DuplicateFiles },
                { ProductFeature.BigFiles, FeatureCardTileType.BigFiles },
                { ProductFeature.SpeedUpComputer, FeatureCardTileType.SpeedUpComputer },
                { ProductFeature.DontDisturb, FeatureCardTileType.DontDisturb },
                { ProductFeature.GameMode, FeatureCardTileType.GameMode },
                { ProductFeature.WiFiAnalyzer, FeatureCardTileType.WiFiAnalyzer },
                { ProductFeature.AntiBanner, FeatureCardTileType.AntiBanner },
                { ProductFeature.AdwareRemoval, FeatureCardTileType.AdwareRemoval },
                { ProductFeature.SaveEnergy, FeatureCardTileType.SaveEnergy },
                { ProductFeature.AutomaticPatchInstallation, FeatureCardTileType.Protection },
                { ProductFeature.OldPrograms, FeatureCardTileType.OldPrograms }
            };

        public FeaturePromoModeSelector(ProductType productType, IProtectionLevelProvider protectionLevelProvider)
        {
            _productType = productType;
            _protectionLevelProvider = Guard.EnsureArgumentIsNotNull(protectionLevelProvider);
        }

        public FeaturePromoMode GetFeaturePromoMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            // Promotion is checked first, so a feature that qualifies for both modes is reported
            // as Promotion.
            if (HasPromoMode(featureId, featureType))
            {
                return FeaturePromoMode.Promotion;
            }

            if (HasLimitedAccessMode(featureId, featureType))
            {
                return FeaturePromoMode.LimitedAccess;
            }

            return FeaturePromoMode.None;
        }

        public FeaturePromoMode GetFeaturePromoMode(FeatureId featureId,
            ProductFeature protectionScoreProductFeature)
        {
            // An unmapped feature fails the assert and then falls through with the placeholder
            // card type SpeedUpComputer.
            Guard.Assert(TryGetCardTypeForProtectionScore(protectionScoreProductFeature, out var featureCardType));

            return GetFeaturePromoMode(featureId, featureCardType);
        }

        public bool IsAnyPromoMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            return GetFeaturePromoMode(featureId, featureType) != FeaturePromoMode.None;
        }

        /// <summary>
        /// Promotion alone, without the limited-access case that IsAnyPromoMode also counts.
        /// </summary>
        public bool IsPromoModeWithoutAccess(FeatureId featureId, FeatureCardTileType featureType)
        {
            return HasPromoMode(featureId, featureType);
        }

        public bool IsLimittedAccessMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            return HasLimitedAccessMode(featureId, featureType);
        }

        private bool HasPromoMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            if (_productType.IsFreeVersion() is false)
            {
                return false;
            }

            // Switch arms are tried in order, so the earlier Vpn arm wins and the Vpn entry in the
            // list below is never reached.
            return featureId switch
            {
                FeatureId.SpeedUpComputer => featureType
                                                 is FeatureCardTileType.SpeedUpComputerLaunch
                                                 or FeatureCardTileType.OldPrograms
                                             || _protectionLevelProvider.IsInLimitedState,
                FeatureId.GameMode => _protectionLevelProvider.IsInLimitedState,
                FeatureId.Vpn => NorveVia.UI.Core.Localization.Engine.CurrentLocale.IsVpnSuitable(),

                FeatureId.Antivirus
                    or FeatureId.Antispam
                    or FeatureId.DeviceMonitoring
                    or FeatureId.CleanupAgent
                    or FeatureId.WeakSettings
                    or FeatureId.SafeBrowser
                    or FeatureId.SafeMoney
                    or FeatureId.Vpn
                    or FeatureId.IdentityShield
                    or FeatureId.FileUtils
                    or FeatureId.BackupFieldTest
                    or FeatureId.PatchManagement
                    or FeatureId.DataRecovery
                    or FeatureId.WiFiAnalyzer
                    => true,

                _ => false
            };
        }

        private bool HasLimitedAccessMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            if (_productType.IsFreeVersion() is false)
            {
                return false;
            }

            // While protection is limited, HasPromoMode already promotes GameMode and
            // SpeedUpComputer, so limited access is never reported then.
            if (_protectionLevelProvider.IsInLimitedState)
            {
                return false;
            }

            return featureId switch
            {
                FeatureId.SpeedUpComputer => featureType
                                                 is FeatureCardTileType.SpeedUpComputerLaunch
                                                 or FeatureCardTileType.BigFiles
                                                 or FeatureCardTileType.DuplicateFiles,
                FeatureId.GameMode => true,
                _ => false
            };
        }

        /// <summary>
        /// On a miss, cardType is set to SpeedUpComputer only to satisfy the out parameter, and
        /// false is returned.
        /// </summary>
        private bool TryGetCardTypeForProtectionScore(ProductFeature protectionScoreProductFeature,
            out FeatureCardTileType cardType)
        {
            if (_protectionScoreProductFeatureToFeatureCardMap.ContainsKey(protectionScoreProductFeature))
            {
                cardType = _protectionScoreProductFeatureToFeatureCardMap[protectionScoreProductFeature];
                return true;
            }

            cardType = FeatureCardTileType.SpeedUpComputer;
            return false;
        }
    }
}
