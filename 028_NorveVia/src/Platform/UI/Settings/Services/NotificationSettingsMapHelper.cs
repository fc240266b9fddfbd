/*
 * Links each events pane type to two things: the notification severity settings it shows, read
 * from a ComponentsNotifications preset, and the settings task that owns it. Two static tables
 * drive this, and the three public methods read them. The COMPONENTS pane is the only one whose
 * answer depends on the product type. The settings table handles it inside its lambda, while both
 * task-id methods handle it with explicit branches, because the task table has no COMPONENTS
 * entry. GetSettingsGroupId reverses GetSettingsTaskId, so a pane type survives the round trip
 * through its task id.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Settings.Extensions;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NorveVia.Platform.UI.Settings.Services;

public static class NotificationSettingsMapHelper
{
    /// <summary>
    /// Maps each pane type to a function that picks that pane's settings out of the presets. Most
    /// entries ignore the product type. COMPONENTS uses it to choose BehaviorDetection for products
    /// where IsKes() is true and SystemWatcher otherwise, and SIEM returns Siem combined with
    /// KumaAgent through MergeWith. A pane type added to EventsPaneType also needs an entry here,
    /// or GetSettings hits its guard.
    /// </summary>
    private static readonly ReadOnlyDictionary<EventsPaneType, Func<ComponentsNotifications, ProductType, SeverityNotifications>> SettingsMap = new(new Dictionary<EventsPaneType, Func<ComponentsNotifications, ProductType, SeverityNotifications>>
    {
        { EventsPaneType.COMPONENTS, (presets, productType) => productType.IsKes() ? presets.BehaviorDetection : presets.SystemWatcher },
        { EventsPaneType.ANTICRYPTOR, (presets, _) => presets.AntiCryptor },
        { EventsPaneType.EXPLOIT_PREVENTION, (presets, _) => presets.ExploitPrevention },
        { EventsPaneType.ADAPTIVE_ANOMALIES_CONTROL, (presets, _) => presets.AdaptiveAnomaliesControl },
        { EventsPaneType.HIPS, (presets, _) => presets.Hips },
        { EventsPaneType.FILEMONITORING, (presets, _) => presets.FileMonitoring },
        { EventsPaneType.WEBMONITORING, (presets, _) => presets.WebMonitoring },
        { EventsPaneType.MAILMONITORING, (presets, _) => presets.MailMonitoring },
        { EventsPaneType.FIREWALL, (presets, _) => presets.Firewall },
        { EventsPaneType.NETWORK_THREAT_PROTECTION, (presets, _) => presets.NetworkThreatProtection },
        { EventsPaneType.DEVICE_APP_CONTROL, (presets, _) => presets.EnterpriseApplicationControl },
        { EventsPaneType.DEVICE_CONTROL, (presets, _) => presets.DeviceControl },
        { EventsPaneType.WEB_DEVICE_CONTROL, (presets, _) => presets.WebControl },
        { EventsPaneType.UPDATER, (presets, _) => presets.Updater },
        { EventsPaneType.SCANFILES, (presets, _) => presets.ScanObjects },
        { EventsPaneType.INTEGRITYCHECK, (presets, _) => presets.IntegrityCheck },
        { EventsPaneType.FILEENCRYPTION, (presets, _) => presets.Encryption },
        { EventsPaneType.AMSIPROTECTION, (presets, _) => presets.Amsi },
        { EventsPaneType.SYSTEM_AUDIT, (presets, _) => presets.SystemAudit },
        { EventsPaneType.CASB, (presets, _) => presets.Casb },
        { EventsPaneType.KEYBOARD_AUTHORIZATION, (presets, _) => presets.KeyboardAuthorization },
        { EventsPaneType.LOG_INSPECTION, (presets, _) => presets.LogInspector },
        { EventsPaneType.SIM_ON_ACCESS, (presets, _) => presets.SimOnAccess },
        { EventsPaneType.SIM_ON_DEMAND, (presets, _) => presets.SimOnDemand },
        { EventsPaneType.SIM_SCAN_REPORTS, (presets, _) => presets.SimCreateSnapshot },
        { EventsPaneType.SIM_ON_SCHEDULE, (presets, _) => presets.SimOnSchedule },
        { EventsPaneType.ANTIBANNER, (presets, _) => presets.AntiBanner },
        { EventsPaneType.WIFI_PROTECTION, (presets, _) => presets.WifiProtection },
        { EventsPaneType.SAFE_BANKING, (presets, _) => presets.SafeBanking },
        { EventsPaneType.DNT, (presets, _) => presets.Dnt },
        { EventsPaneType.AF, (presets, _) => presets.Af },
        { EventsPaneType.AVZ_CLEAN_SCHEDULED, (presets, _) => presets.AvzCleanScheduled },
        { EventsPaneType.MPM_UPDATE, (presets, _) => presets.MpmUpdate },
        { EventsPaneType.HEALTH_MONITORING, (presets, _) => presets.HealthMonitoring },
        { EventsPaneType.PUREBACKUP, (presets, _) => presets.PureBackup },
        { EventsPaneType.AVZ_SCAN, (presets, _) => presets.AvzScan },
        { EventsPaneType.WIPE, (presets, _) => presets.Wipe },
        { EventsPaneType.EDR, (presets, _) => presets.Edr },
        { EventsPaneType.EDR_KATA, (presets, _) => presets.EdrKata },
        { EventsPaneType.SANDBOX, (presets, _) => presets.Sandbox },
        { EventsPaneType.KICS, (presets, _) => presets.Kics },
        { EventsPaneType.SIEM, (presets, _) => presets.Siem.MergeWith(presets.KumaAgent) },
        { EventsPaneType.KSVLA, (presets, _) => presets.Ksvla },
        { EventsPaneType.KSC_SERVER_BINDING, (presets, _) => presets.KscServerBinding },
        { EventsPaneType.NDR, (presets, _) => presets.Ndr },
        { EventsPaneType.CLOUD_XDR, (presets, _) => presets.CloudXdr },
        { EventsPaneType.RAVPN, (presets, _) => presets.Ravpn }
    });

    /// <summary>
    /// Covers the same pane types as SettingsMap except COMPONENTS, whose task id depends on the
    /// product type. Every TaskId value here is distinct, which GetSettingsGroupId relies on to
    /// reverse the lookup without ambiguity.
    /// </summary>
    private static Dictionary<EventsPaneType, TaskId> SettingsPaneTypeToSettingsTaskIdMap = new()
    {
        { EventsPaneType.ANTICRYPTOR, TaskId.Anticryptor },
        { EventsPaneType.EXPLOIT_PREVENTION, TaskId.Neurosis },
        { EventsPaneType.ADAPTIVE_ANOMALIES_CONTROL, TaskId.AdaptiveAnomaliesControl },
        { EventsPaneType.HIPS, TaskId.Hips },
        { EventsPaneType.FILEMONITORING, TaskId.FileMonitoring },
        { EventsPaneType.WEBMONITORING, TaskId.WebMonitoring },
        { EventsPaneType.MAILMONITORING, TaskId.MailMonitoring },
        { EventsPaneType.FIREWALL, TaskId.Firewall },
        { EventsPaneType.NETWORK_THREAT_PROTECTION, TaskId.IDS },
        { EventsPaneType.DEVICE_APP_CONTROL, TaskId.EnterpriseApplicationControl },
        { EventsPaneType.DEVICE_CONTROL, TaskId.DeviceControl },
        { EventsPaneType.WEB_DEVICE_CONTROL, TaskId.WebControl },
        { EventsPaneType.UPDATER, TaskId.UpdateTask },
        { EventsPaneType.SCANFILES, TaskId.ScanObjects },
        { EventsPaneType.INTEGRITYCHECK, TaskId.SysCleanerProtect },
        { EventsPaneType.FILEENCRYPTION, TaskId.Endpoints },
        { EventsPaneType.AMSIPROTECTION, TaskId.Amsi },
        { EventsPaneType.SYSTEM_AUDIT, TaskId.SystemAudit },
        { EventsPaneType.CASB, TaskId.Casb },
        { EventsPaneType.KEYBOARD_AUTHORIZATION, TaskId.InitiationOfAction },
        { EventsPaneType.LOG_INSPECTION, TaskId.LogInspection },
        { EventsPaneType.SIM_ON_ACCESS, TaskId.SimOnAccess },
        { EventsPaneType.SIM_ON_DEMAND, TaskId.SimUserActivityControl },
        { EventsPaneType.SIM_SCAN_REPORTS, TaskId.SimScanReports },
        { EventsPaneType.SIM_ON_SCHEDULE, TaskId.SimOnSchedule },
        { EventsPaneType.ANTIBANNER, TaskId.NMAntiBanner },
        { EventsPaneType.WIFI_PROTECTION, TaskId.WiFiProtection },
        { EventsPaneType.SAFE_BANKING, TaskId.Trusted },
        { EventsPaneType.DNT, TaskId.Dnt },
        { EventsPaneType.AF, TaskId.Af },
        { EventsPaneType.AVZ_CLEAN_SCHEDULED, TaskId.AvzCleanScheduled },
        { EventsPaneType.MPM_UPDATE, TaskId.MpmUpdate },
        { EventsPaneType.HEALTH_MONITORING, TaskId.HealthMonitoring },
        { EventsPaneType.PUREBACKUP, TaskId.PureBackup },
        { EventsPaneType.AVZ_SCAN, TaskId.AvzScan },
        { EventsPaneType.WIPE, TaskId.FileWipe },
        { EventsPaneType.EDR, TaskId.EdrControlTask },
        { EventsPaneType.EDR_KATA, TaskId.EdrKataScan },
        { EventsPaneType.SANDBOX, TaskId.Sandbox },
        { EventsPaneType.KICS, TaskId.Kics },
        { EventsPaneType.SIEM, TaskId.Siem },
        { EventsPaneType.KSVLA, TaskId.Ksvla },
        { EventsPaneType.KSC_SERVER_BINDING, TaskId.KscServerBinding },
        { EventsPaneType.NDR, TaskId.Ndr },
        { EventsPaneType.CLOUD_XDR, TaskId.CloudXDRTask },
        { EventsPaneType.RAVPN, TaskId.Ravpn }
    };

    /// <summary>
    /// Looks up the getter for groupId and applies it to the given presets, so the result comes
    /// from presets and not from any cached state. For example, (presets, COMPONENTS, a product
    /// where IsKes() is true) returns presets.BehaviorDetection.
    /// </summary>
    public static SeverityNotifications GetSettings(ComponentsNotifications presets, EventsPaneType groupId, ProductType productType)
    {
        var isValidSettingsMap = SettingsMap.TryGetValue(groupId, out var settingsGetter);
        // An unmapped pane type is reported here, with its name in the message.
        Guard.Assert(isValidSettingsMap, $"Unknown eventsPaneType: {groupId}");

        return settingsGetter(presets, productType);
    }

    /// <summary>
    /// Returns the task id whose settings back the given pane, so the pane can be tied to its task.
    /// </summary>
    public static TaskId GetSettingsTaskId(EventsPaneType groupId, ProductType productType)
    {
        // COMPONENTS is resolved before the table lookup because it has no entry there.
        if (groupId == EventsPaneType.COMPONENTS)
        {
            // Matches the split in SettingsMap. Products where IsKes() is true get
            // BehaviorDetection, others get KSN, and GetSettingsGroupId maps either one back to
            // COMPONENTS.
            return productType.IsKes() ? TaskId.BehaviorDetection : TaskId.KSN;
        }

        // Every other pane type must be present in the task table.
        var isValidSettingsPaneTask = SettingsPaneTypeToSettingsTaskIdMap.TryGetValue(groupId, out var taskId);
        Guard.Assert(isValidSettingsPaneTask, $"Unknown eventsPaneType: {groupId}");

        return taskId;
    }

    /// <summary>
    /// Reverse lookup from a task id to its pane type. For example, TaskId.Neurosis gives
    /// EXPLOIT_PREVENTION, and TaskId.IDS gives NETWORK_THREAT_PROTECTION.
    /// </summary>
    public static EventsPaneType GetSettingsGroupId(TaskId taskId)
    {
        // Both COMPONENTS task ids are checked first because neither appears as a value in the
        // task table.
        switch (taskId)
        {
            case TaskId.KSN:
            case TaskId.BehaviorDetection:
                return EventsPaneType.COMPONENTS;
        }

        // Checks that the task id is a value in the table before First runs, so an unknown id is
        // reported with its own message. ContainsValue and First each scan the entries linearly.
        var isValidSettingsPaneTask = SettingsPaneTypeToSettingsTaskIdMap.ContainsValue(taskId);
        Guard.Assert(isValidSettingsPaneTask, $"Unknown taskId: {taskId}");

        // Because the values are distinct, exactly one entry matches. If a duplicate value were
        // ever added, this would return whichever matching entry the dictionary enumerates first.
        return SettingsPaneTypeToSettingsTaskIdMap.First(kvp => kvp.Value == taskId).Key;
    }
}
