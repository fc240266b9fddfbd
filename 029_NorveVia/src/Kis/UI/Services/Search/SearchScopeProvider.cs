/*
 * Supplies a fixed set of scope name strings, building the set on the first call and returning
 * that same instance on every later call.
 */
using System.Collections.Generic;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;

namespace NorveVia.Kis.UI.Services.Search;

public sealed class SearchScopeProvider : ISearchScopeProvider
{
	/// <summary>
	/// Stays null until GetScopes first runs; the ??= assignment then stores the set, so later
	/// calls skip building it.
	/// </summary>
	private IReadOnlyCollection<string> _scopes;
	
	public IReadOnlyCollection<string> GetScopes()
	{
		// Because this is a HashSet, names listed twice, such as ThreatsAndExclusionSettings and
		// AntiBannerSettings, are stored once: the collection initializer calls Add, which returns
		// false for a duplicate instead of throwing. The default comparer is ordinal and
		// case-sensitive, so a scope must match an entry exactly, and safe_banking and SafeBanking
		// are kept as separate entries.
		return _scopes ??= new HashSet<string>
		{
			"SpeedUpComputerLaunch",
			"SpeedUpComputer",
			"PatchManagement",
			"DuplicateFiles",
			"BigFiles",
			"OldPrograms",
			"HardDriveHealthMonitor",
			"Backup",
			"ComputerResoursesUsage",
			"DontDistirbMode",
			"GameMode",
			"GamingMode",
			"SafeEnergy",
			"Vpn",
			"WhoCallsIntegration",
			"PrivacyProtection",
			"safe_banking",
			"SafeBanking",
			"Chat",
			"ThreatsAndExclusionSettings",
			"AntiBannerSettings",
			"Encryption",
			"FileShredder",
			"PrivacyCleanerWizard",
			"ScanTask",
			"Protection",
			"ApplicationControl",
			"WeakSettings",
			"NetworkMonitor",
			"ParentalControl",
			"WindowsTroubleshootingWizard",
			"HomeDeviceProtection",
			"SmartHome",
			"WiFiAnalyzer",
			"Premium",
			"IdentityShield",
			"Settings",
			"FileMonitorSettings",
			"ScanAdvancedSettings",
			"MailMonitorSettings",
			"FirewallSettings",
			"SystemWatcherSettings",
			"ApplicationControlSettings",
			"Online",
			"SelfDefenceSettings",
			"NetworkSettings",
			"ReportsAndQuarantineSettings",
			"ThreatsAndExclusionSettings",
			"PatchManagementSettings",
			"PerformanceSettings",
			"AntiBannerSettings",
			"DoNotTrack",
			"WebcamSettings",
			"SafeBankingSettings",
			"CompromisedAccounts",
			"CompromisedBankCard",
			"ProtectedInputSettings",
			"FeedbackSettings",
			"PasswordControlSettings",
			"InterfaceSettings",
			"NotificationsSettings",
			"Reports",
			"Quarantine",
			"MainWindow",
			"Support",
			"AntiFingerprinting",
			"AntiFingerprintingSettings",
			"Ai",
			"AntiTheft"
		};
	}
}
