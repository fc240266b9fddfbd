/*
 * Builds the restore file view models through the Unity container, passing per-call values as
 * dependency overrides so the container fills in every other constructor argument. The container
 * and a shared sort filter are fixed at construction. CreateViewModel hands that shared filter to
 * each top-level view model, while CreateListViewModel takes its filter from the caller. The
 * overrides match parameters by type, so each override type should occur once in the target
 * constructor.
 */
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

using System;
using System.Collections.Generic;
using RestoreFileInfo = NorveVia.Pure.RestoreTool.Services.RestoreFileInfo;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public sealed class RestoreFilesViewModelsFactory
    {
        private readonly IUnityContainer _container;

        private readonly ISortFilter _sortFilter;

        public RestoreFilesViewModelsFactory(IUnityContainer container, ISortFilter sortFilter)
        {
            _container = container.EnsureArgumentIsNotNull(nameof(container));
            _sortFilter = sortFilter.EnsureArgumentIsNotNull(nameof(sortFilter));
        }

        /// <summary>
        /// The list is wrapped with AsReadOnly before it is injected, so the view model gets a
        /// read-only view of the caller's list. The bool override fills any bool constructor
        /// parameter with isLatestSnapshot, which is true unless the caller passes false.
        /// </summary>
        public RestoreFilesViewModel CreateViewModel(IList<RestoreFileInfo> files, bool isLatestSnapshot = true)
        {
            files.ArgumentIsNotNull(nameof(files));

            return _container.Resolve<RestoreFilesViewModel>(
                new DependencyOverride(typeof(IReadOnlyList<RestoreFileInfo>), files.AsReadOnly()),
                new DependencyOverride(typeof(ISortFilter), _sortFilter),
                new DependencyOverride(typeof(bool), isLatestSnapshot));
        }

        public RestoreFilesTreeViewModel CreateTreeViewModel(IEnumerable<RestoreFileInfo> files)
        {
            files.ArgumentIsNotNull(nameof(files));

            // The container creates the tree view model and injects the given sequence as its
            // IEnumerable of files.
            return _container.Resolve<RestoreFilesTreeViewModel>(
                new DependencyOverride(typeof(IEnumerable<RestoreFileInfo>), files));
        }

        public RestoreFilesListViewModel CreateListViewModel(
            RestoreFilesTreeViewModel filesTree,
            IEnumerable<RestoreFileInfo> filesList,
            ISortFilter sortFilter,
            Func<bool> isInListMode)
        {
            filesTree.ArgumentIsNotNull(nameof(filesTree));

            // Each override is limited with OnType to RestoreFilesListViewModel itself, so
            // dependencies that the container builds for it do not also receive these values. For
            // example, a nested type asking for ISortFilter gets the container's own registration,
            // not this sortFilter.
            return _container.Resolve<RestoreFilesListViewModel>(
                new DependencyOverride(typeof(RestoreFilesTreeViewModel), filesTree).OnType<RestoreFilesListViewModel>(),
                new DependencyOverride(typeof(IEnumerable<RestoreFileInfo>), filesList).OnType<RestoreFilesListViewModel>(),
                new DependencyOverride(typeof(ISortFilter), sortFilter).OnType<RestoreFilesListViewModel>(),
                new DependencyOverride(typeof(Func<bool>), isInListMode).OnType<RestoreFilesListViewModel>());
        }
    }
}
