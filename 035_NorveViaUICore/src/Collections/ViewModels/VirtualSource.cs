using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

namespace NorveVia.UI.Core.Collections.ViewModels
{
    /// <summary>
    /// Read-only list of rows that are fetched by index, with the expanded and selected state of
    /// each row kept by its index. Each row is handed to InitItem before a reader gets it.
    /// </summary>
    public abstract class VirtualSource : IVirtualSource
    {
        private readonly HashSet<int> _expanded = new HashSet<int>();
        private readonly HashSet<int> _selected = new HashSet<int>();

        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        public event ItemExpandedStateChanged? ItemExpandedStateChanged;

        public Action<IVirtualGroup>? OnBeginExpanding { get; set; }

        public abstract int Count { get; set; }

        protected abstract object this[int index] { get; }

        protected abstract T InitItem<T>(T value, int index);

        public abstract bool OrderBy(object columnId, ListSortDirection direction);

        /// <summary>
        /// Runs the OnBeginExpanding hook, which loads the group's items and hands them to
        /// <see cref="IVirtualGroup.OnExpanded"/>.
        /// </summary>
        public virtual void BeginExpanding(IVirtualGroup group)
        {
            OnBeginExpanding?.Invoke(group);
        }

        public bool IsExpanded(int index) => _expanded.Contains(index);

        public void SetExpandedState(int index, bool isExpanded, IVirtualSource items = null)
        {
            if (isExpanded)
                _expanded.Add(index);
            else
                _expanded.Remove(index);

            ItemExpandedStateChanged?.Invoke(index, isExpanded, items);
        }

        public bool IsSelected(int index) => _selected.Contains(index);

        public void SetSelectedState(int index, bool state)
        {
            if (state)
                _selected.Add(index);
            else
                _selected.Remove(index);
        }

        /// <summary>
        /// Tells readers that the rows changed as a whole; expanded and selected states stay.
        /// </summary>
        protected void Changed()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        object IList.this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return InitItem(this[index], index);
            }
            set => throw new NotSupportedException();
        }

        bool IList.IsReadOnly => true;

        bool IList.IsFixedSize => false;

        bool ICollection.IsSynchronized => false;

        object ICollection.SyncRoot => this;

        int IList.Add(object value) => throw new NotSupportedException();

        void IList.Clear() => throw new NotSupportedException();

        void IList.Insert(int index, object value) => throw new NotSupportedException();

        void IList.Remove(object value) => throw new NotSupportedException();

        void IList.RemoveAt(int index) => throw new NotSupportedException();

        bool IList.Contains(object value) => ((IList)this).IndexOf(value) >= 0;

        int IList.IndexOf(object value)
        {
            for (var i = 0; i < Count; i++)
            {
                if (Equals(((IList)this)[i], value))
                    return i;
            }
            return -1;
        }

        void ICollection.CopyTo(Array array, int index)
        {
            for (var i = 0; i < Count; i++)
                array.SetValue(((IList)this)[i], index + i);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            for (var i = 0; i < Count; i++)
                yield return ((IList)this)[i];
        }
    }
}
