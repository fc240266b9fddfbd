/*
 * Exposes each protection component's settings object through one read-only interface. The getters
 * fall into three families: ICompatibilityLayerSettings wrapping the compatibility-layer structs,
 * PragueProfileSettings wrapping profile settings types, and standalone settings or controller
 * classes. The using aliases are needed because each aliased namespace declares a type named
 * Settings, and only the alias tells them apart. Several getters share one type, so callers choose
 * by property, not by type.
 */
using NorveVia.Kis.UI.Services.ProductFeatures;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.SafeMoney.Settings;
using Exclusions = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using FileAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using MailAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using NetworkThreatProtection = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection;
using TrafficMonitor = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using WebAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using WebControl = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using Amsi = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Platform.UI.Shell.Services
{
    /// <summary>
    /// Every member is a get-only property, so callers cannot replace the settings objects the
    /// implementation hands out.
    /// </summary>
    public interface IPlatformSettingsManager
    {
        /// <summary>
        /// FileAv.Settings resolves through the FileAv alias above; the same pattern holds for the
        /// other compatibility-layer getters down to ApplicationSettings.
        /// </summary>
        ICompatibilityLayerSettings<FileAv.Settings> FileAvSettings { get; }

        ICompatibilityLayerSettings<Exclusions.Settings> ExclusionsSettings { get; }

        ICompatibilityLayerSettings<MailAv.Settings> MailAntivirusSettings { get; }

        ICompatibilityLayerSettings<Amsi.Settings> NativeAmsiSettings { get; }

        ICompatibilityLayerSettings<NetworkThreatProtection.Settings> NetworkThreatProtectionSettings { get; }

        ICompatibilityLayerSettings<TrafficMonitor.Settings> TrafficMonitorSettings { get; }

        ICompatibilityLayerSettings<WebAv.Settings> WebAntivirusSettings { get; }

        ICompatibilityLayerSettings<WebControl.Settings> WebControlSettings { get; }

        ICompatibilityLayerSettings<AppSettings.Settings> ApplicationSettings { get; }

        /// <summary>
        /// Shares PragueProfileSettings&lt;CHipsSettings&gt; with FirewallSettings, so the two are
        /// told apart only by which property is read.
        /// </summary>
        PragueProfileSettings<CHipsSettings> ApplicationControlSettings { get; }

        /// <summary>
        /// A second route to application-control settings, with its own type separate from
        /// ApplicationControlSettings above.
        /// </summary>
        ApplicationControlFacadeSettings ApplicationControlSettingsOverFacade { get; }

        PragueProfileSettings<CHipsSettings> FirewallSettings { get; }

        PragueProfileSettings<NWSettings> NetworkWatcherSettings { get; }

        NetworkAttackBlockerSettings NetworkAttackBlockerSettings { get; }

        ObjectScannerSettings ObjectScannerSettings { get; }

        ReportSettings ReportSettings { get; }

        PerformanceMonitorSettings PerformanceMonitorSettings { get; }

        /// <summary>
        /// This and the next four getters all return PragueProfileSettings&lt;OnDemandSettings&gt;,
        /// one per scan kind: context, critical area, custom area, full and vulnerability.
        /// </summary>
        PragueProfileSettings<OnDemandSettings> ContextScanSettings { get; }

        PragueProfileSettings<OnDemandSettings> CriticalAreaScanSettings { get; }

        PragueProfileSettings<OnDemandSettings> CustomAreaScanSettings { get; }

        PragueProfileSettings<OnDemandSettings> FullScanSettings { get; }

        PragueProfileSettings<OnDemandSettings> VulnerabilityScanSettings { get; }

        TrustedApplicationsSettings TrustedApplicationsSettings { get; }

        HardDriveMonitorScanSettings HardDriveScannerSettings { get; }

        DnsInterceptorSettingsController DnsInterceptorSettings { get; }

        SafeBankingSettings SafeMoneySettings { get; }

        /// <summary>
        /// Typed as the general UserNotificationSettingsController, unlike the disk-space and
        /// quick-startup getters below, which each have their own controller type.
        /// </summary>
        UserNotificationSettingsController SpeedUpComputerSettings { get; }

        DiskSpaceNotificationSettingsController DiskSpaceNotificationSettings { get; }

        QuickStartupNotificationSettingsController QuickStartupSettings { get; }

        UnwantedProductScanSettingsController UnwantedProductScanSettings { get; }

        AudioVideoDeviceControlSettings AudioVideoDeviceControlSettings { get; }
    }
}
