/*
 * Extends ObservableCollection with batch operations that edit the protected Items list directly,
 * so no per-item events fire, and then raise one notification per batch. Each batch raises Count
 * and indexer property changes, then a single collection-changed event. That event is Remove or
 * Add with the affected items and start index when they form one block, and Reset otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace NorveVia.UI.Core.Collections
{
    public sealed class BulkObservableCollection<T> : ObservableCollection<T>
    {
        public BulkObservableCollection()
        {
        }

        public BulkObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Copies the block before removing it so the event can report the removed items; every
        /// removal uses the same index because later items shift left.
        /// </summary>
        public T[] Remove(int index, int count)
        {
            T[] items = Items.Skip(index).Take(count).ToArray();
            for (int i = 0; i < count; i++)
                Items.RemoveAt(index);
            NotifyCollectionChanged(NotifyCollectionChangedAction.Remove, items, index);
            return items;
        }

        public void RemoveAll(System.Func<T, bool> predicate)
        {
            var items = Items.Select((value, index) => new { value, index }).Where(item => predicate(item.value)).ToArray();
            if (items.Length == 0)
                return;

            bool consequent = true;
            for (int i = 0; i < items.Length; i++)
            {
                var item = items[i];
                // Subtract i because each earlier removal shifted later items left by one:
                // original indices 2, 3, 7 become RemoveAt(2), RemoveAt(2), RemoveAt(5).
                Items.RemoveAt(item.index - i);
                if (consequent && i != 0)
                    consequent = items[i - 1].index + 1 == item.index;
            }
            // A multi-item Remove event describes one contiguous range, so scattered matches fall
            // back to Reset.
            if (consequent)
                NotifyCollectionChanged(NotifyCollectionChangedAction.Remove, items.Select(item => item.value).ToArray(), items[0].index);
            else
                NotifyCollectionChanged();
        }

        public void AddRange(IEnumerable<T> items)
        {
            Insert(Count, items);
        }

        public void Insert(int index, IEnumerable<T> items)
        {
            // Materialized once so the source is enumerated a single time; an empty range returns
            // without raising events.
            var range = items.ToArray();
            if (range.Length == 0)
                return;
            for (int i = 0; i < range.Length; i++)
                Items.Insert(index + i, range[i]);
            NotifyCollectionChanged(NotifyCollectionChangedAction.Add, range, index);
        }

        /// <summary>
        /// Replaces all contents and raises one Reset instead of a Remove and Add per item.
        /// </summary>
        public void Reset(IEnumerable<T> items)
        {
            Items.Clear();
            foreach (var item in items)
                Items.Add(item);
            NotifyCollectionChanged();
        }

        private void NotifyCollectionChanged()
        {
            OnPropertyChanged(nameof(Count));
            OnPropertyChanged("Item[]");
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void NotifyCollectionChanged(NotifyCollectionChangedAction action, IList changedItems, int index)
        {
            OnPropertyChanged(nameof(Count));
            OnPropertyChanged("Item[]");
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action, changedItems, index));
        }

        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
