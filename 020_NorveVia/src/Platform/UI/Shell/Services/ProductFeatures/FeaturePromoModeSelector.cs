/*
 * Chooses how a feature card is shown in free product versions: as a promotion, with limited
 * access, or normally. Promotion is checked before limited access, and non-free versions always
 * get None. Both checks read the product type and the limited state of the protection level
 * provider. The protection-score overload first maps a product feature to a card type through a
 * fixed table.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
    public sealed class FeaturePromoModeSelector
    {
        private readonly ProductType _productType;
        private readonly IProtectionLevelProvider _protectionLevelProvider;

        /// <summary>
        /// Several features share a card: two features map to Protection and two map to
        /// PasswordManager. A feature missing from this table has no card type for the
        /// protection-score overload.
        /// </summary>
        private readonly Dictionary<ProductFeature, FeatureCardTileType>
            _protectionScoreProductFeatureToFeatureCardMap = new()
            {
                { ProductFeature.IdentityProtectionWallet, FeatureCardTileType.IdentityShield },
                { ProductFeature.BackupAndRestore, FeatureCardTileType.Backup },
                { ProductFeature.HardDriveHealthMonitor, FeatureCardTileType.HardDriveHealthMonitor },
                { ProductFeature.SecretVault, FeatureCardTileType.Encryption },
                { ProductFeature.StalkerwareDetection, FeatureCardTileType.StalkerProtection },
                { ProductFeature.IntrusionPrevention, FeatureCardTileType.ApplicationControl },
                { ProductFeature.ViolationControl, FeatureCardTileType.OtherSpywareProtection },
                { ProductFeature.FileShredder, FeatureCardTileType.FileShredder },
                { ProductFeature.RemoteAccessDetection, FeatureCardTileType.RemoteControlDetection },
                { ProductFeature.AccountCheck, FeatureCardTileType.CompromisedAccounts },
                { ProductFeature.IdentityTheftCheck, FeatureCardTileType.CompromisedPhoneNumber },
                { ProductFeature.Zalsalio, FeatureCardTileType.PasswordManager },
                { ProductFeature.WebAntivirus, FeatureCardTileType.Protection },
                { ProductFeature.PrivateBrowsing, FeatureCardTileType.DoNotTrack },
                { ProductFeature.PasswordSafetyStatus, FeatureCardTileType.PasswordManager },
                { ProductFeature.SafeMoney, FeatureCardTileType.SafeMoney },
                { ProductFeature.Vpn, FeatureCardTileType.Vpn },
                { ProductFeature.Kwc, FeatureCardTileType.WhoCalls },
                { ProductFeature.WeakSettings, FeatureCardTileType.WeakSettings },
                { ProductFeature.WebcamAndMicProtection, FeatureCardTileType.WebCamControl },
                { ProductFeature.PrivacyCleaner, FeatureCardTileType.PrivacyCleaner },
                { ProductFeature.AppUpdater, FeatureCardTileType.PatchManagement },
                { ProductFeature.Duplicates, FeatureCardTileType.DuplicateFiles },
                { ProductFeature.LargeFiles, FeatureCardTileType.BigFiles },
                { ProductFeature.PcSpeedUp, FeatureCardTileType.SpeedUpComputer },
                { ProductFeature.DoNotDisturbMode, FeatureCardTileType.DontDisturb },
                { ProductFeature.GameMode, FeatureCardTileType.GameMode },
                { ProductFeature.WiFiAnalyzer, FeatureCardTileType.WiFiAnalyzer },
                { ProductFeature.AntiBanner, FeatureCardTileType.AntiBanner },
                { ProductFeature.AdwareRemover, FeatureCardTileType.AdwareRemoval },
                { ProductFeature.BatterySaver, FeatureCardTileType.SaveEnergy },
                { ProductFeature.DaldarioProtectionExtension, FeatureCardTileType.Protection },
                { ProductFeature.UnusedApps, FeatureCardTileType.OldPrograms }
            };

        /// <summary>
        /// productType is stored as given, while a null level provider is rejected.
        /// </summary>
        public FeaturePromoModeSelector(ProductType productType, IProtectionLevelProvider protectionLevelProvider)
        {
            _productType = productType;
            _protectionLevelProvider = Guard.EnsureArgumentIsNotNull(protectionLevelProvider);
        }

        /// <summary>
        /// Example for a free version outside the limited state: PerformanceTools with BigFiles is
        /// not a promotion, so LimitedAccess is returned. With SpeedUpComputerLaunch the promotion
        /// check already matches, so Promotion wins.
        /// </summary>
        public FeaturePromoMode GetFeaturePromoMode(FeatureId featureId, FeatureCardTileType featureType)
        {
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
            // The lookup runs as the argument of Guard.Assert, which receives false for a feature
            // missing from the table. In that case the out value falls back to SpeedUpComputer.
            Guard.Assert(TryGetCardTypeForProtectionScore(protectionScoreProductFeature, out var featureCardType));

            return GetFeaturePromoMode(featureId, featureCardType);
        }

        public bool IsAnyPromoMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            // True when either check matches, since GetFeaturePromoMode returns None only when
            // both fail.
            return GetFeaturePromoMode(featureId, featureType) != FeaturePromoMode.None;
        }

        /// <summary>
        /// Uses the promotion check alone, without the limited-access fallback.
        /// </summary>
        public bool IsPromoModeWithoutAccess(FeatureId featureId, FeatureCardTileType featureType)
        {
            return HasPromoMode(featureId, featureType);
        }

        /// <summary>
        /// Calls the limited-access check directly. It can therefore be true while
        /// GetFeaturePromoMode returns Promotion, e.g. for PerformanceTools with
        /// SpeedUpComputerLaunch outside the limited state.
        /// </summary>
        public bool IsLimittedAccessMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            return HasLimitedAccessMode(featureId, featureType);
        }

        private bool HasPromoMode(FeatureId featureId, FeatureCardTileType featureType)
        {
            // A non-free product type gets no promotion for any feature.
            if (_productType.IsFreeVersion() is false)
            {
                return false;
            }

            // PerformanceTools promotes only the SpeedUpComputerLaunch and OldPrograms cards,
            // unless the protection level is limited, which promotes every card. GamingMode is
            // promoted only in that limited state, and VPN integration only when the current
            // locale suits it. The listed features are always promoted in free versions.
            return featureId switch
            {
                FeatureId.PerformanceTools => featureType
                                                 is FeatureCardTileType.SpeedUpComputerLaunch
                                                 or FeatureCardTileType.OldPrograms
                                             || _protectionLevelProvider.IsInLimitedState,
                FeatureId.GamingMode => _protectionLevelProvider.IsInLimitedState,
                FeatureId.VpnIntegration => NorveVia.UI.Core.Localization.Engine.CurrentLocale.IsVpnSuitable(),

                FeatureId.Antivirus
                    or FeatureId.Antispam
                    or FeatureId.DeviceMonitoring
                    or FeatureId.CleanupAgent
                    or FeatureId.WeakSettings
                    or FeatureId.SafeBrowser
                    or FeatureId.SafeMoney
                    or FeatureId.VpnIntegration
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

            // This mode never applies in the limited state. GamingMode and PerformanceTools are
            // then promoted by the promotion check instead.
            if (_protectionLevelProvider.IsInLimitedState)
            {
                return false;
            }

            // Outside the limited state in a free version, GamingMode always has limited access.
            // PerformanceTools has it only for the SpeedUpComputerLaunch, BigFiles and
            // DuplicateFiles cards.
            return featureId switch
            {
                FeatureId.PerformanceTools => featureType
                                                 is FeatureCardTileType.SpeedUpComputerLaunch
                                                 or FeatureCardTileType.BigFiles
                                                 or FeatureCardTileType.DuplicateFiles,
                FeatureId.GamingMode => true,
                _ => false
            };
        }

        /// <summary>
        /// Returns false with SpeedUpComputer in cardType when the feature has no entry in the
        /// table.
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
