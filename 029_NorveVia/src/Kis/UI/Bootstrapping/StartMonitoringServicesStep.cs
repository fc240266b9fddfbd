/*
 * Brings up the background monitoring and notification services after the UI starts. Most services
 * are created just by resolving them, with the instance discarded. Others are created only when a
 * product type, environment, feature flag, safe-mode state or Windows version allows it.
 * MemoryMonitoryController and VaultMountWatcher also need an explicit call to begin work.
 */
using System;
using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.HotKey;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.Kis.UI.Services.UiSession;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Toasts;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class StartMonitoringServicesStep : StartMonitoringServicesStepBase
{
	protected override void Run()
	{
		var productFeaturesProvider = Container.Resolve<IProductFeaturesProvider>();
		var productType = Container.Resolve<ProductType>();
		// The license-state monitor is used only outside release environments. When IsRelease is
		// false, monitorLicenseState is true and LicenseStateMonitor gets resolved further down.
		var monitorLicenseState = !Container.Resolve<ProductEnvironment>().IsRelease;

		// Each discarded Resolve exists only to construct the service. Removing a line means that
		// service is never created in this step.
		_ = Container.Resolve<VpnBalloonJumpService>();
		_ = Container.Resolve<INotificationDispatcher>();
		_ = Container.Resolve<IVirtualKeyboardService>();
		_ = Container.Resolve<TrayIconService>();
		_ = Container.Resolve<ParentalControlSettingsInitializer>();
		_ = Container.Resolve<ParentalControlWarningLauncher>();
		_ = Container.Resolve<CloseWindowsOnSwitchProtectionInLimitedStateService>();
		_ = Container.Resolve<UiNotificationDispatcher>();
		_ = Container.Resolve<UiSessionNotifier>();
		_ = Container.Resolve<SilentUpdateCleanupService>();
		_ = Container.Resolve<IIUiEventCloseWindowService>();
		_ = Container.Resolve<IProtectionScoreManager>();

		if (productType == ProductType.SecurityCloud)
		{
			_ = Container.Resolve<LicenseNotificationsDispatcher>();
		}

		if (monitorLicenseState)
		{
			_ = Container.Resolve<LicenseStateMonitor>();
		}

		// Unlike the services above, this controller does nothing until Start is called.
		Container.Resolve<MemoryMonitoryController>().Start();
		WebcamServicesResolver.Run(Container);

		if (productFeaturesProvider.GetFeatureById(FeatureId.BackupManager).IsAvailable)
		{
			// Для создания и восстановления резервных копий
			_ = Container.Resolve<BackupTaskProvider>();
			_ = Container.Resolve<RestoreTaskProvider>();
		}

		// Because the && short-circuits, ISafeModeProvider is resolved only when the Vault feature
		// is available. Mount events are watched only when the feature is available and safe mode
		// is off.
		if (productFeaturesProvider.GetFeatureById(FeatureId.Vault).IsAvailable && !Container.Resolve<ISafeModeProvider>().IsSafeModeEnabled)
		{
			Container.Resolve<VaultMountWatcher>().SubscribeOnMountEvents();
		}

		// Win10ToastRemoverService is created only when OperatingSystemExtensions reports Windows
		// 10 or later.
		if (OperatingSystemExtensions.IsWin10OrHigher(Environment.OSVersion))
		{
			_ = Container.Resolve<Win10ToastRemoverService>();
		}

		_ = Container.Resolve<HotKeyService>();
	}
}
