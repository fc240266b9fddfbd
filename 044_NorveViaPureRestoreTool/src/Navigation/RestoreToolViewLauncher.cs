/*
 * Routes the restore tool's navigation and dialog requests to the WPF UI. Page-style views are
 * navigated into the main window region through Prism, with string query parameters. Dialogs and
 * alerts go through the window launcher, with view models built by the Unity container using
 * constructor overrides. Navigation is queued onto the UI thread asynchronously, so a caller
 * returns before the view changes. Path browsing is offered through two interface families, and
 * each resolves its own browse view model. Each shows a modal dialog owned by the parent's window
 * and calls back only when the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.View;
using NorveVia.Pure.RestoreTool.View.AddStorage;
using NorveVia.Pure.RestoreTool.View.Encryption;
using NorveVia.Pure.RestoreTool.View.SelectRestoreFiles;
using NorveVia.Pure.RestoreTool.ViewModel;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Views.PathBrowsing.View;
using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;
using Prism.Regions;
using BackupError = NorveVia.Pure.RestoreTool.Services.BackupError;
using StorageErrorDialogMode = NorveVia.Pure.RestoreTool.ViewModel.StorageErrorDialogMode;
using ResolveConflictAction = NorveVia.Pure.RestoreTool.ViewModel.ResolveConflictAction;
using StatisticsDialogViewModel = NorveVia.Pure.RestoreTool.ViewModel.StatisticsDialogViewModel;
using AskStoragePasswordCallback = NorveVia.Pure.RestoreTool.ViewModel.AskStoragePasswordCallback;
using StorageErrorDialogViewModel = NorveVia.Pure.RestoreTool.ViewModel.StorageErrorDialogViewModel;
using RestoreConflictAlertViewModel = NorveVia.Pure.RestoreTool.ViewModel.RestoreConflictAlertViewModel;
using AskStoragePasswordDialogViewModel = NorveVia.Pure.RestoreTool.ViewModel.AskStoragePasswordDialogViewModel;

namespace NorveVia.Pure.RestoreTool.Navigation
{
    /// <summary>
    /// One object serves four launcher interfaces, so callers of any of them share the same
    /// container, region manager and window launcher.
    /// </summary>
    public sealed class RestoreToolViewLauncher : IBackupViewLauncher, IRestoreToolViewLauncher, IPathBrowseDialogLauncher, Visuals.Interactivity.IPathBrowseDialogLauncher
    {
        /// <summary>
        /// Used only by ShowInMainWindow to reach the main window region.
        /// </summary>
        private readonly IRegionManager _regionManager;
        private readonly IUnityContainer _container;
        /// <summary>
        /// Every dialog and alert window in this class is shown through this launcher, never
        /// created and shown directly.
        /// </summary>
        private readonly WindowLauncher _windowLauncher;

        /// <summary>
        /// These names are passed as ParameterOverrides when resolving
        /// VaultOperationErrorDialogViewModel. Unity matches parameter overrides by constructor
        /// parameter name, so each string must equal the matching parameter name of that view
        /// model.
        /// </summary>
        private const string _valuePathParameter = "vaultPath";
        private const string _operationTypeParameter = "operationType";
        private const string _resultCodeParameter = "resultCode";


        /// <summary>
        /// Only the container is injected. The region manager and window launcher are pulled from
        /// it here, so both must be resolvable by the time this launcher is constructed.
        /// </summary>
        public RestoreToolViewLauncher(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, nameof(container));
            _regionManager = container.Resolve<IRegionManager>();
            _windowLauncher = container.Resolve<WindowLauncher>();
        }

        /// <summary>
        /// Navigates with no query parameters.
        /// </summary>
        public void ShowMainView() => ShowInMainWindow<View.MainView>();

        public void ShowMainBackupView(bool isNeedAutoFindStorages = true)
        {
            // The flag travels as text: bool.ToString yields "True" or "False", which the target
            // view has to parse back.
            var parameters = new List<KeyValuePair<string, string>>
            {
                new("IsNeedAutoFindStorages", isNeedAutoFindStorages.ToString())
            };

            ShowInMainWindow<MainBackupView>(parameters);
        }

        public void ShowSecretVaultList(string secretVaultFileName = null) => ShowInMainWindow<VaultView>();

        public void ShowEncryptionPasswordRequest(string secretVaultFileName)
        {
            // The vault path is passed under the key "vaultFullPath", which PasswordRequestView's
            // navigation handling must read under that exact name.
            var parameters = new List<KeyValuePair<string, string>>
            {
                new("vaultFullPath", secretVaultFileName)
            };

            ShowInMainWindow<PasswordRequestView>(parameters);
        }

        public void ShowVaultOperationError(string vaultPath, VaultOperationType operationType, VaultOperationResult resultCode)
        {
            // The view model is built inside a factory lambda, so the window launcher controls
            // when it is created. Each override binds by name; for example, vaultPath reaches the
            // constructor parameter named "vaultPath".
            _windowLauncher.ShowWindow<VaultOperationErrorDialog, VaultOperationErrorDialogViewModel>(() =>
                                                                                                          _container.Resolve<VaultOperationErrorDialogViewModel>(new ParameterOverrides
                                                                                                          {
                                                                                                              { _valuePathParameter, vaultPath },
                                                                                                              { _operationTypeParameter, operationType },
                                                                                                              { _resultCodeParameter, resultCode },
                                                                                                          }));
        }

        public void ShowRestoreTaskSummaryDialog(RestoreTask restoreTask)
        {
            // Both overrides are scoped with OnType to StatisticsDialogViewModel. Its RestoreTask
            // dependency receives restoreTask and its bool dependency receives false, while
            // dependencies of other types resolved along the way keep their registrations.
            _windowLauncher.ShowWindow<StatisticsDialog, StatisticsDialogViewModel>(() =>
                                                                                    _container.Resolve<StatisticsDialogViewModel>(new DependencyOverride<RestoreTask>(restoreTask).OnType<StatisticsDialogViewModel>(),
                                                                                                                                  new DependencyOverride<bool>(false).OnType<StatisticsDialogViewModel>()));
        }

        public void ShowSelectRestoreFiles(string storageId)
        {
            var parameters = new List<KeyValuePair<string, string>>
            {
                new("StorageId", storageId)
            };

            ShowInMainWindow<SelectBackupAndRestoreFilesView>(parameters);
        }

        public void ShowRestoreTaskProgress(string restoreTaskProfile)
        {
            ShowInMainWindow<RestoreProgressView>(new[] { new KeyValuePair<string, string>("RestoreTaskProfile", restoreTaskProfile) });
        }

        public bool ShowConfirmRestoreCancellationDialog()
        {
            // The answer is the modal dialog's result. The dialog receives no data, so the data
            // type is object and the value null.
            return _windowLauncher.ShowDialog<ConfirmRestoreCancellationDialog, object>(null);
        }

        /// <summary>
        /// The three public browse methods share one flow. They validate the arguments and resolve
        /// a FileSystemBrowseDialogViewModel with the caller's settings as an override. They then
        /// show a PathBrowseDialog modally for the window hosting parent, and invoke the callback
        /// only on a true result.
        /// </summary>
        public void ShowSaveFileOrFolderDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, FileSystemPathObjectType, bool> callback)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, nameof(fileOrFolderSelectionSettings));
            Guard.ArgumentIsNotNull(callback, nameof(callback));

            // The override is not limited with OnType, so any FileOrFolderSelectionSettings
            // dependency in this resolution receives the caller's settings.
            var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));
            // Window.GetWindow finds the Window that contains parent, and that window becomes the
            // dialog's owner. The view is created by the factory lambda and shown by the last
            // lambda.
            _windowLauncher.ShowDialogModalForParent(Window.GetWindow(parent),
                                                     () => new PathBrowseDialog { DataContext = viewModel },
                                                     dialog =>
                                                     {
                                                         // ShowDialog blocks until the dialog closes. The
                                                         // selection is read from the view model afterwards
                                                         // because the dialog wrote it there.
                                                         var dialogResult = dialog.ShowDialog();
                                                         // Comparing with true is needed because ShowDialog
                                                         // returns bool?. A false or null result (cancelled
                                                         // or closed) skips the callback entirely.
                                                         if (dialogResult == true)
                                                         {
                                                             callback(viewModel.SelectedPath, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders);
                                                         }
                                                     });
        }

        public void ShowSelectFileOrFolderDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, FileSystemPathObjectType, bool> callback)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, nameof(fileOrFolderSelectionSettings));
            Guard.ArgumentIsNotNull(callback, nameof(callback));

            // Identical to the save variant: single selection, and the callback receives the one
            // SelectedPath.
            var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));
            _windowLauncher.ShowDialogModalForParent(Window.GetWindow(parent),
                                                     () => new PathBrowseDialog { DataContext = viewModel },
                                                     dialog =>
                                                     {
                                                         bool? dialogResult = dialog.ShowDialog();
                                                         if (dialogResult == true)
                                                             callback(viewModel.SelectedPath, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders);
                                                     });
        }

        public void ShowSelectFilesOrFoldersDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string[], FileSystemPathObjectType, bool> callback)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, nameof(fileOrFolderSelectionSettings));
            Guard.ArgumentIsNotNull(callback, nameof(callback));

            var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));
            // Switching to Multiple before the dialog is created lets the user pick several
            // entries. This is why the callback then receives the SelectedPaths array rather than
            // SelectedPath.
            viewModel.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            _windowLauncher.ShowDialogModalForParent(Window.GetWindow(parent),
                                                     () => new PathBrowseDialog { DataContext = viewModel },
                                                     dialog =>
                                                     {
                                                         bool? dialogResult = dialog.ShowDialog();
                                                         if (dialogResult == true)
                                                             callback(viewModel.SelectedPaths, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders);
                                                     });
        }

        public void ShowSelectRegistryItemDialog(FrameworkElement parent, string title, string helpTopic, Action<RegistryItem> callback)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));
            Guard.ArgumentIsNotNullOrEmpty(title, "title must not be null or empty", nameof(title));
            Guard.ArgumentIsNotNullOrEmpty(helpTopic, "helpTopic must not be null or empty", nameof(helpTopic));
            Guard.ArgumentIsNotNull(callback, nameof(callback));

            throw new NotSupportedException();
        }

        /// <summary>
        /// The restore tool's own browse actions ask for its own launcher: its dialogs take the
        /// tool's own path browser view model and view; the registry picker is the one above.
        /// </summary>
        void Visuals.Interactivity.IPathBrowseDialogLauncher.ShowSaveFileOrFolderDialog(FrameworkElement parent, Visuals.Interactivity.FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, Visuals.Interactivity.FileSystemPathObjectType, bool> callback)
            => ShowPathBrowseDialog(parent, fileOrFolderSelectionSettings, callback, System.Windows.Controls.SelectionMode.Single, viewModel => callback(viewModel.SelectedPath, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders));

        /// <summary>
        /// Single selection. The adapter lambda hands the one selected path to the string callback.
        /// </summary>
        void Visuals.Interactivity.IPathBrowseDialogLauncher.ShowSelectFileOrFolderDialog(FrameworkElement parent, Visuals.Interactivity.FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, Visuals.Interactivity.FileSystemPathObjectType, bool> callback)
            => ShowPathBrowseDialog(parent, fileOrFolderSelectionSettings, callback, System.Windows.Controls.SelectionMode.Single, viewModel => callback(viewModel.SelectedPath, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders));

        /// <summary>
        /// Multiple selection. The adapter lambda hands SelectedPaths to the array callback.
        /// </summary>
        void Visuals.Interactivity.IPathBrowseDialogLauncher.ShowSelectFilesOrFoldersDialog(FrameworkElement parent, Visuals.Interactivity.FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string[], Visuals.Interactivity.FileSystemPathObjectType, bool> callback)
            => ShowPathBrowseDialog(parent, fileOrFolderSelectionSettings, callback, System.Windows.Controls.SelectionMode.Multiple, viewModel => callback(viewModel.SelectedPaths, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders));

        /// <summary>
        /// Forwards to the public method with the same arguments, so both interfaces share one
        /// behaviour.
        /// </summary>
        void Visuals.Interactivity.IPathBrowseDialogLauncher.ShowSelectRegistryItemDialog(FrameworkElement parent, string title, string helpTopic, Action<RegistryItem> callback)
            => ShowSelectRegistryItemDialog(parent, title, helpTopic, callback);

        /// <summary>
        /// Shared body of the explicit implementations. callback is taken as a plain Delegate so it
        /// can be null-checked whatever its signature. pathSelected is the typed adapter that
        /// actually invokes it, using the view model fields chosen by each caller.
        /// </summary>
        private void ShowPathBrowseDialog(FrameworkElement parent, Visuals.Interactivity.FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Delegate callback,
                                          System.Windows.Controls.SelectionMode selectionMode, Action<PathBrowsing.ViewModel.FileSystemBrowseDialogViewModel> pathSelected)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, nameof(fileOrFolderSelectionSettings));
            Guard.ArgumentIsNotNull(callback, nameof(callback));

            // This resolves the PathBrowsing view model and shows the PathBrowsing view, unlike
            // the public methods above, which use the types imported through the using directives.
            var viewModel = _container.Resolve<PathBrowsing.ViewModel.FileSystemBrowseDialogViewModel>(new DependencyOverride<Visuals.Interactivity.FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));
            // The mode is set on the view model before the view is created, so the dialog opens in
            // the caller's mode.
            viewModel.SelectionMode = selectionMode;
            _windowLauncher.ShowDialogModalForParent(Window.GetWindow(parent),
                                                     () => new PathBrowsing.View.PathBrowseDialog { DataContext = viewModel },
                                                     dialog =>
                                                     {
                                                         // Only a true result runs pathSelected; false or
                                                         // null leaves the callback uncalled.
                                                         if (dialog.ShowDialog() == true)
                                                             pathSelected(viewModel);
                                                     });
        }

        public void ShowBackupReport()
        {
            throw new NotSupportedException();
        }

        public void ShowStorageErrorDialog(string storageName, StorageErrorDialogMode mode, BackupError error)
        {
            // Only storageName is checked here; mode and error are passed to the view model as
            // given.
            Guard.ArgumentIsNotNullOrEmpty(storageName,"storageName must not be null or empty", nameof(storageName));
            // The overrides are keyed by type. The view model's string parameter receives
            // storageName, and the mode and error parameters receive their values. OnType confines
            // them to StorageErrorDialogViewModel's own constructor.
            _windowLauncher.ShowWindow<StorageErrorDialog, StorageErrorDialogViewModel>(() => _container.Resolve<StorageErrorDialogViewModel>(new DependencyOverrides
            {
                { typeof(string), storageName },
                { typeof(StorageErrorDialogMode),  mode},
                { typeof(BackupError),  error}
            }.OnType<StorageErrorDialogViewModel>()));
        }

        public void ShowBackupTasksInStorage(string storageId)
        {
            // Backup tasks are listed by the same view as file selection, keyed by StorageId.
            ShowSelectRestoreFiles(storageId);
        }

        public void ShowSelectStorage()
        {
            ShowInMainWindow<SelectStorageView>();
        }

        public void ShowRestoreFiles(string backupId, string backupName, string storageId)
        {
            // All three identifiers travel as separate query keys, which SelectRestoreFiles must
            // read under these exact names.
            var parameters = new List<KeyValuePair<string, string>>
            {
                new("BackupId", backupId),
                new("BackupName", backupName),
                new("StorageId", storageId)
            };

            ShowInMainWindow<SelectRestoreFiles>(parameters);
        }

        public void ShowRestoreFileVersions(string restoreTaskProfile, string filename)
        {
            // These keys are lower camel case ("restoreTask", "filename"), while
            // ShowRestoreTaskProgress uses "RestoreTaskProfile". Each key must match what its
            // target view reads.
            ShowInMainWindow<FileVersionsView>(new[]
                                               {
                                                   new KeyValuePair<string, string>("restoreTask", restoreTaskProfile),
                                                   new KeyValuePair<string, string>("filename", filename)
                                               });
        }

        public void ShowSelectRestoreDestination(string restoreTaskProfile)
        {
            ShowInMainWindow<SelectDestinationPathView>(new[]
                                                        {
                                                            new KeyValuePair<string, string>("restoreTask", restoreTaskProfile)
                                                        });
        }

        public void ShowRestoreConflictDialog(string filename, BackupError error, ResolveConflictAction resolveConflictAction, Action cancelAction)
        {
            // One AlertContext instance is handed to both sides: to the view model through the
            // override, and to the window through postShowAction. This gives the two a shared
            // object once the window is shown.
            var alertContext = new AlertContext();
            // The cast in postShowAction relies on the window being the RestoreConflictAlert type
            // named in the ShowWindow call.
            _windowLauncher.ShowWindow<RestoreConflictAlert, RestoreConflictAlertViewModel>(() =>
                                                                                            _container.Resolve<RestoreConflictAlertViewModel>(new DependencyOverrides
                                                                                            {
                                                                                                { typeof(string), filename },
                                                                                                { typeof(ResolveConflictAction), resolveConflictAction },
                                                                                                { typeof(BackupError), error },
                                                                                                { typeof(Action), cancelAction },
                                                                                                { typeof(AlertContext), alertContext }
                                                                                            }.OnType<RestoreConflictAlertViewModel>()),
                                                            postShowAction: window => ((RestoreConflictAlert)window).AlertContext = alertContext);
        }

        public void ShowAskStoragePasswordDialog(string storageName, AskStoragePasswordCallback askStoragePasswordCallback)
        {
            // The callback is passed to the view model as a type override; this launcher never
            // invokes it itself.
            _windowLauncher.ShowWindow<AskStoragePasswordDialog, AskStoragePasswordDialogViewModel>(() =>
                _container.Resolve<AskStoragePasswordDialogViewModel>(new DependencyOverrides
                {
                    { typeof(string), storageName },
                    { typeof(AskStoragePasswordCallback), askStoragePasswordCallback }
                }.OnType<AskStoragePasswordDialogViewModel>()));
        }

        /// <summary>
        /// Copies the pairs into a Prism NavigationParameters, whose ToString renders them as a
        /// query string. For example, ("StorageId","s1") becomes "?StorageId=s1", and SmartNavigate
        /// receives that string with the view type T.
        /// </summary>
        private void ShowInMainWindow<T>(IEnumerable<KeyValuePair<string, string>> parameters)
            where T : FrameworkElement
        {
            NavigationParameters query = new NavigationParameters();

            foreach (var param in parameters)
            {
                query.Add(param.Key, param.Value);
            }

            // The work is queued to the UI thread asynchronously, so worker threads can request
            // navigation. The region is looked up only when the queued action runs, not when this
            // method is called.
            Executers.InUiAsync(() => _regionManager.Regions["MainWindowContainerRegion"].SmartNavigate<T>(query.ToString()));
        }

        /// <summary>
        /// Overload for views that need no parameters; it passes an empty sequence, so the query
        /// holds nothing.
        /// </summary>
        private void ShowInMainWindow<T>()
            where T : FrameworkElement
        {
            ShowInMainWindow<T>(Enumerable.Empty<KeyValuePair<string, string>>());
        }
    }
}
