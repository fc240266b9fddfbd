/*
 * Opens backup and restore screens on request. Page-style views go through NavigationInMainWindow
 * with a parameter dictionary, while dialogs go through WindowLauncher with a factory that
 * resolves their view model from the Unity container. Per-call data reaches dialog view models as
 * DependencyOverride entries keyed by type, so the container fills matching constructor
 * dependencies with the caller's values. The three helper services are wrapped in Lazy and
 * resolved only on first use. ShowChangePassword is the one method with follow-up work: after
 * navigating, it finds the shown ScheduleSettings view and moves focus to its password field.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.View;
using NorveVia.Kis.UI.Backup.View.AddStorage;
using NorveVia.Kis.UI.Backup.View.BackupWizard;
using NorveVia.Kis.UI.Backup.View.Restore;
using NorveVia.Kis.UI.Backup.View.Restore.Alerts;
using NorveVia.Kis.UI.Backup.View.Restore.FileVersions;
using NorveVia.Kis.UI.Backup.View.Restore.SelectDestinationPath;
using NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles;
using NorveVia.Kis.UI.Backup.View.Restore.TasksInStorage;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Backup.Services
{
    public sealed class BackupViewLauncher : IBackupViewLauncher
    {
        /// <summary>
        /// The container is kept past construction because every dialog method resolves its view
        /// model from it with call-specific overrides.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Resolved from the container on first Value access and then reused; Lazy's default mode
        /// runs the factory only once, even if two threads race.
        /// </summary>
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Lazy<VisibleViewsController> _visibleViewsController;

        public BackupViewLauncher(IUnityContainer container)
        {
            // Checked before any field is set, so a null container fails here instead of at the
            // first Lazy access.
            Guard.ArgumentIsNotNull(container);
            _container = container;
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
            _visibleViewsController = new Lazy<VisibleViewsController>(container.Resolve<VisibleViewsController>);
        }

        public void ShowStoragesList()
            => _navigationInMainWindow.Value.ShowInMainWindow<StorageList>();

        public void ShowBackup()
            => _navigationInMainWindow.Value.ShowInMainWindow<BackupPage>();

        public void ShowBackupAndStartNewBackup()
        {
            // The StartTask flag is the only difference from ShowBackup; both navigate to
            // BackupPage.
            var parametrs = new Dictionary<string, object>()
            {
                { "StartTask", true },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<BackupPage>(parametrs);
        }

        public void ShowSelectFiles(BackupTaskWizardData wizardData)
        {
            // Parameter keys are plain strings with object values, so the compiler checks neither
            // the key spelling nor the value type.
            var parameters = new Dictionary<string, object>
            {
                { "WizardData", wizardData },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<SelectFiles>(parameters);
        }

        public void ShowFilesByCategory(BackupTaskWizardData wizardData,
                                        BackupFileCategory category,
                                        Action goBackAction,
                                        ConfirmNavigationRequest confirmNavigationRequest)
        {
            // Shares the SelectFilesByCategory page with ShowFilesByFolder. Here the category
            // varies and RootFolder is empty, whereas the folder variant fixes the category to
            // AllFiles and supplies a folder.
            var parameters = new Dictionary<string, object>
            {
                { "WizardData", wizardData },
                { "FileCategory", category },
                { "RootFolder", string.Empty },
                { "GoBackAction", goBackAction },
                { "BackupWizardConfirmNavigation", confirmNavigationRequest },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<SelectFilesByCategory>(parameters);
        }

        public void ShowFilesByFolder(BackupTaskWizardData wizardData,
                                      string rootFolder,
                                      Action goBackAction,
                                      ConfirmNavigationRequest confirmNavigationRequest)
        {
            // Same five keys as ShowFilesByCategory, so the page receives one parameter shape from
            // either entry point.
            var parameters = new Dictionary<string, object>
            {
                { "WizardData", wizardData },
                { "FileCategory", BackupFileCategory.AllFiles },
                { "RootFolder", rootFolder },
                { "GoBackAction", goBackAction },
                { "BackupWizardConfirmNavigation", confirmNavigationRequest },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<SelectFilesByCategory>(parameters);
        }

        public void ShowCleanupStorageDialog(Storage storage)
        {
            // Validated eagerly; the view model itself is built by the factory delegate handed to
            // ShowWindow, which injects this storage into it.
            Guard.ArgumentIsNotNull(storage);
            _windowLauncher.Value.ShowWindow<CleanupStorageDialog, CleanupStorageViewModel>(
                () => _container.Resolve<CleanupStorageViewModel>(new DependencyOverride<Storage>(storage)));
        }

        public void ShowStorageErrorDialog(string storageName,
                                           StorageErrorDialogMode mode,
                                           BackupError error)
        {
            // Overrides are keyed by type, so each type can carry only one value: a string
            // dependency of StorageErrorDialogViewModel receives storageName, and OnType limits
            // the set to that view model.
            _windowLauncher.Value.ShowWindow<StorageErrorDialog, StorageErrorDialogViewModel>(
                () => _container.Resolve<StorageErrorDialogViewModel>(
                    new DependencyOverrides()
                    {
                        {typeof(string), storageName},
                        {typeof(StorageErrorDialogMode), mode},
                        {typeof(BackupError), error},
                    }.OnType<StorageErrorDialogViewModel>()
                )
            );
        }

        public void ShowBackupTasksInStorage(Storage storage)
        {
            // This key is lower-case, unlike the capitalized WizardData keys, and the storage is
            // passed through without the Guard check used by ShowCleanupStorageDialog.
            var parameters = new Dictionary<string, object>()
            {
                { "storage", storage },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<TasksInStorage>(parameters);
        }

        public void ShowConnectExistingBackupCopy()
            => _windowLauncher.Value.ShowWindow<ConnectExistingBackupCopyDialog>();

        /// <summary>The storage list's and the wizard's name for the connect-existing-copy dialog.</summary>
        public void ShowConnectStorageDialog()
            => ShowConnectExistingBackupCopy();

        public void ShowSelectStorage(BackupTaskWizardData wizardData)
        {
            var parameters = new Dictionary<string, object>
            {
                { "WizardData", wizardData },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<SelectStorage>(parameters);
        }

        public void ShowChangePassword(BackupTaskWizardData wizardData)
        {
            // Navigates to the same ScheduleSettings page as ShowScheduleSettings; the extra step
            // below only moves keyboard focus.
            var parameters = new Dictionary<string, object>
            {
                { "WizardData", wizardData },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<ScheduleSettings>(parameters);

            // The lookup is deferred through InUiAsync instead of running right after navigation,
            // and it then copes with both a view that is already loaded and one that is not.
            NorveVia.UI.Framework.Threading.Executing.Executers.InUiAsync(() =>
            {
                // The view is looked up by the page type's full name; FullName cannot be null for
                // this concrete named type, hence the null-forgiving operator.
                var viewAsDependencyObject =
                    _visibleViewsController.Value.TryFindActiveView(typeof(ScheduleSettings).FullName!);

                // If no active view is found, or it is of another type, focus is left unchanged
                // and nothing else happens.
                if (viewAsDependencyObject is not ScheduleSettings view)
                {
                    return;
                }

                if (view.IsLoaded)
                {
                    view.SetFocusToPassword();
                }
                else
                {
                    // Declared as null first so the lambda can refer to its own delegate and
                    // unsubscribe after the first Loaded event; without that the handler would
                    // stay attached and refocus the password on every later load.
                    RoutedEventHandler? onLoaded = null;
                    onLoaded = (sender, e) => {
                        view.SetFocusToPassword();
                        view.Loaded -= onLoaded;
                    };
                    view.Loaded += onLoaded;
                }
            });
        }

        public void ShowScheduleSettings(BackupTaskWizardData wizardData)
        {
            var parameters = new Dictionary<string, object>
            {
                { "WizardData", wizardData },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<ScheduleSettings>(parameters);
        }

        public void ShowTaskSettings(BackupTaskWizardData wizardData)
        {
            var parameters = new Dictionary<string, object>
            {
                { "WizardData", wizardData },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<TaskSettings>(parameters);
        }

        public void ShowRestoreFiles(RestoreTaskInfo taskInfo)
        {
            // Passes task info rather than a RestoreTask, unlike the file-versions and destination
            // pages, which take the task itself.
            var parameters = new Dictionary<string, object>()
            {
                {"RestoreTaskInfo", taskInfo}
            };
            _navigationInMainWindow.Value.ShowInMainWindow<SelectRestoreFiles>(parameters);
        }

        public void ShowRestoreFileVersions(RestoreTask task, string filename)
        {
            var parameters = new Dictionary<string, object>
            {
                { "restoreTask", task },
                { "filename", filename },
            };
            _navigationInMainWindow.Value.ShowInMainWindow<FileVersions>(parameters);
        }  

        public void ShowSelectRestoreDestination(string restoreTaskProfile)
        {
            // This overload sends the profile as a string-to-string pair array rather than a
            // dictionary, under the same restoreTask key that the RestoreTask overload uses with
            // an object value.
            var parameters = new[]
            {
                new KeyValuePair<string, string>("restoreTask", restoreTaskProfile),
            };

            _navigationInMainWindow.Value.ShowInMainWindow<SelectDestinationPath>(parameters);
        }

        public void ShowSelectRestoreDestination(RestoreTask restoreTask)
        {
            var parameters = new Dictionary<string, object>()
            {
                {"restoreTask", restoreTask},
            };

            _navigationInMainWindow.Value.ShowInMainWindow<SelectDestinationPath>(parameters);
        }

        public void ShowRestoreConflictDialog(string filename,
                                              BackupError error,
                                              ResolveConflictAction resolveConflictAction,
                                              Action cancelAction)
        {
            // One AlertContext instance goes to both sides: the view model receives it through the
            // override and the window gets it in the callback below, so both hold the same object.
            AlertContext alertContext = new AlertContext();
            _windowLauncher.Value.ShowWindow<RestoreConflictAlert, RestoreConflictAlertViewModel>(
                () => _container.Resolve<RestoreConflictAlertViewModel>(
                    new DependencyOverrides()
                    {
                        {typeof(string), filename},
                        {typeof(ResolveConflictAction), resolveConflictAction},
                        {typeof(BackupError), error},
                        {typeof(Action), cancelAction},
                        {typeof(AlertContext), alertContext},
                    }.OnType<RestoreConflictAlertViewModel>()),
                null,
                (window) => ((RestoreConflictAlert)window).AlertContext = alertContext
            );
        }

        public void ShowAskStoragePasswordDialog(string storageName,
                                                 AskStoragePasswordCallback askStoragePasswordCallback)
        {
            // These overrides carry no OnType, so unlike the other dialogs they are not limited to
            // AskStoragePasswordDialogViewModel.
            var dependencyOverrides = new DependencyOverrides
            {
                {typeof(string), storageName},
                {typeof(AskStoragePasswordCallback), askStoragePasswordCallback},
            };

            // The last argument is a new Guid string, so each call passes a value that differs
            // from every earlier one, while ShowRestoreStatisticsDialog passes the profile name in
            // the same position.
            _windowLauncher.Value.ShowWindow<AskStoragePasswordDialog, AskStoragePasswordDialogViewModel>(
                () => _container.Resolve<AskStoragePasswordDialogViewModel>(dependencyOverrides),
                null,
                null,
                Guid.NewGuid().ToString());
        }

        public void ShowRestoreStatisticsDialog(RestoreTask restoreTask)
        {
            // The bool override supplies true for a bool dependency of StatisticsDialogViewModel;
            // restoreTask.ProfileName is read when the call is made, so a null task throws before
            // any window opens.
            _windowLauncher.Value.ShowWindow<StatisticsDialog, StatisticsDialogViewModel>(
                () => _container.Resolve<StatisticsDialogViewModel>(
                    new DependencyOverride<RestoreTask>(restoreTask).OnType<StatisticsDialogViewModel>(),
                    new DependencyOverride<bool>(true).OnType<StatisticsDialogViewModel>()),
                null,
                null,
                restoreTask.ProfileName);
        }
    }
}
