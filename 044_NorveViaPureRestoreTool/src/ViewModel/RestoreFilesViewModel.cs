/*
 * Holds the tree and list views of the files offered for restore and keeps the selected-size
 * statistics up to date. The constructor builds the tree first, then the list on top of it, both
 * from the same file list, and subscribes to their events. Check-state, category and hide-deleted
 * changes ask for a throttled recalculation. Reset unsubscribes, cancels pending statistics work
 * and drops both child view models. The _isReset flag makes a creation that overlaps Reset discard
 * its result.
 */
using System.Collections.Generic;
using System.Threading;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using RestoreFileInfo = NorveVia.Pure.RestoreTool.Services.RestoreFileInfo;

namespace NorveVia.Pure.RestoreTool.ViewModel;

public sealed class RestoreFilesViewModel : BaseViewModel
{
    private bool _hideDeleted;
    private bool _isInListMode;
    private bool _isReset;

    private readonly RestoreFilesViewModelsFactory _restoreFilesViewModelsFactory;
    private readonly ExecutionThrottle _calculateSelectedFilesThrottler;

    /// <summary>
    /// Shared with the statistics update, which reads its token; Reset cancels it, disposes it and
    /// sets it to null.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource = new();

    public RestoreFilesViewModel(
        RestoreFilesViewModelsFactory restoreFilesViewModelsFactory,
        IReadOnlyList<RestoreFileInfo> filesList,
        ISortFilter sortFilter,
        bool isLatestSnapshot)
        : base(TraceComponents.Restore)
    {
        _restoreFilesViewModelsFactory = Guard.EnsureArgumentIsNotNull(restoreFilesViewModelsFactory);
        Guard.ArgumentIsNotNull(filesList);
        Guard.ArgumentIsNotNull(sortFilter);

        // Hiding deleted files is offered only for the latest snapshot.
        EnableHideDeleted = isLatestSnapshot;

        CreateTreeViewModel(filesList);
        CreateListViewModel(TreeViewModel, sortFilter, filesList);

        SelectedFilesSizeInfo = CreateSelectedFilesSizeInfo(filesList);

        // Events reach the recalculation through this throttle instead of calling it directly.
        _calculateSelectedFilesThrottler = new ExecutionThrottle(UpdateSelectedFilesStatistics);
    }

    private void CreateTreeViewModel(IEnumerable<RestoreFileInfo> filesList)
    {
        if (!_isReset)
        {
            TreeViewModel = _restoreFilesViewModelsFactory.CreateTreeViewModel(filesList);
            // Checking _isReset again after the factory call covers a Reset that ran while the
            // tree was being built. The new tree is then dropped without subscribing, so it holds
            // no handler back to this object.
            if (_isReset)
            {
                Tracer.TraceInformation("TreeViewModel created but the reset has already been performed");

                TreeViewModel = null;
            }
            else
            {
                TreeViewModel.BulkCheckStateChanged += TreeViewModel_BulkCheckStateChanged;

                // Copies the current hide-deleted choice, so the new tree matches a value set
                // earlier.
                TreeViewModel.HideDeleted = _hideDeleted;
            }
        }
        else
        {
            Tracer.TraceInformation("CreateTreeViewModel: the reset has already been performed");
        }
    }

    private void CreateListViewModel(RestoreFilesTreeViewModel treeViewModel, ISortFilter sortFilter, IReadOnlyList<RestoreFileInfo> filesList)
    {
        if (!_isReset)
        {
            // The list gets the tree and a delegate that reads IsInListMode when called, so it
            // sees later mode switches and active searches.
            ListViewModel = _restoreFilesViewModelsFactory.CreateListViewModel(
                treeViewModel,
                filesList,
                sortFilter,
                () => IsInListMode);
            if (_isReset)
            {
                Tracer.TraceInformation("ListViewModel created but the reset has already been performed");

                ListViewModel = null;
            }
            else
            {
                // As with the tree, a Reset during the factory call drops the list; otherwise it
                // takes the stored list-mode flag.
                ListViewModel.ShowAllFiles = _isInListMode;

                ListViewModel.SearchStateChanged += ListViewModel_SearchStateChanged;
                ListViewModel.CategoryChanged += ListViewModel_CategoryChanged;
            }
        }
        else
        {
            Tracer.TraceInformation("CreateListViewModel: the reset has already been performed");
        }
    }

