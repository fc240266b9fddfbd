/*
 * Presents a filtered view of a source tree model and keeps it in step with source changes. The
 * constructor walks the whole source tree. Each observable collection gets a change handler and a
 * snapshot of its items, and each item gets a property-change handler, recursing into every item's
 * children. Property and collection changes are reported to the displayed data storage. Removed
 * items are passed to the filter sources on a background task. Matching is done by Predicate: an
 * item's displayed property values are tested first, then its filter-source values, and source
 * matches are cached for GetMatchedValuesForItem until Refresh clears the cache.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core.Filter;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core
{
    /// <summary>
    /// Filtered tree model.
    /// </summary>
    public sealed class FilteredTreeModel : BaseViewModel, ITreeModel
    {
        /// <summary>
        /// Held as fields so that the same delegate instances are attached with += and detached
        /// with -=.
        /// </summary>
        private readonly NotifyCollectionChangedEventHandler _collectionChangedEventHandler;
        private readonly PropertyChangedEventHandler _itemPropertyChangedEventHandler;
        private readonly DisplayedDataStorage _displayedDataStorage;
        private readonly TreeModelWhereProjection<object> _treeModel;
        /// <summary>
        /// Per-item (source name, matched value) pairs, at most MaxMatchedResultsCount each.
        /// Predicate fills it and GetMatchedValuesForItem reads it; Refresh empties it.
        /// </summary>
        private readonly ConcurrentDictionary<object, KeyValuePair<string, string>[]> _filteredValuesCache = new ConcurrentDictionary<object, KeyValuePair<string, string>[]>(); 
        /// <summary>
        /// Last known contents of each registered observable collection. A Reset event carries no
        /// OldItems, so this is the only record of what was removed and needs unsubscribing.
        /// </summary>
        private readonly Dictionary<INotifyCollectionChanged, object[]> _collectionSnapshots = new Dictionary<INotifyCollectionChanged, object[]>();

        /// <summary>
        /// Initializes a new instance of the FilteredTreeModel class.
        /// </summary>
        /// <param name="treeModel">Tree model</param>
        /// <param name="displayedDataStorage">Displayed data storage</param>
        /// <param name="filterOptions">Filter options</param>
        public FilteredTreeModel(ITreeModel treeModel, DisplayedDataStorage displayedDataStorage, FilterOptions filterOptions)
        {
            Guard.ArgumentIsNotNull(treeModel);
            Guard.ArgumentIsNotNull(displayedDataStorage);
            Guard.ArgumentIsNotNull(filterOptions);

            _collectionChangedEventHandler = OnCollectionChanged;
            _itemPropertyChangedEventHandler = OnItemPropertyChanged;

            SourceTreeModel = treeModel;
            _displayedDataStorage = displayedDataStorage;

            FilterOptions = filterOptions;

            // Subscribes to the entire source tree before the filtered projection is built from
            // Predicate.
            RegisterCollection(SourceTreeModel.Roots);

            _treeModel = SourceTreeModel.Where(Predicate);
        }

        /// <summary>
        /// Gets filter options.
        /// </summary>
        public FilterOptions FilterOptions { get; }

        /// <summary>
        /// Gets roots.
        /// </summary>
        public IEnumerable Roots
        {
            get
            {
                var value = _treeModel.Roots;
                Guard.ArgumentIsNotNull(value);
                return value;
            }
        }

        /// <summary>
        /// Gets children.
        /// </summary>
        /// <param name="parent">Parent item</param>
        /// <returns>Children</returns>
        public IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent);

            var children = _treeModel.GetChildren(parent);
            Guard.ArgumentIsNotNull(children);

            return children;
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public void Refresh()
        {
            // The cache is cleared before re-filtering so that Predicate repopulates it against
            // the current search text.
            _filteredValuesCache.Clear();
            _treeModel.Refresh();
        }

        internal KeyValuePair<string, string>[] GetMatchedValuesForItem(object item)
        {
            // Returns null rather than an empty array when there is no search text or no filter
            // sources.
            if (String.IsNullOrEmpty(FilterOptions.SearchText))
                return null;

            var filterSources = FilterOptions.FilterSources;
            // GetOrAdd computes only on a miss. An item that failed the property test in Predicate
            // already has an entry, which may be an empty array.
            return filterSources == null 
                ? null 
                : _filteredValuesCache.GetOrAdd(item, itemKey => FilterBySources(filterSources, itemKey).Take(FilterOptions.MaxMatchedResultsCount).ToArray());
        }

        /// <summary>
        /// Gets or sets source tree model instance.
        /// </summary>
        public ITreeModel SourceTreeModel { get; private set; }

        /// <summary>
        /// Detach filtered tree model instance.
        /// </summary>
        public void DetachFromSourceTreeModel()
        {
            // Unregisters recursively, so every observed collection and item in the source tree is
            // unsubscribed.
            UnregisterCollection(SourceTreeModel.Roots);
            _treeModel.DetachFromSourceTreeModel();
            ResetFilterSources();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            _displayedDataStorage.ItemChanged(sender);
        }

        /// <summary>
        /// Add, Remove, Replace, Move and Reset are handled; any other action throws UnexpectedValueException.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // A sender that is not INotifyCollectionChanged leaves this null, and the snapshot
            // steps below are skipped.
            var senderCollection = sender as INotifyCollectionChanged;
            switch (notifyCollectionChangedEventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in notifyCollectionChangedEventArgs.NewItems)
                    {
                        SubscribeToPropertyChangedEvent(item);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in notifyCollectionChangedEventArgs.OldItems)
                    {
                        // The storage is told about each removed item before its handlers are
                        // detached.
                        _displayedDataStorage.ItemChanged(item);
                        UnsubscribeFromPropertyChangedEvent(item);
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    foreach (var item in notifyCollectionChangedEventArgs.OldItems)
                    {
                        _displayedDataStorage.ItemChanged(item);
                        UnsubscribeFromPropertyChangedEvent(item);
                    }
                    foreach (var item in notifyCollectionChangedEventArgs.NewItems)
                    {
                        SubscribeToPropertyChangedEvent(item);
                    }
                    break;
                // A move changes no membership, so no subscriptions change. The check below also
                // excludes Move, because its OldItems are still in the collection.
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                {
                    // Old contents come from the snapshot, and current contents from enumerating
                    // the sender after the reset.
                    object[] oldItems = null;
                    if (senderCollection != null)
                        _collectionSnapshots.TryGetValue(senderCollection, out oldItems);
                    oldItems = oldItems ?? new object[0];
                    var currentItems = (sender as IEnumerable)?.Cast<object>().ToArray() ?? new object[0];
                    // Every old item is unsubscribed and every current item is subscribed again.
                    // An item present in both ends with exactly one handler.
                    foreach (var item in oldItems)
                    {
                        _displayedDataStorage.ItemChanged(item);
                        UnsubscribeFromPropertyChangedEvent(item);
                    }
                    foreach (var item in currentItems)
                    {
                        SubscribeToPropertyChangedEvent(item);
                    }
                    // Only items really gone are reported to filter sources. Example: snapshot
                    // {A,B,C}, now {B,D}, so A and C are reported.
                    var removedItems = oldItems.Except(currentItems).ToArray();
                    if (removedItems.Length > 0)
                        NotifyFilterSourcesOnItemsRemoved(removedItems);
                    break;
                }
                default:
                    throw new UnexpectedValueException(notifyCollectionChangedEventArgs.Action);
            }

            // For Remove and Replace this notifies filter sources with OldItems. A Reset event
            // carries no OldItems, so nothing is reported twice.
            if(notifyCollectionChangedEventArgs.Action != NotifyCollectionChangedAction.Move && notifyCollectionChangedEventArgs.OldItems?.Count > 0)
                NotifyFilterSourcesOnItemsRemoved(notifyCollectionChangedEventArgs.OldItems);

            // The snapshot is refreshed only for collections registered by RegisterCollection, so
            // unknown senders are never added.
            if (senderCollection != null && _collectionSnapshots.ContainsKey(senderCollection))
                _collectionSnapshots[senderCollection] = ((IEnumerable)sender).Cast<object>().ToArray();
        }

        private void NotifyFilterSourcesOnItemsRemoved(ICollection removedItems)
        {
            var filterSources = FilterOptions.FilterSources;
            if (filterSources != null)
            {
                // Filter sources are called on a task, not on the thread that raised the event,
                // and this method does not wait for them.
                Task.Factory.StartNew(() =>
                    {
                        foreach (var fs in filterSources)
                        {
                            fs.OnItemsRemoved(removedItems);
                        }
                    });
            }
        }

        private void ResetFilterSources()
        {
            var filterSources = FilterOptions.FilterSources;
            if (filterSources != null)
            {
                // Like the removal notice, the reset runs on a task and is not awaited.
                Task.Factory.StartNew(() =>
                {
                    foreach (var fs in filterSources)
                    {
                        fs.Reset();
                    }
                });
            }
        }

        /// <summary>
        /// Recurses through SubscribeToPropertyChangedEvent into each item's children. A
        /// non-observable collection still has its items subscribed, but its own changes go unseen.
        /// </summary>
        private void RegisterCollection(IEnumerable collection)
        {
            var observableCollection = collection as INotifyCollectionChanged;
            if (observableCollection != null)
            {
                observableCollection.CollectionChanged += _collectionChangedEventHandler;
                _collectionSnapshots[observableCollection] = collection.Cast<object>().ToArray();
            }
            foreach (var item in collection)
            {
                SubscribeToPropertyChangedEvent(item);
            }
        }

        private void UnregisterCollection(IEnumerable collection)
        {
            var observableCollection = collection as INotifyCollectionChanged;
            if (observableCollection != null)
            {
                observableCollection.CollectionChanged -= _collectionChangedEventHandler;
                _collectionSnapshots.Remove(observableCollection);
            }
            foreach (var item in collection)
            {
                UnsubscribeFromPropertyChangedEvent(item);
            }
        }

        private void SubscribeToPropertyChangedEvent(object item)
        {
            var observableItem = item as INotifyPropertyChanged;
            if (observableItem != null)
            {
                observableItem.PropertyChanged += _itemPropertyChangedEventHandler;
            }
            // Descends into the item's children, so registering the roots covers every level of
            // the tree.
            RegisterCollection(SourceTreeModel.GetChildren(item));
        }

        private void UnsubscribeFromPropertyChangedEvent(object item)
        {
            var observableItem = item as INotifyPropertyChanged;
            if (observableItem != null)
            {
                observableItem.PropertyChanged -= _itemPropertyChangedEventHandler;
            }
            UnregisterCollection(SourceTreeModel.GetChildren(item));
        }

        /// <summary>
        /// An empty search text lets every item through. Otherwise an item passes when a displayed
        /// property value matches, or failing that, when a filter-source value matches.
        /// </summary>
        private bool Predicate(object item)
        {
            if (String.IsNullOrEmpty(FilterOptions.SearchText))
                return true;

            // Any stops at the first matching property value.
            var res = _displayedDataStorage.GetFilterValues(item, FilterOptions.PropertyNames).Any(ContentPredicate);
            if (res)
                return true;

            var filterSources = FilterOptions.FilterSources;
            if (filterSources != null)
            {
                var values = FilterBySources(filterSources, item).Take(FilterOptions.MaxMatchedResultsCount).ToArray();
                res = values.Any();
                // Stored even when empty, so a later GetMatchedValuesForItem for a rejected item
                // returns the empty array without querying sources again.
                _filteredValuesCache[item] = values;
            }
            
            return res;
        }

        /// <summary>
        /// Lazy, so Take in the callers stops querying sources once enough matches exist. Example:
        /// with MaxMatchedResultsCount 2, enumeration ends at the second match.
        /// </summary>
        private IEnumerable<KeyValuePair<string, string>> FilterBySources(IEnumerable<FilterSource> filterSources, object item)
        {
            foreach (var fs in filterSources)
            {
                string name = null;
                foreach (var value in fs.GetValues(item))
                {
                    if (ContentPredicate(value))
                    {
                        // The name is read once per source, on that source's first matching value.
                        name = name ?? fs.Name;
                        yield return new KeyValuePair<string, string>(name, value);
                    }
                }
            }
        }
        /// <summary>
        /// A case-insensitive substring test, and a null value never matches. Example: search text
        /// "ab" in "xABy" gives index 1, so it matches.
        /// </summary>
        private bool ContentPredicate(string value) => value?.IndexOf(FilterOptions.SearchText, StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
