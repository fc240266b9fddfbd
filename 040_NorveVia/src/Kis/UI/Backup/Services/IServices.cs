/*
 * Declares two interfaces for opening the backup UI's views and dialogs. IBackupViewNavigator has
 * the same twenty-two Show methods as IBackupViewLauncher, with the same parameter types, and adds
 * ShowBackupReport and ShowRestoreProgress. Wizard pages receive the shared BackupTaskWizardData.
 * The file-browsing pages also get a back action and a ConfirmNavigationRequest. Dialogs that need
 * an answer take callbacks, because none of the methods returns a value.
 */
using System;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Backup.Services
{
    public interface IBackupViewLauncher
    {
        void ShowBackup();
        void ShowBackupAndStartNewBackup();
        void ShowStoragesList();
        void ShowSelectFiles(BackupTaskWizardData wizardData);
        /// <summary>
        /// The page receives the wizard data, a back action and a ConfirmNavigationRequest, whose
        /// continuation takes a bool.
        /// </summary>
        void ShowFilesByCategory(BackupTaskWizardData wizardData, BackupFileCategory category, Action goBackAction, ConfirmNavigationRequest confirmNavigationRequest);
        void ShowFilesByFolder(BackupTaskWizardData wizardData, string rootFolder, Action goBackAction, ConfirmNavigationRequest confirmNavigationRequest);
        void ShowConnectStorageDialog();
        void ShowStorageErrorDialog(string storageName, StorageErrorDialogMode mode, BackupError error);
        /// <summary>
        /// The answer arrives later through AskStoragePasswordCallback, as a SecureString plus a
        /// shouldApply flag.
        /// </summary>
        void ShowAskStoragePasswordDialog(string storageName, AskStoragePasswordCallback askStoragePasswordCallback);
        void ShowCleanupStorageDialog(Storage storage);
        void ShowBackupTasksInStorage(Storage storage);
        void ShowConnectExistingBackupCopy();
        void ShowSelectStorage(BackupTaskWizardData wizardData);
        void ShowScheduleSettings(BackupTaskWizardData wizardData);
        void ShowTaskSettings(BackupTaskWizardData wizardData);
        void ShowChangePassword(BackupTaskWizardData wizardData);
        void ShowRestoreFiles(RestoreTaskInfo taskInfo);
        void ShowRestoreFileVersions(RestoreTask restoreTask, string filename);
        /// <summary>
        /// Overloaded: this one takes a restore task profile string, and the next takes an existing
        /// RestoreTask.
        /// </summary>
        void ShowSelectRestoreDestination(string restoreTaskProfile);
        void ShowSelectRestoreDestination(RestoreTask restoreTask);
        /// <summary>
        /// The ResolveConflictAction receives a nullable RestoreConflictOption and an apply-to-all
        /// flag. Cancelling goes through the separate cancelAction.
        /// </summary>
        void ShowRestoreConflictDialog(string filename, BackupError error, ResolveConflictAction resolveConflictAction, Action cancelAction);
        void ShowRestoreStatisticsDialog(RestoreTask restoreTask);
    }

    /// <summary>
    /// Has no inheritance link to IBackupViewLauncher. A class serving both must satisfy each
    /// interface's members, although one public method can cover both where signatures match.
    /// </summary>
    public interface IBackupViewNavigator
    {
        void ShowAskStoragePasswordDialog(string storageName, AskStoragePasswordCallback askStoragePasswordCallback);
        void ShowBackup();
        void ShowBackupAndStartNewBackup();
        void ShowBackupTasksInStorage(Storage storage);
        void ShowSelectFiles(BackupTaskWizardData wizardData);
        void ShowCleanupStorageDialog(Storage storage);
        void ShowConnectStorageDialog();
        void ShowRestoreConflictDialog(string filename, BackupError error, ResolveConflictAction resolveConflictAction, Action cancelAction);
        void ShowRestoreFiles(RestoreTaskInfo taskInfo);
        void ShowRestoreFileVersions(RestoreTask task, string filename);
        void ShowRestoreStatisticsDialog(RestoreTask restoreTask);
        void ShowFilesByCategory(BackupTaskWizardData wizardData, BackupFileCategory category, Action goBackAction, ConfirmNavigationRequest confirmNavigationRequest);
        void ShowFilesByFolder(BackupTaskWizardData wizardData, string rootFolder, Action goBackAction, ConfirmNavigationRequest confirmNavigationRequest);
        void ShowSelectRestoreDestination(string restoreTaskProfile);
        void ShowSelectRestoreDestination(RestoreTask task);
        void ShowConnectExistingBackupCopy();
        void ShowSelectStorage(BackupTaskWizardData wizardData);
        void ShowScheduleSettings(BackupTaskWizardData wizardData);
        void ShowTaskSettings(BackupTaskWizardData wizardData);
        void ShowChangePassword(BackupTaskWizardData wizardData);
        void ShowStorageErrorDialog(string storageName, StorageErrorDialogMode mode, BackupError error);
        void ShowStoragesList();
        /// <summary>
        /// This method and ShowRestoreProgress exist only on the navigator.
        /// </summary>
        void ShowBackupReport(PurchaseScenario scenario);
        void ShowRestoreProgress();
    }
}
