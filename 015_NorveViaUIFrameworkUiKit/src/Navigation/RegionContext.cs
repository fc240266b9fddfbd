/*
 * Key-value store for a region that raises ContextChanged with the affected key after each add,
 * each update and each successful remove. Keys must be non-empty and values non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    public sealed class RegionContext
    {
        internal RegionContext() { }

        public event Action<string> ContextChanged = EmptyDelegate.For<Action<string>>();

        public int Count => _items.Count;

        public IEnumerable<string> Keys => _items.Keys.ToList();

        /// <summary>
        /// Returns null when the key is missing instead of throwing.
        /// </summary>
        public object this[string key] => this.TryGet<object>(key, out var value) ? value : default;

        public bool Contains(string key)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(key);
            return _items.ContainsKey(key);
        }

        public bool TryGet<T>(string key, out T value)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(key);
            // A stored value of another type counts as missing, so storing 5 and then asking
            // TryGet<string> yields false and null.
            if (_items.TryGetValue(key, out var objValue) && objValue is T typedValue)
            {
                value = typedValue;
                return true;
            }

            value = default;
            return false;
        }

        public void Add(string key, object value)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(key);
            Guard.ArgumentIsNotNull(value);

            // Dictionary.Add throws on a duplicate key, so use Update to overwrite an existing
            // value.
            _items.Add(key, value);
            ContextChanged(key);
        }

        public void Update(string key, object value)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(key);
            Guard.ArgumentIsNotNull(value);

            // Inserts the key if it is absent, so Update also serves as add-or-replace.
            _items[key] = value;
            ContextChanged(key);
        }

        public bool Remove(string key)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(key);
            // Removing an absent key returns false without raising ContextChanged.
            if (!_items.Remove(key)) return false;

            ContextChanged(key);
            return true;
        }


        #region private types

        private readonly Dictionary<string, object> _items = new();

        #endregion
    }
}
