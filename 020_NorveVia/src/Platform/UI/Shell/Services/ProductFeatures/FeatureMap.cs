/*
 * Translates between FeatureId values and the string ids that business logic uses for features, in
 * both directions. GetBlIdByFeatureId is the single source of the mapping: a switch that returns
 * one fixed string per FeatureId, with a few arms that depend on the product type. The reverse
 * direction is derived from it. Init runs every integer from 0 up to the largest FeatureId through
 * that switch and stores the results in a case-insensitive dictionary. Two such dictionaries are
 * cached in static fields, one for Kes-based product types and one for all others, and
 * GetBlFeatureIds or TryGetFeatureIdByBlId builds each on first use.
 */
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
			// Only IsKesBased picks the cache, so all product types on the same side share one
			// dictionary. Its entries come from the product type passed when it was first built;
			// for example, the IsKart arm for VulnerabilityScan is decided by that first caller.
			var map = productType.IsKesBased() ? _kesBlIdToFeatureId : _kisBlIdToFeatureId;
			if (map is null)
			{
				// Built only on the first call. The fields are assigned only while null, so later
				// calls keep reusing the stored dictionary.
				map = Init(productType);

				if (productType.IsKesBased())
					_kesBlIdToFeatureId = map;
				else
					_kisBlIdToFeatureId = map;
			}

			// Returns the dictionary's live key collection, not a copy. Each key is a
			// business-logic id such as "Settings.General" or, for Kes-based products,
			// "Web_Monitoring".
			return map.Keys;
		}


		public static bool TryGetFeatureIdByBlId(ProductType productType, string blId, out FeatureId featureId)
		{
			// A null blId throws before any cache is built.
			Guard.ArgumentIsNotNull(blId);

			// Repeats the lazy build from GetBlFeatureIds in each branch, so each cache is created
			// with the product type of whichever caller reaches it first.
			if (productType.IsKesBased())
			{
				if (_kesBlIdToFeatureId is null)
					_kesBlIdToFeatureId = Init(productType);

				// Lookup ignores case. On a Kes-based product "web_monitoring" returns
				// WebAntiVirus, while on any other product the same string misses because that
				// cache holds "httpscan". The string "unknown" hits and returns FeatureId.Unknown
				// with true, because Unknown has its own arm.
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

			// On a miss, featureId is reset to Unknown because TryGetValue leaves it at
			// default.
			featureId = FeatureId.Unknown;
			return false;
		}


		/// <summary>
		/// Maps one FeatureId to its business-logic string. Most arms are constant; only
		/// AntiBanner, VulnerabilityScan and WebAntiVirus read productType. Any value without an
		/// arm throws UnexpectedValueException, including an integer cast to FeatureId that matches
		/// no named member.
		/// </summary>
		public static string GetBlIdByFeatureId(ProductType productType, FeatureId featureId)
		{
			// A new FeatureId member needs an arm here. Init walks every value up to the largest
			// one through this switch, so a missing arm makes the first cache build throw, and
			// with it the first GetBlFeatureIds or TryGetFeatureIdByBlId call.
			return featureId switch
			{
				FeatureId.AdditionalSettings => "Settings.Additional",
				FeatureId.AdwareRemoval => "Protection.AdwareRemoval",
				FeatureId.Amsi => "AMSI",
				FeatureId.AntiBanner => productType.IsKesBased() ? "AdBlocker" : "AntiBannerTask",
				FeatureId.AntiPhishing => "antiphishing",
				FeatureId.AppearanceSettings => "Settings.Appearance",
				FeatureId.Backup => "Backup",
				FeatureId.BackupCreateNew => "Backup.CreateNew",
				FeatureId.CloudProtection => "CloudProtection",
				FeatureId.CompromisedAccounts => "UserAccountsCheckTask",
				FeatureId.CompromisedPhoneNumber => "UserAccountsCheckPhoneTask",
				FeatureId.CompromisedAccountsFull => "UserAccountsCheck.Full",
				FeatureId.CompromisedAccountsPromo => "UserAccountsCheck.Promo",
				FeatureId.CompromisedAccountsManualCheck => "UserAccountsManualCheck",
				FeatureId.CompromisedAccountsBankCard => "UserAccountsCheckBankCardTask",
				FeatureId.DoNotTrack => "DntTask",
				FeatureId.AntiFingerprinting => "AntiFingerprinting",
				FeatureId.Encryption => "Encryption",
				FeatureId.EncryptionCreateVault => "Encryption.CreateVault",
				FeatureId.EnhanceProtection => "EnhanceProtection",
				FeatureId.FileAntiVirus => "File_Monitoring",
				FeatureId.FileShredder => "FileShredder",
				FeatureId.Firewall => "Firewall",
				FeatureId.GeneralSettings => "Settings.General",
				FeatureId.HardDriveHealthMonitor => "HardDriveHealthMonitor",
				FeatureId.HIPS => "HipsTask",
				FeatureId.HomeDeviceProtection => "HomeDeviceProtection",
				FeatureId.IntrusionShield => "ids",
				FeatureId.Ksn => "KSN",
				FeatureId.MailAntiVirus => "Mail_Monitoring",
				FeatureId.Mdr => "MDR",
				FeatureId.NetworkSettings => "Settings.Network",
				FeatureId.ParentalControl => "ParCtl",
				FeatureId.PasswordManager => "PasswordManager",
				FeatureId.PasswordManagerPasswordCheck => "PasswordManagerPasswordCheck",
				FeatureId.PasswordManagerDocuments => "PasswordManagerDocuments",
				FeatureId.PatchManagement => "PatchManagement",
				FeatureId.PerformanceSettings => "Settings.Performance",
				FeatureId.PerformanceTools => "PerformanceTools",
				FeatureId.ContextualPromotionPcSpeedUp => "ContextualPromotion.PCSpeedUp",
				FeatureId.ContextualPromotionDuplicates => "ContextualPromotion.Duplicates",
				FeatureId.ContextualPromotionLargeFiles => "ContextualPromotion.LargeFiles",
				FeatureId.ContextualPromotionPrivacyCleaner => "ContextualPromotion.PrivacyCleaner",
				FeatureId.DnDMode => "DoNotDisturbMode",
				FeatureId.GamingMode => "GamingMode",
				FeatureId.BatterySaverMode => "BatterySaverMode",
				FeatureId.PrivacyCleaner => "PrivacyCleaner",
				FeatureId.PrivacyProtection => "PrivacyProtection",
				FeatureId.Protection => "Protection",
				FeatureId.ProtectionSettings => "Settings.Protection",
				FeatureId.Pupware => "UnwantedPrograms",
				FeatureId.Quarantine => "Quarantine",
				FeatureId.Reports => "Reports",
				FeatureId.RescueDisk => "RescueDisk",
				FeatureId.SafeMoney => "SafeBanking",
				FeatureId.Scan => "Protection.FileAntivirus",
				FeatureId.SettingsControlSettings => "Settings.SettingsControl",
				FeatureId.SpywareProtection => "Protection.SpywareProtection",
				FeatureId.SystemWatcher => "SW2",
				FeatureId.TcpInterceptor => "TcpInterceptor",
				FeatureId.ThreatsAndExclusionsSettings => "Settings.ThreatsAndExclusions",
				FeatureId.UnusedDataCleaner => "UnusedDataCleaner",
				FeatureId.Update => "Updater",
				FeatureId.VirtualKeyboard => "VirtualKeyboard",
				FeatureId.VirtualKeyboardSettings => "VirtualKeyboard.Settings",
				FeatureId.VulnerabilityScan => productType.IsKart() ? "VulnerabilityScanTask" : "VulnerabilityScan",
				FeatureId.WeakSettings => "WeakSettings",
				FeatureId.WebAntiVirus => productType.IsKesBased() ? "Web_Monitoring" : "httpscan",
				FeatureId.WebCamControl => "AVStreamMonitorTask",
				FeatureId.WebControl => "WebControl",
				FeatureId.WiFiProtection => "Protection.Firewall.WifiProtection",
				FeatureId.WiFiAnalyzer => "WiFiAnalyzer",
				FeatureId.WindowsPostinfectionTroubleshooting => "WindowsPostinfectionTroubleshooting",
				FeatureId.ApplicationCenter => "ApplicationCenter",
				FeatureId.SafeKids => "SafeKids",
				FeatureId.VpnIntegration => "IntegrationWithKsde",
				FeatureId.VpnAdaptiveScenario => "KsdeAdaptiveScenario",
				FeatureId.BadUsb => "KeyboardAuthorization",
				FeatureId.BehaviourDetection => "BehaviorDetection",
				FeatureId.Anticryptor => "AntiCryptor",
				FeatureId.ExploitPrevention => "ExploitPrevention",
				FeatureId.AdaptiveAnomaliesControl => "AdaptiveAnomaliesControl",
				FeatureId.DeviceControl => "DeviceControl",
				FeatureId.EnterpriseApplicationControl => "EntAppControl",
				FeatureId.RemediationEngine => "RemediationEngine",
				FeatureId.IntegrityCheck => "IntegrityCheck",
				FeatureId.Wipe => "Wipe",
				FeatureId.CloudControl => "CloudControl",
				FeatureId.AntiApt => "AntiAPT",
				FeatureId.EdrOptimum => "EdrOptimum",
				FeatureId.EdrCloud => "EdrExpertCloud",
				FeatureId.EdrKata => "EdrExpertOnPrem",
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
				FeatureId.Siem => "SiemTelemetry",
				FeatureId.KumaAgent => "KumaAgent",
				FeatureId.WhoCallsPromo => "WhoCallsPromo",
				FeatureId.KlifAvailable => "KlifAvailable",
				FeatureId.KicsForNetworks => "Kics",
				FeatureId.FileThreatProtection => "FileThreatProtection",
				FeatureId.Ksvla => "KSVLA",
				FeatureId.IdentityShield => "IdentityShield",
				FeatureId.KscServerBinding => "KscServerBinding",
				FeatureId.Oval => "OvalScan",
				FeatureId.CookieNoticeSelector => "Protection.CookieNoticeSelector",
				FeatureId.Ndr => "Ndr",
				FeatureId.SystemIntegrityCheck => "SystemIntegrityMonitorOnDemandTask",
				FeatureId.BaselineUpdate => "SystemIntegrityCreateSnapshotTask",
				FeatureId.DownloadScan => "DownloadScanTask",
				FeatureId.MalwareScan => "MalwareScanTask",
				FeatureId.CloudXdr => "CloudXdr",
				FeatureId.AntiTheft => "AntiTheft",
				FeatureId.ZalsalioPromoSaveAnyFile => "ZalsalioPromo.SaveAnyFile",
				FeatureId.AiAgentsAppControl => "Protection.ApplicationControl.AiAgentsAppControl",
				FeatureId.RaVpnProtection => "RaVpnProtection",

				// No file gives the business-logic id of the features below; each id is inferred: the member's own name.
				FeatureId.InPrivacyBrowsing => "InPrivacyBrowsing",
				FeatureId.KeyboardAssistant => "KeyboardAssistant",
				FeatureId.HideFiles => "HideFiles",
				FeatureId.Antivirus => "Antivirus",
				FeatureId.Antispam => "Antispam",
				FeatureId.DeviceMonitoring => "DeviceMonitoring",
				FeatureId.CleanupAgent => "CleanupAgent",
				FeatureId.SafeBrowser => "SafeBrowser",
				FeatureId.FileUtils => "FileUtils",
				FeatureId.BackupFieldTest => "BackupFieldTest",
				FeatureId.DataRecovery => "DataRecovery",
				FeatureId.RestoreSettingsAndData => "RestoreSettingsAndData",
				FeatureId.SetPasswordInSettings => "SetPasswordInSettings",
				FeatureId.KisPasswordIsSet => "KisPasswordIsSet",
				FeatureId.ChatBox => "ChatBox",
				FeatureId.IsPremiumUser => "IsPremiumUser",
				FeatureId.GuardianMode => "GuardianMode",
				FeatureId.GuardianMode_LimitedFunctionality => "GuardianMode_LimitedFunctionality",
				FeatureId.Speedup => "Speedup",
				FeatureId.LargeFilesCleaner => "LargeFilesCleaner",
				FeatureId.DuplicatesCleaner => "DuplicatesCleaner",
				FeatureId.Settings => "Settings",
				FeatureId.AntispamForOutlook => "AntispamForOutlook",
				FeatureId.IdentityShieldYearAntitheft => "IdentityShieldYearAntitheft",
				FeatureId.AdBanner => "AdBanner",
				FeatureId.OnlineBanking => "OnlineBanking",
				FeatureId.OnlineBankingCompanyAccount => "OnlineBankingCompanyAccount",
				FeatureId.BackupOptionDocuments => "BackupOptionDocuments",
				FeatureId.BackupOptionContacts => "BackupOptionContacts",
				FeatureId.Antispam_Thunderbird => "Antispam_Thunderbird",
				FeatureId.Antispam_Mailbox => "Antispam_Mailbox",
				FeatureId.RootkitsScan => "RootkitsScan",
				FeatureId.TorrentChecker => "TorrentChecker",
				FeatureId.UpdaterFileBlacklist => "UpdaterFileBlacklist",
				FeatureId.Vmp => "Vmp",
				FeatureId.WtsPc => "WtsPc",
				FeatureId.WtsPcBrCopy => "WtsPcBrCopy",
				FeatureId.WtsPcImportDocs => "WtsPcImportDocs",
				FeatureId.Applocker => "Applocker",
				FeatureId.Monitoring => "Monitoring",
				FeatureId.Imitation => "Imitation",
				FeatureId.RemoteAssist => "RemoteAssist",
				FeatureId.NetRed => "NetRed",
				FeatureId.VulnerabilityMonitor => "VulnerabilityMonitor",
				FeatureId.PerfOpt => "PerfOpt",
				FeatureId.SecureShopping => "SecureShopping",
				FeatureId.ShortcutsForMessengers => "ShortcutsForMessengers",
				FeatureId.SoftwareUpdater => "SoftwareUpdater",
				FeatureId.NetRqInfo => "NetRqInfo",
				FeatureId.NetRqInfoKsn1 => "NetRqInfoKsn1",
				FeatureId.NetRqInfoKsn2 => "NetRqInfoKsn2",
				FeatureId.RestorePasswordProtection => "RestorePasswordProtection",
				FeatureId.RestorePasswordProtectionThemida => "RestorePasswordProtectionThemida",
				FeatureId.FamilyClipboardEncryption => "FamilyClipboardEncryption",
				FeatureId.SideBySideProtection => "SideBySideProtection",
				FeatureId.Feature236_Premium => "Feature236_Premium",
				FeatureId.ProtectDevices => "ProtectDevices",
				FeatureId.Schedulers => "Schedulers",
				FeatureId.UsageAndTrafficControl => "UsageAndTrafficControl",
				FeatureId.KeyloggerProtection => "KeyloggerProtection",
				FeatureId.SecureConnection => "SecureConnection",
				FeatureId.VpnTraffic => "VpnTraffic",
				FeatureId.Licensing => "Licensing",
				FeatureId.PrivateBrowsing => "PrivateBrowsing",
				FeatureId.MobilePromo => "MobilePromo",
				FeatureId.VpnSettings => "VpnSettings",
				FeatureId.UrlAdvisor => "UrlAdvisor",
				FeatureId.Contacts => "Contacts",
				FeatureId.ProductVersion => "ProductVersion",
				FeatureId.Support => "Support",
				FeatureId.EventsFilter => "EventsFilter",
				FeatureId.ParentalMonitoring => "ParentalMonitoring",
				FeatureId.Notifications => "Notifications",
				FeatureId.Unknown => "Unknown",
				FeatureId.DriveFilter => "DriveFilter",
				FeatureId.DomainFilter => "DomainFilter",
				FeatureId.CompromisedAccountsSettings => "CompromisedAccountsSettings",
				FeatureId.Zalsalio => "Zalsalio",
				FeatureId.FirewallApplicationNetworkActivityStatisticsExclude => "FirewallApplicationNetworkActivityStatisticsExclude",
				FeatureId.ApplicationControlSimStatusEnabled => "ApplicationControlSimStatusEnabled",
				FeatureId.Aitask_CompromisedAccountCheck => "Aitask_CompromisedAccountCheck",
				FeatureId.AntiVirusDatabases => "AntiVirusDatabases",
				FeatureId.ShareProtectionLink => "ShareProtectionLink",
				FeatureId.ZalsalioPassKey => "ZalsalioPassKey",
				FeatureId.SetExcsFromScan => "SetExcsFromScan",
				FeatureId.SetExcsFromFav => "SetExcsFromFav",
				FeatureId.SetExcsFromMail => "SetExcsFromMail",
				FeatureId.SetExcsFromWeb => "SetExcsFromWeb",
				FeatureId.SetExcsFromFirewall => "SetExcsFromFirewall",
				FeatureId.SetExcsFromAmsi => "SetExcsFromAmsi",
				FeatureId.LocalRisk => "LocalRisk",
				FeatureId.TrafficMonitor_MeteredConnection => "TrafficMonitor_MeteredConnection",
				FeatureId.PerfScan => "PerfScan",
				FeatureId.Email => "Email",
				FeatureId.BitLockerManagement => "BitLockerManagement",
				FeatureId.AdGuard => "AdGuard",
				FeatureId.ProtectionTaskManager => "ProtectionTaskManager",
				FeatureId.Dubicatalog => "Dubicatalog",

				_ => throw new UnexpectedValueException(featureId),
			};
		}


		/// <summary>
		/// Builds the reverse map for one product type by feeding each candidate FeatureId through
		/// GetBlIdByFeatureId.
		/// </summary>
		private static Dictionary<string, FeatureId> Init(ProductType productType)
		{
			// Relies on FeatureId values forming a gap-free range starting at 0. The loop casts
			// every integer from 0 to this maximum, so a gap yields a value with no arm and Init
			// throws, and members with negative values are never visited. With a maximum of 5, the
			// values 0 to 5 are visited, six in all.
			var maxFeatureId = Enum.GetValues(typeof(FeatureId)).Cast<int>().Max();
			// The capacity is only a sizing hint. OrdinalIgnoreCase is what makes later lookups
			// through TryGetFeatureIdByBlId case-insensitive.
			var map = new Dictionary<string, FeatureId>(maxFeatureId, StringComparer.OrdinalIgnoreCase);

			for (var it = 0; it <= maxFeatureId; ++it)
			{
				var featureId = (FeatureId)it;
				var blId = GetBlIdByFeatureId(productType, featureId);
				// The indexer overwrites instead of throwing. If two FeatureIds yield strings that
				// are equal ignoring case, the one with the larger value wins and the smaller one
				// can no longer be found by TryGetFeatureIdByBlId.
				map[blId] = featureId;
			}

			return map;
		}


		/// <summary>
		/// Null until first use, then assigned once. The Kes-based cache and the cache for other
		/// product types are built separately and never share entries.
		/// </summary>
		private static Dictionary<string, FeatureId> _kesBlIdToFeatureId;
		private static Dictionary<string, FeatureId> _kisBlIdToFeatureId;
	}
}
