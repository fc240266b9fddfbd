/*
 * Navigation history of view names, kept as a stack with the newest entry at index 0, so Current
 * is the last name pushed and Previous is the one before it. For example, pushing A and then B
 * gives Current B and Previous A, and Pop then returns B.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    public sealed class RegionHistory : IEnumerable<string>
    {
        internal RegionHistory() { }

        public int Count => _items.Count;

        public string Current => _items.FirstOrDefault();

        /// <summary>
        /// Null when there are fewer than two entries.
        /// </summary>
        public string Previous => _items.Skip(1).FirstOrDefault();


        public bool Contains<TView>() where TView : FrameworkElement => Contains(typeof(TView).FullName);

        public bool Contains(string item) => !string.IsNullOrEmpty(item) && _items.Contains(item);

        public bool Remove<TView>() where TView : FrameworkElement => Remove(typeof(TView).FullName);

        public bool Remove(string item)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(item);
            // List.Remove drops only the first match, which is the newest occurrence of that name.
            return _items.Remove(item);
        }

        public IEnumerator<string> GetEnumerator() => _items.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void Push(string item)
        {
            Guard.ArgumentIsNotNull(item);
            _items.Insert(0, item);
        }

        internal string Pop()
        {
            var item = _items.FirstOrDefault();
            // An empty history yields null.
            if (item is null) return null;

            _items.Remove(item);
            return item;
        }

        internal IList<string> PopRange(int count)
        {
            // count must also not exceed Count, otherwise List.GetRange throws; the returned names
            // are in newest-first order.
            Guard.Argument(count > 0);

            var range = _items.GetRange(0, count);
            _items.RemoveRange(0, count);
            return range;
        }

        internal int IndexOf(string item) => _items.IndexOf(item);

        internal void Clear() => _items.Clear();


        #region private types

        private readonly List<string> _items = new();

        #endregion
    }
}
