/*
 * Base view model for a list of potentially unwanted programs, keeping Items and an ignored-item
 * count in step with two services. Refresh rebuilds the whole list from a snapshot, while service
 * events patch it one item at a time on the UI thread. Every event handler sets _isChanged, and
 * Refresh uses that flag to throw away a snapshot that an event overtook and fetch again. Derived
 * classes supply item creation, lookup, the ignored-status test and status updates.
 */
using System;
using System.Threading;
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Common
{
    public abstract class PupsListViewModelBase<TInfo, TStatus, TIgnoredInfo, TItemViewModel> : BaseViewModel
        where TInfo             : class
        where TStatus           : struct
        where TItemViewModel    : PupsListItemViewModelBase
    {
        protected readonly ComponentTracer Tracer = ComponentTracer.Get("Pups");

        private readonly IPupsService<TInfo, TStatus> _pupsService;
        private readonly IPupsIgnoredService<TIgnoredInfo> _pupsIngoredService;

        private int _ignoredItemCount;
        /// <summary>
        /// Set by every event handler and cleared at the start of each Refresh pass, so Refresh can
        /// detect events that landed while it was fetching.
        /// </summary>
        private bool _isChanged;

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action IgnoredCountChanged = () => { };

        protected PupsListViewModelBase(
            IPupsService<TInfo, TStatus> pupsService,
            IPupsIgnoredService<TIgnoredInfo> pupsIngoredService)
        {
            Guard.ArgumentIsNotNull(pupsService);
            Guard.ArgumentIsNotNull(pupsIngoredService);

            Items               = new ObservableCollection<TItemViewModel>();
            _pupsService        = pupsService;
            _pupsIngoredService = pupsIngoredService;

            // Each handler is wrapped together with an action that unsubscribes it from the
            // service.
            _pupsService.ItemAdded += WeakEventHandler.Wrap<PupsInfo<TInfo, TStatus>>(OnItemAdded, h => pupsService.ItemAdded -= h);
            _pupsService.ItemRemoved += WeakEventHandler.Wrap<uint>(OnItemRemoved, h => pupsService.ItemRemoved -= h);
            _pupsService.ItemStatusChanged += WeakEventHandler.Wrap<PupsInfo<TInfo, TStatus>>(OnItemStatusChanged, h => pupsService.ItemStatusChanged -= h);

            _pupsIngoredService.IgnoredItemAdded += WeakEventHandler.Wrap<TIgnoredInfo>(OnIgnoredItemAdded, h => pupsIngoredService.IgnoredItemAdded -= h);
            _pupsIngoredService.IgnoredItemRemoved += WeakEventHandler.Wrap<uint>(OnIgnoredItemRemoved, h => pupsIngoredService.IgnoredItemRemoved -= h);
        }

        public ObservableCollection<TItemViewModel> Items { get; private set; }

        public int IgnoredItemCount
        {
            get
            {
                return _ignoredItemCount;
            }

            // Raises both PropertyChanged and IgnoredCountChanged, but only when the value
            // actually changes.
            private set
            {
                if (_ignoredItemCount == value)
                {
                    return;
                }

                _ignoredItemCount = value;
                RaisePropertyChanged(nameof(IgnoredItemCount));
                IgnoredCountChanged();
            }
        }

        public void Refresh()
        {
            // Passes CancellationToken.None, so the cancellation checks in the loop never fire
            // through this path.
            Refresh(CancellationToken.None);
        }

        public void OnNavigatedFrom()
        {
            _pupsService.CleanupUninstalledOrFixedAsync();
        }

        private void Refresh(CancellationToken cancellationToken)
        {
            bool shouldRefreshAgain = false;
            do
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                // Cleared before fetching, so any event handled from this point on marks the
                // snapshot as possibly stale.
                _isChanged = false;
                var infos = _pupsService.GetInfos();
                Tracer.TraceInformation($"{GetType().Name} Refresh infos.Count={infos.Count} hc={GetHashCode()}");
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                var ignoredCount = _pupsIngoredService.GetIgnoredItemCount();
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                // The UI-thread part runs synchronously, so shouldRefreshAgain is set before the
                // loop condition reads it.
                Executers.InUiSync(
                    () =>
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        // If an event changed the list since the fetch, the snapshot is dropped
                        // and the loop fetches again. For example, an ItemRemoved between GetInfos
                        // and this block leaves Items as the handler left it and starts another
                        // pass.
                        shouldRefreshAgain = _isChanged;
                        if (shouldRefreshAgain)
                        {
                            return;
                        }

                        // Otherwise the list is rebuilt from scratch, and the ignored count is
                        // replaced by the service's count rather than adjusted.
                        Items.Clear();
                        foreach (var info in infos)
                        {
                            AddItem(info);
                        }

                        IgnoredItemCount = ignoredCount;
                    });
            }
            while (shouldRefreshAgain);
        }

        protected abstract TItemViewModel CreateItemViewModel(PupsInfo<TInfo, TStatus> info);

        /// <summary>
        /// Used by AddItem to skip duplicates and by OnItemStatusChanged to find the item to
        /// update.
        /// </summary>
        protected abstract TItemViewModel FindItemViewModel(PupsInfo<TInfo, TStatus> info);

        /// <summary>
        /// AddItem and OnItemStatusChanged assert that no info they receive has a status for which
        /// this returns true.
        /// </summary>
        protected abstract bool IsIgnoredStatus(TStatus status);

        protected abstract void UpdateViewModelStatus(TItemViewModel viewModel, PupsInfo<TInfo, TStatus> info);

        private void OnItemAdded(object sender, DataEventArgs<PupsInfo<TInfo, TStatus>> eventArgs)
        {
            Guard.ArgumentIsNotNull(eventArgs.Value);
            Guard.AssertIsUiThread();
            _isChanged = true;

            AddItem(eventArgs.Value);
        }

        private void AddItem(PupsInfo<TInfo, TStatus> info)
        {
            Guard.Assert(!IsIgnoredStatus(info.Status), $"{nameof(AddItem)}: status can't be {info.Status}");

            // An item already present, as judged by FindItemViewModel, is traced and skipped, so a
            // second add for the same item does not put it in the list twice.
            var existViewModel = FindItemViewModel(info);
            if (existViewModel != null)
            {
                Tracer.TraceWarning($"The added item already exists in list and it will be skiped: {existViewModel.Id} - {existViewModel.Name}");
                return;
            }

            Items.Add(CreateItemViewModel(info));
        }

        private void OnItemRemoved(object sender, DataEventArgs<uint> eventArgs)
        {
            Guard.AssertIsUiThread();
            _isChanged = true;

            RemoveItem(eventArgs.Value);
        }

        private void RemoveItem(uint id)
        {
            // Walks backwards so that RemoveAt does not shift entries not yet checked, and removes
            // every entry with that id, not just the first.
            for (var i = Items.Count - 1; i >= 0; i--)
            {
                if (Items[i].Id == id)
                {
                    Items.RemoveAt(i);
                }
            }
        }

        private void OnItemStatusChanged(object sender, DataEventArgs<PupsInfo<TInfo, TStatus>> eventArgs)
        {
            Guard.ArgumentIsNotNull(eventArgs.Value);
            Guard.Assert(!IsIgnoredStatus(eventArgs.Value.Status), $"{nameof(OnItemStatusChanged)}: status can't be {eventArgs.Value.Status}");
            Guard.AssertIsUiThread();
            _isChanged = true;

            var itemViewModel = FindItemViewModel(eventArgs.Value);
            // A status change for an item not in the list is only traced; no item is created for
            // it.
            if (itemViewModel == null)
            {
                Tracer.TraceWarning("The item is not found in list for update status");
                return;
            }

            UpdateViewModelStatus(itemViewModel, eventArgs.Value);
        }

        private void OnIgnoredItemAdded(object sender, DataEventArgs<TIgnoredInfo> eventArgs)
        {
            Guard.AssertIsUiThread();
            _isChanged = true;

            // Adjusts the count by one per event; the next Refresh replaces it with the service's
            // own count.
            IgnoredItemCount++;
        }

        private void OnIgnoredItemRemoved(object sender, DataEventArgs<uint> eventArgs)
        {
            Guard.AssertIsUiThread();
            _isChanged = true;

            IgnoredItemCount--;
        }
    }
}
