/*
 * Opens the hard drive health monitor screens. Four methods take a drive identifier string, and
 * the backup success and failure views take a path. The cloud failed-items view takes an
 * IBackupTaskController, and the main view takes nothing.
 */
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.UI.Framework.Presentation;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Services
{
    [Aspect(Scope.Global)]
    public interface IHardDriveHealthMonitorViewLauncher
    {
        void ShowHardDriveHealthMonitor();
        void ShowHardDriveHealthMonitorBackupFailure(string path);
        void ShowHardDriveHealthMonitorBackupSuccess(string path);
        void ShowHardDriveHealthMonitorBackupWizard(string driveId);
        void ShowHardDriveHealthMonitorCloudBackupFailedItems(IBackupTaskController controller);
        void ShowHardDriveHealthMonitorDetailedReport(string driveId);
        void ShowHardDriveHealthMonitorHistory(string driveId);
        void ShowHardDriveHealthMonitorSelectedItem(string driveId);
    }
}
