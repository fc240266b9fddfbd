/*
 * Coordinates the tree and list views of a restore point's files and keeps the selected-size
 * statistics current. The constructor creates the tree view model first. It then creates the list
 * view model, passing it that tree and a callback that reads IsInListMode, and subscribes to both
 * models' events. Bulk check changes, category changes and HideDeleted changes all go through one
 * ExecutionThrottle, which reruns UpdateSelectedFilesStatistics with the list's inclusion test.
 * Reset detaches those handlers and cancels the token that the throttled work captured, doing so
 * only once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public sealed class RestoreFilesViewModel : BaseViewModel
    {
        private bool _hideDeleted;
        private bool _isInListMode;
        /// <summary>
        /// Set by Reset so that repeated calls skip the unsubscribing and a second Cancel/Dispose
        /// on the token source.
        /// </summary>
        private bool _isResetAlready;

        private readonly RestoreFilesViewModelsFactory _restoreFilesViewModelsFactory;
        private readonly ExecutionThrottle _calculateSelectedFilesThrottler;
        /// <summary>
        /// Its token is captured by the throttled statistics callback; Reset cancels it so the
        /// calculation can observe the cancellation.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource = new();

        private static readonly ComponentTracer _trace = ComponentTracer.Get("Restore");

        public RestoreFilesViewModel(RestoreFilesViewModelsFactory restoreFilesViewModelsFactory, IReadOnlyList<RestoreFileInfo> filesList, bool isLatestSnapshot)
        {
            _restoreFilesViewModelsFactory = Guard.EnsureArgumentIsNotNull(restoreFilesViewModelsFactory, nameof(restoreFilesViewModelsFactory));
            Guard.ArgumentIsNotNull(filesList, nameof(filesList));

            // Hiding deleted entries is offered only when the files come from the latest snapshot.
            EnableHideDeleted = isLatestSnapshot;

            TreeViewModel = CreateTreeViewModel(filesList);
            // Needs TreeViewModel already assigned, because the list is built on top of the tree.
            ListViewModel = CreateListViewModel(TreeViewModel, filesList);

            // Must come after both view models exist, since the setter writes to ListViewModel and
            // resets the tree's selection.
            IsInListMode = false;

            SelectedFilesSizeInfo = CreateSelectedFilesSizeInfo(filesList);
            var cancellationToken = _cancellationTokenSource.Token;
            // Built last; the lambda reads SelectedFilesSizeInfo and ListViewModel each time it
            // runs, not when it is created.
            _calculateSelectedFilesThrottler =
                new ExecutionThrottle(() => SelectedFilesSizeInfo.UpdateSelectedFilesStatistics(cancellationToken, ListViewModel.IsFileIncludedInRestoreList));
        }

        public bool CanSwitchViewMode => !ListViewModel.IsSearchActive;

        public bool IsInListMode
        {
            // An active search forces list mode whatever the stored flag says; the null check
            // makes reads taken before ListViewModel is assigned return the stored flag.
            get => _isInListMode || (ListViewModel?.IsSearchActive ?? false);
            set
            {
                _isInListMode = value;
                ListViewModel.ShowAllFiles = value;
                // Switching mode in either direction moves the tree selection back to the root.
                TreeViewModel.SelectedItem = TreeViewModel.RootItem;
                RaisePropertyChanged(nameof(IsInListMode));
            }
        }

        public bool HideDeleted
        {
            get => _hideDeleted;
            set
            {
                _hideDeleted = value;
                TreeViewModel.HideDeleted = value;
                ListViewModel.SetHideDeleted(value);
                // The statistics use the list's inclusion test, so they are requested again after
                // the list's hide setting changes.
                _calculateSelectedFilesThrottler.RequestExecution();
                RaisePropertyChanged(nameof(HideDeleted));
            }
        }

        public bool EnableHideDeleted { get; }

        public SelectedFilesSizeInfo SelectedFilesSizeInfo { get; }

        public RestoreFilesTreeViewModel TreeViewModel { get; private set; }

        public RestoreFilesListViewModel ListViewModel { get; private set; }

        public void Reset()
        {
            // Logged on every call, including calls that return early below.
            _trace.TraceInformation("Resetting RestoreFilesViewModel");
            if (_isResetAlready)
                return;

            TreeViewModel.BulkCheckStateChanged -= TreeViewModel_BulkCheckStateChanged;
            ListViewModel.SearchStateChanged -= ListViewModel_SearchStateChanged;
            ListViewModel.CategoryChanged -= ListViewModel_CategoryChanged;

            // Cancel comes before Dispose so the captured token is signalled; the source cannot be
            // used after Dispose, which is why the flag blocks a second pass.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
            _isResetAlready = true;
        }

        private SelectedFilesSizeInfo CreateSelectedFilesSizeInfo(IReadOnlyList<RestoreFileInfo> filesList)
        {
            return new SelectedFilesSizeInfo(filesList);
        }

        private RestoreFilesListViewModel CreateListViewModel(RestoreFilesTreeViewModel treeViewModel, IReadOnlyList<RestoreFileInfo> filesList)
        {
            var viewModel = _restoreFilesViewModelsFactory.CreateListViewModel(treeViewModel, filesList, () => IsInListMode);
            viewModel.SearchStateChanged += ListViewModel_SearchStateChanged;
            viewModel.CategoryChanged += ListViewModel_CategoryChanged;
            return viewModel;
        }

        private RestoreFilesTreeViewModel CreateTreeViewModel(IEnumerable<RestoreFileInfo> filesList)
        {
            var treeViewModel = _restoreFilesViewModelsFactory.CreateTreeViewModel(filesList);
            // Assigning HideDeleted rebuilds the tree's adapter; at this point _hideDeleted still
            // holds its default of false.
            treeViewModel.HideDeleted = _hideDeleted;
            treeViewModel.BulkCheckStateChanged += TreeViewModel_BulkCheckStateChanged;
            return treeViewModel;
        }

        private void ListViewModel_CategoryChanged(object sender, EventArgs e)
        {
            _calculateSelectedFilesThrottler.RequestExecution();
        }

        private void ListViewModel_SearchStateChanged(object sender, EventArgs e)
        {
            // Both notifications are posted to the UI thread through InUiAsync, because both
            // properties depend on the list's search state.
            this.InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(IsInListMode));
                RaisePropertyChanged(nameof(CanSwitchViewMode));
            });
        }

        private void TreeViewModel_BulkCheckStateChanged(object sender, BulkCheckStateChangedEventArgs e)
        {
            _calculateSelectedFilesThrottler.RequestExecution();
        }
    }
}