    /// <summary>
    /// Builds the statistics holder over a copy of the file list made by ToList.
    /// </summary>
    private SelectedFilesSizeInfo CreateSelectedFilesSizeInfo(IReadOnlyList<RestoreFileInfo> filesList) => new(filesList.ToList());

    public RestoreFilesTreeViewModel TreeViewModel { get; private set; }

    public RestoreFilesListViewModel ListViewModel { get; private set; }

    private void ListViewModel_CategoryChanged(object sender, System.EventArgs e)
    {
        _calculateSelectedFilesThrottler.RequestExecution();
    }

    private void ListViewModel_SearchStateChanged(object sender, System.EventArgs e)
    {
        // An active search forces list mode and blocks switching, so both derived properties
        // change with the search state.
        RaisePropertyChanged(nameof(IsInListMode));
        RaisePropertyChanged(nameof(CanSwitchViewMode));
    }

    private void TreeViewModel_BulkCheckStateChanged(object sender, BulkCheckStateChangedEventArgs e)
    {
        _calculateSelectedFilesThrottler.RequestExecution();
    }

    /// <summary>
    /// False when the list is null, either before creation or after Reset, or when a search is
    /// active.
    /// </summary>
    public bool CanSwitchViewMode => ListViewModel is { IsSearchActive: false };

    public bool IsInListMode
    {
        // Example: with _isInListMode false and a search active, this returns true; the stored
        // flag shows again once the search ends.
        get => _isInListMode || (ListViewModel?.IsSearchActive == true);
        set
        {
            _isInListMode = value;
            ListViewModel.ShowAllFiles = value;

            // Switching mode moves the tree selection back to the root. Both children must exist,
            // so this setter must not be used after Reset.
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

            ListViewModel.HideDeleted = value;

            // Hiding deleted files changes what is counted, so a recalculation is requested.
            _calculateSelectedFilesThrottler.RequestExecution();

            RaisePropertyChanged(nameof(HideDeleted));
        }
    }

    public bool EnableHideDeleted { get; }

    public SelectedFilesSizeInfo SelectedFilesSizeInfo { get; }

    public void Reset()
    {
        Tracer.TraceInformation("Resetting RestoreFilesViewModel");

        // The flag is set before anything else, so a creation still in progress sees it and drops
        // its result.
        _isReset = true;
        if (TreeViewModel != null)
        {
            TreeViewModel.BulkCheckStateChanged -= TreeViewModel_BulkCheckStateChanged;
        }
        else
        {
            Tracer.TraceInformation("TreeViewModel has not been created yet");
        }

        if (ListViewModel != null)
        {
            ListViewModel.SearchStateChanged -= ListViewModel_SearchStateChanged;
            ListViewModel.CategoryChanged -= ListViewModel_CategoryChanged;
        }
        else
        {
            Tracer.TraceInformation("ListViewModel has not been created yet");
        }

        // The null-conditional calls let a second Reset pass over the already released token
        // source.
        _cancellationTokenSource?.Cancel();
        _cancellationTokenSource?.Dispose();
        _cancellationTokenSource = null;

        TreeViewModel = null;
        ListViewModel = null;
    }

    /// <summary>
    /// Counts only files that the list view reports as included in the restore list. The current
    /// token is passed so that Reset can cancel an update in progress.
    /// </summary>
    private void UpdateSelectedFilesStatistics() => SelectedFilesSizeInfo.UpdateSelectedFilesStatistics(_cancellationTokenSource.Token, file => ListViewModel.IsFileIncludedInRestoreList(file));
}
