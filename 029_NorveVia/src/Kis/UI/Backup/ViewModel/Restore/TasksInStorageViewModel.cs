/*
 * Lists the backup tasks kept in one storage for a navigation region. The storage comes from the
 * region context parameters at construction and must be present. Each navigation to the view
 * reloads that storage's tasks on a background task. It then replaces the BackupTasks collection
 * on the UI thread, wrapping each task record in a BackupTaskInStorageViewModel.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Properties;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Common.Navigation;
using Prism.Regions;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    /// <summary>
    ///     Viewmodel for list of tasks stored in one storage
    /// </summary>
    public sealed class TasksInStorageViewModel : BaseViewModel, INavigationAware
    {
        /// <summary>
        /// Key under which the storage object must be supplied in the region context parameters.
        /// </summary>
        public const String StorageParameter = "storage";

        public TasksInStorageViewModel(IBackupViewNavigator viewLauncher, RegionContextParametersRetriever retriever)
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(retriever, nameof(retriever));

            BackupTasks = new ObservableCollection<BackupTaskInStorageViewModel>();

            // Construction depends on this extraction succeeding; _storage is taken from its out
            // value right after.
            Guard.Assert(retriever.TryExtractParameter(StorageParameter, out Storage storage),
                "Missing parameter: storage", "retriever.TryExtractParameter(StorageParameter, out Storage storage)");

            _storage = storage;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Every navigation starts a fresh load and swaps the whole collection rather than
            // editing it, so the property-changed event is what updates the view. If navigations
            // overlap, whichever load completes last decides the list.
            Task.Factory.StartNew(() => _storage.GetEkaBackupTasks())
                .ContinueOnUi(backupTasks => BackupTasks = new ObservableCollection<BackupTaskInStorageViewModel>(
                    backupTasks.Select(info => new BackupTaskInStorageViewModel(info, _storage, _viewLauncher))));
        }

        /// <summary>
        /// Returning true tells Prism to reuse this instance for every navigation request, so
        /// OnNavigatedTo reloads the list on the existing view model.
        /// </summary>
        public Boolean IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public ObservableCollection<BackupTaskInStorageViewModel> BackupTasks
        {
            get => _backupTasks;
            private set => SetProperty(ref _backupTasks, value, () => BackupTasks);
        }

        private readonly IBackupViewNavigator _viewLauncher;
        private readonly Storage _storage;
        /// <summary>
        /// Starts as an empty collection, so bindings have a non-null list before the first load
        /// finishes.
        /// </summary>
        private ObservableCollection<BackupTaskInStorageViewModel> _backupTasks = new ObservableCollection<BackupTaskInStorageViewModel>();
    }
}
