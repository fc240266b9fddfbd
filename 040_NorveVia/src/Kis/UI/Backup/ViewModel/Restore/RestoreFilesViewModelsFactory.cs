/*
 * Creates the restore file view models from delegates supplied to its constructor, each checked
 * for null. CreateViewModel passes the factory itself to the top-level delegate. The
 * RestoreFilesViewModel it builds can therefore call back into CreateTreeViewModel and
 * CreateListViewModel on the same instance. The single ISortFilter given here is passed to every
 * list view model this factory creates.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    
    public sealed class RestoreFilesViewModelsFactory
    {
        private readonly Func<RestoreFilesViewModelsFactory, IReadOnlyList<RestoreFileInfo>, bool, RestoreFilesViewModel> _restoreFilesViewModelFactory;
        private readonly Func<IEnumerable<RestoreFileInfo>, RestoreFilesTreeViewModel> _restoreFilesTreeViewModelFactory;
        /// <summary>
        /// Its arguments are files, tree, sort filter and list-mode callback, in that order;
        /// CreateListViewModel reorders its own parameters to match.
        /// </summary>
        private readonly Func<IEnumerable<RestoreFileInfo>, RestoreFilesTreeViewModel, ISortFilter, Func<bool>, RestoreFilesListViewModel> _restoreFilesListViewModelFactory;
        private readonly ISortFilter _sortFilter;

        public RestoreFilesViewModelsFactory(
            ISortFilter sortFilter,
            Func<RestoreFilesViewModelsFactory, IReadOnlyList<RestoreFileInfo>, bool, RestoreFilesViewModel> restoreFilesViewModelFactory,
            Func<IEnumerable<RestoreFileInfo>, RestoreFilesTreeViewModel> restoreFilesTreeViewModelFactory,
            Func<IEnumerable<RestoreFileInfo>, RestoreFilesTreeViewModel, ISortFilter, Func<bool>, RestoreFilesListViewModel> restoreFilesListViewModelFactory)
        {
            _sortFilter = Guard.EnsureArgumentIsNotNull(sortFilter, nameof(sortFilter));
            _restoreFilesViewModelFactory = Guard.EnsureArgumentIsNotNull(
                restoreFilesViewModelFactory, nameof(restoreFilesViewModelFactory));
            _restoreFilesTreeViewModelFactory = Guard.EnsureArgumentIsNotNull(
                restoreFilesTreeViewModelFactory, nameof(restoreFilesTreeViewModelFactory));
            _restoreFilesListViewModelFactory = Guard.EnsureArgumentIsNotNull(
                restoreFilesListViewModelFactory, nameof(restoreFilesListViewModelFactory));
        }

        /// <summary>
        /// isLatestSnapshot defaults to true and is passed through unchanged together with this
        /// factory.
        /// </summary>
        public RestoreFilesViewModel CreateViewModel(IReadOnlyList<RestoreFileInfo> files, bool isLatestSnapshot = true)
        {
            Guard.ArgumentIsNotNull(files, nameof(files));
            return _restoreFilesViewModelFactory(this, files, isLatestSnapshot);
        }

        public RestoreFilesTreeViewModel CreateTreeViewModel(IEnumerable<RestoreFileInfo> files)
        {
            Guard.ArgumentIsNotNull(files, nameof(files));
            return _restoreFilesTreeViewModelFactory(files);
        }

        public RestoreFilesListViewModel CreateListViewModel(RestoreFilesTreeViewModel filesTree,
            IReadOnlyList<RestoreFileInfo> filesList, Func<bool> isInListMode)
        {
            Guard.ArgumentIsNotNull(filesTree, nameof(filesTree));
            // isInListMode is forwarded as a callback, so the list can read the current mode
            // whenever it needs it rather than a value taken now.
            return _restoreFilesListViewModelFactory(filesList, filesTree, _sortFilter, isInListMode);
        }
    }
}
