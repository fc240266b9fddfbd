/*
 * Maps a task identifier to the events pane that shows that task's report entries. Several
 * identifiers share a pane. For example, both encryption tasks map to Encryption, and the three
 * mail antivirus ids map to MailAntivirus. Any id without its own case falls to OtherTasks.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Kis.UI.Reporting.ViewModel;

namespace NorveVia.Kis.UI.Reporting.Converters
{
  public static class TaskIdToEventsPaneConverter
  {
    /// <summary>
    /// A stateless lookup that returns a pane for every input and does not throw.
    /// </summary>
    public static EventsPaneType SelectReportPane(TaskId taskId)
    {
      switch (taskId)
      {
        // These ids are listed explicitly but give the same result as the default branch.
        case TaskId.InvalidTaskId:
        case TaskId.StepAhead:
        case TaskId.KdChecker:
        case TaskId.PrivacyChecker:
        {
          return EventsPaneType.OtherTasks;
        }
        case TaskId.Backup:
        {
          return EventsPaneType.Backup;
        }
        case TaskId.OnDemandScanSimple:
        {
          return EventsPaneType.Scan;
        }
        case TaskId.OnDemandScanCustom:
        {
          return EventsPaneType.ScanWithMenu;
        }
        case TaskId.ApplicationsLicensing:
        {
          return EventsPaneType.LicensingCenter;
        }
        case TaskId.ApplicationsVulnerabilities:
        {
          return EventsPaneType.Vulnerabilities;
        }
        case TaskId.ApplicationsSuspiciousActions:
        {
          return EventsPaneType.SuspiciousActions;
        }
        // AntiTheftUninstallationProtection, in a separate case further down, also leads to this
        // pane.
        case TaskId.AntiTheftLocalSettings:
        {
          return EventsPaneType.AntiTheftSettings;
        }
        case TaskId.FileEncryption:
        case TaskId.VolumeEncryption:
        {
          return EventsPaneType.Encryption;
        }
        case TaskId.SystemUpdate:
        {
          return EventsPaneType.AnthemUpdate;
        }
        case TaskId.ApplicationsUpdate:
        {
          return EventsPaneType.Updaters;
        }
        case TaskId.DataPenetrationControl:
        {
          return EventsPaneType.IntNetPenControl;
        }
        case TaskId.FileSystemCheck:
        {
          return EventsPaneType.FileIntegrityControl;
        }
        case TaskId.CheckDataIntegrity:
        {
          return EventsPaneType.IntegrityCheck;
        }
        case TaskId.AntiTheftGpsReport:
        {
          return EventsPaneType.AntiTheftGPSReport;
        }
        case TaskId.Messenger:
        {
          return EventsPaneType.Messenger;
        }
        case TaskId.ParentalControlCommon:
        {
          return EventsPaneType.ParentalControl;
        }
        // PrivacyCleaner reports are shown in the CorruptedShortcuts pane.
        case TaskId.PrivacyCleaner:
        {
          return EventsPaneType.CorruptedShortcuts;
        }
        // FullAccessSegmentCheck shares the ProductApplicationsControl pane.
        case TaskId.ProductApplicationsControl:
        case TaskId.FullAccessSegmentCheck:
        {
          return EventsPaneType.ProductApplicationsControl;
        }
        case TaskId.FirewallArchitect:
        {
          return EventsPaneType.FirewallArchitect;
        }
        case TaskId.AntiTheftUninstallationProtection:
        {
          return EventsPaneType.AntiTheftSettings;
        }
        case TaskId.ProactiveDefence:
        {
          return EventsPaneType.ProactiveDefence;
        }
        case TaskId.MemoryDump:
        {
          return EventsPaneType.MemoryDump;
        }
        case TaskId.NetworkAttackBlocker:
        {
          return EventsPaneType.NetworkAttackBlocker;
        }
        // Both the backup and restore crypto tasks use BackupCrypto, which is separate from the
        // plain Backup pane.
        case TaskId.TaskBackupCrypto:
        case TaskId.TaskBackupCryptoRestore:
        {
          return EventsPaneType.BackupCrypto;
        }
        case TaskId.ParentalControlWebControl:
        {
          return EventsPaneType.ParentalControlWebControl;
        }
        case TaskId.FileAntivirus:
        {
          return EventsPaneType.FileAntivirus;
        }
        // AboutApplication opens the SecurityCenter pane.
        case TaskId.AboutApplication:
        {
          return EventsPaneType.SecurityCenter;
        }
        case TaskId.MailAntivirus:
        case TaskId.MailAntivirus1:
        case TaskId.MailAntivirus2:
        {
          return EventsPaneType.MailAntivirus;
        }
        case TaskId.SafeRun:
        {
          return EventsPaneType.SandboxAutomation;
        }
        case TaskId.KsnQuality:
        {
          return EventsPaneType.KsnQuality;
        }
        case TaskId.CloudScanning:
        {
          return EventsPaneType.CloudScanning;
        }
        case TaskId.WebAntivirus:
        {
          return EventsPaneType.WebAntivirus;
        }
        // Any id not named above ends here, the same result the first case group gives.
        default:
        {
          return EventsPaneType.OtherTasks;
        }
      }
    }
  }
}
