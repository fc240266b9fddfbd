using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
	public static class FeatureMap
	{
		/// <summary>
		/// Returns all existing Business Logic feature ids for the given product type.
		/// </summary>
		public static IEnumerable<string> GetBlFeatureIds(ProductType productType)
		{
			// Each map is built on first use and then reused for every later product type in the
			// same family (Kes-based or not). Because the cache is per family, product-specific
			// entries such as the Kart vulnerability scan id come from whichever product type
			// built it first. The static fields are assigned without locking, so concurrent first
			// calls may each build a map; the last assignment wins.
			var map = productType.IsKesBased() ? _kesBlIdToFeatureId : _kisBlIdToFeatureId;
			if (map is null)
			{
				map = Init(productType);

				if (productType.IsKesBased())
					_kesBlIdToFeatureId = map;
				else
					_kisBlIdToFeatureId = map;
			}

			return map.Keys;
		}


		public static bool TryGetFeatureIdByBlId(ProductType productType, string blId, out FeatureId featureId)
		{
			Guard.ArgumentIsNotNull(blId);

			if (productType.IsKesBased())
			{
				if (_kesBlIdToFeatureId is null)
					_kesBlIdToFeatureId = Init(productType);

				if (_kesBlIdToFeatureId.TryGetValue(blId, out featureId))
					return true;
			}
			else
			{
				if (_kisBlIdToFeatureId is null)
					_kisBlIdToFeatureId = Init(productType);

				if (_kisBlIdToFeatureId.TryGetValue(blId, out featureId))
					return true;
			}

			// On a miss, featureId is reset to _INVALID_FEATURE_ because TryGetValue leaves it at
			// default.
			featureId = FeatureId._INVALID_FEATURE_;
			return false;
		}


		/// <summary>
		/// Every FeatureId value must have a case here, or the switch throws
		/// UnexpectedValueException. Init also calls this for every integer from 0 to the enum
		/// maximum, so a gap in the enum numbering throws too. AntiBanner, VulnerabilityScan and
		/// WebAntivirus map to product-dependent strings.
		/// </summary>
		public static string GetBlIdByFeatureId(ProductType productType, FeatureId featureId)
		{
			return featureId switch
			{
				FeatureId.Settings_Additional => "Settings.Additional",
				FeatureId.AdwareRemoval => "Protection.AdwareRemoval",
				FeatureId.AMSI => "AMSI",
				FeatureId.AntiBanner => productType.IsKesBased() ? "AdBlocker" : "AntiBannerTask",
				FeatureId.AntiPhishing => "antiphishing",
				FeatureId.Settings_Appearance => "Settings.Appearance",
				FeatureId.Backup => "Backup",
				FeatureId.BackupCreateNew => "Backup.CreateNew",
				FeatureId.CloudProtection => "CloudProtection",
				FeatureId.ConnectionCheck => "UserAccountsCheckTask",
				FeatureId.ConnectionCheckWithPhone => "UserAccountsCheckPhoneTask",
				FeatureId.ConnectionCheck_Full => "UserAccountsCheck.Full",
				FeatureId.ConnectionCheck_Promo => "UserAccountsCheck.Promo",
				FeatureId.ConnectionManualCheck => "UserAccountsManualCheck",
				FeatureId.ConnectionCheckWithBankCard => "UserAccountsCheckBankCardTask",
				FeatureId.DNT => "DntTask",
				FeatureId.AntiFingerprinting => "AntiFingerprinting",
				FeatureId.Encryption => "Encryption",
				FeatureId.EncryptionCreateVault => "Encryption.CreateVault",
				FeatureId.EnhanceProtection => "EnhanceProtection",
				FeatureId.FileAntivirus => "File_Monitoring",
				FeatureId.FileShredder => "FileShredder",
				FeatureId.Firewall => "Firewall",
				FeatureId.Settings_General => "Settings.General",
				FeatureId.HardDriveHealthMonitor => "HardDriveHealthMonitor",
				FeatureId.HIPS => "HipsTask",
				FeatureId.HomeDeviceProtection => "HomeDeviceProtection",
				FeatureId.IDS => "ids",
				FeatureId.KSN => "KSN",
				FeatureId.MailAntivirus => "Mail_Monitoring",
				FeatureId.MDR => "MDR",
				FeatureId.Settings_Network => "Settings.Network",
				FeatureId.ParentalControl => "ParCtl",
				FeatureId.PasswordManager => "PasswordManager",
				FeatureId.PasswordCheckManagerV2 => "PasswordManagerPasswordCheck",
				FeatureId.PasswordManager_Documents => "PasswordManagerDocuments",
				FeatureId.PatchManagement => "PatchManagement",
				FeatureId.Settings_Performance => "Settings.Performance",
				FeatureId.PerformanceTools => "PerformanceTools",
				FeatureId.PCSpeedUpTask => "ContextualPromotion.PCSpeedUp",
				FeatureId.DuplicatesTask => "ContextualPromotion.Duplicates",
				FeatureId.LargeFilesTask => "ContextualPromotion.LargeFiles",
				FeatureId.PrivacyCleanerTask => "ContextualPromotion.PrivacyCleaner",
				FeatureId.DNDMode => "DoNotDisturbMode",
				FeatureId.GameMode => "GamingMode",
				FeatureId.BatterySaverMode => "BatterySaverMode",
				FeatureId.PrivacyCleaner => "PrivacyCleaner",
				FeatureId.PrivacyProtection => "PrivacyProtection",
				FeatureId.Protection => "Protection",
				FeatureId.Settings_Protection => "Settings.Protection",
				FeatureId.UnwantedPrograms => "UnwantedPrograms",
				FeatureId.Quarantine => "Quarantine",
				FeatureId.Reports => "Reports",
				FeatureId.RescueDisk => "RescueDisk",
				FeatureId.SafeBanking => "SafeBanking",
				FeatureId.ScanMyComputer => "Protection.FileAntivirus",
				FeatureId.Settings_SettingsTransfer => "Settings.SettingsControl",
				FeatureId.SpywareProtection => "Protection.SpywareProtection",
				FeatureId.SW2 => "SW2",
				FeatureId.TrafficMonitor => "TcpInterceptor",
				FeatureId.Settings_Threats => "Settings.ThreatsAndExclusions",
				FeatureId.UnusedDataCleaner => "UnusedDataCleaner",
				FeatureId.Updater => "Updater",
				FeatureId.VirtualKeyboard => "VirtualKeyboard",
				FeatureId.VirtualKeyboardSettings => "VirtualKeyboard.Settings",
				FeatureId.VulnerabilityScan => productType.IsKart() ? "VulnerabilityScanTask" : "VulnerabilityScan",
				FeatureId.WeakSettings => "WeakSettings",
				FeatureId.WebAntivirus => productType.IsKesBased() ? "Web_Monitoring" : "httpscan",
				FeatureId.WebControllerTask => "AVStreamMonitorTask",
				FeatureId.WebControl => "WebControl",
				FeatureId.WifiProtection => "Protection.Firewall.WifiProtection",
				FeatureId.WiFiAnalyzer => "WiFiAnalyzer",
				FeatureId.WindowsPostinfectionTroubleshooting => "WindowsPostinfectionTroubleshooting",
				FeatureId.ApplicationCenter => "ApplicationCenter",
				FeatureId.SafeKids => "SafeKids",
				FeatureId.IntegrationWithKsde => "IntegrationWithKsde",
				FeatureId.KsdeAdaptiveScenario => "KsdeAdaptiveScenario",
				FeatureId.KeyboardAuthorization => "KeyboardAuthorization",
				FeatureId.BehaviorDetection => "BehaviorDetection",
				FeatureId.AntiCryptor => "AntiCryptor",
				FeatureId.ExploitPrevention => "ExploitPrevention",
				FeatureId.AdaptiveAnomaliesControl => "AdaptiveAnomaliesControl",
				FeatureId.DeviceControl => "DeviceControl",
				FeatureId.EntAppControl => "EntAppControl",
				FeatureId.RemediationEngine => "RemediationEngine",
				FeatureId.IntegrityCheck => "IntegrityCheck",
				FeatureId.Wipe => "Wipe",
				FeatureId.CloudControl => "CloudControl",
				FeatureId.AntiAPT => "AntiAPT",
				FeatureId.EdrOptimum => "EdrOptimum",
				FeatureId.EdrExpertCloud => "EdrExpertCloud",
				FeatureId.EdrExpertOnPrem => "EdrExpertOnPrem",
				FeatureId.Sandbox => "Sandbox",
				FeatureId.KesProductState => "KesProductState",
				FeatureId.KesTaskState => "KesTaskState",
				FeatureId.KesTechnologies => "KesTechnologies",
				FeatureId.KesApplicationMonitor => "KesApplicationMonitor",
				FeatureId.NetworkMonitor => "NetworkMonitor",
				FeatureId.KesDataEncryption => "KesDataEncryption",
				FeatureId.MobileDeviceProtection => "MobileDeviceProtection",
				FeatureId.PremiumSupport => "PremiumSupport",
				FeatureId.PremiumServices => "PremiumServices",
				FeatureId.LogInspector => "LogInspector",
				FeatureId.RemoteControlDetection => "RemoteControlDetectionTask",
				FeatureId.SystemIntegrityMonitor => "SystemIntegrityMonitor",
				FeatureId.SiemTelemetry => "SiemTelemetry",
				FeatureId.KumaAgent => "KumaAgent",
				FeatureId.WhoCallsPromo => "WhoCallsPromo",
				FeatureId.KlifProvider => "KlifAvailable",
				FeatureId.Kics => "Kics",
				FeatureId.FileThreatProtection => "FileThreatProtection",
				FeatureId.KSVLA => "KSVLA",
				FeatureId.IdentityShield => "IdentityShield",
				FeatureId.KscProvisionalLicense => "KscServerBinding",
				FeatureId.OvalScan => "OvalScan",
				FeatureId.CookieNoticeSelector => "Protection.CookieNoticeSelector",
				FeatureId.Ndr => "Ndr",
				FeatureId.SystemIntegrityMonitorOnDemandTask => "SystemIntegrityMonitorOnDemandTask",
				FeatureId.SystemIntegrityCreateSnapshotTask => "SystemIntegrityCreateSnapshotTask",
				FeatureId.DownloadScanTask => "DownloadScanTask",
				FeatureId.MalwareScanTask => "MalwareScanTask",
				FeatureId.CloudXdr => "CloudXdr",
				FeatureId.AntiTheft => "AntiTheft",
				FeatureId.ZalsalioPromo_SaveAnyFile => "ZalsalioPromo.SaveAnyFile",
				FeatureId.AiAgentsAppControl => "Protection.ApplicationControl.AiAgentsAppControl",
				FeatureId.RAVpnProtection => "RaVpnProtection",

				_ => throw new UnexpectedValueException(featureId),
			};
		}


		/// <summary>
		/// Builds the reverse map from business logic id to FeatureId, with case-insensitive keys.
		/// For example, "ANTIPHISHING" finds AntiPhishing.
		/// </summary>
		private static Dictionary<string, FeatureId> Init(ProductType productType)
		{
			var maxFeatureId = Enum.GetValues(typeof(FeatureId)).Cast<int>().Max();
			// The enum maximum is used only as the initial capacity hint.
			var map = new Dictionary<string, FeatureId>(maxFeatureId, StringComparer.OrdinalIgnoreCase);

			// Walks 0 through the maximum inclusive, so enum values must be contiguous from zero.
			// Any value in that range without a case throws.
			for (var it = 0; it <= maxFeatureId; ++it)
			{
				var featureId = (FeatureId)it;
				var blId = GetBlIdByFeatureId(productType, featureId);
				// The indexer overwrites rather than throws, so if two features share an id
				// string, the higher FeatureId wins.
				map[blId] = featureId;
			}

			return map;
		}


		private static Dictionary<string, FeatureId> _kesBlIdToFeatureId;
		private static Dictionary<string, FeatureId> _kisBlIdToFeatureId;
	}
}
