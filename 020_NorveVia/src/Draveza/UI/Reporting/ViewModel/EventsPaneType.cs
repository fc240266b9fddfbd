using GalaSoft.MvvmLight.CommandWpf;
using NorveVia.UI.Platform.Services.PersistenceStorage;
using NorveVia.UI.PNames.Services;
using JetBrains.Annotations;
using System.Collections.Immutable;
using NorveVia.UI.Core.Settings.ViewModel;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.Core.Text;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Reporting.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.UpdateController.Services;
using NorveVia.UI.Platform.Services.Debugging;
using NorveVia.UI.Platform.Services.ViewModel;
using NorveVia.Platform.UI.Shell.Updater.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Translation;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    /// <summary>
    /// Specifies the events pane types supported by the product.
    /// </summary>
    public enum EventsPaneType
    {
        /// <summary>
        /// Numbered implicitly. IComponentTypeConverter maps protection components to these values,
        /// so keep existing members in place and add new ones at the end.
        /// </summary>
        Update,
        Scan,
        Antibanner,
        AppControl,
        Firewall,
        WebMonitoring,
        FileAntivirus,
        SystemWatcher,
        Anticryptor,
        ExploitPrevention,
        MailMonitoring,
        ProtectionCenter,
        NetworkAttackBlocker,
        IntegrityCheck,
        Backup,
        DoNotTrack,
        AntiFingerprinting,
        PatchManagement,
        HardDriveHealthMonitor,
        Amsi,
        AdaptiveAnomalyControl,
        BadUsb,
        WebControl,
        SystemAudit,
        AvzScan,
        AvzCleanScheduled,
        DataEncryption,
        DeviceControl,
        WifiProtection,
        SafeBanking,
        Eac,
        CloudControl,
        Wipe,
        AntiApt,
        Mdr,
        Edr,
        EdrKata,
        Sandbox,
        LogInspector,
        RemoteControlDetection,
        SystemIntegrityMonitor,
        SystemIntegrityCheck,
        BaselineUpdate,
        PerformanceDnDMode,
        PerformanceGameMode,
        KicsForNetworks,
        Ksvla,
        Kuma,
        KscServerBinding,
        Oval,
        Ndr,
        CloudXdr,
        RaVpnProtection,
        KartProtection,
        KartMalware,
        KartVulnerability,
        // The Kart pane of all blocked objects, whose clearing empties every Kart detect table (next value; no file gives one).
        Blocked,
        // The reports' overview pane, opened when no pane or an unknown pane is asked for (next value; no file gives one).
        Dashboard,
        // The panes the failed-task balloon opens for the anti-spam, anti-phishing and system tasks (next values; no file gives one).
        AntiSpam,
        PhishingAntivirus,
        System,
        // The pane the KES protection components ask for when their component has no pane of its own (next value;
        // no file gives one).
        Unknown,
        // The security events pane the mail anti-virus alert opens (next value; no file gives one).
        Security,
        // The pane the notification center's threat notices open their reports in (next value; no file gives one).
        NotificationCenter
    }
}
