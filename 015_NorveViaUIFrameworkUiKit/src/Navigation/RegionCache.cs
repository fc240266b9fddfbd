/*
 * Holds a region's views as an ordered list and raises the internal Added and Removed events when
 * the contents change. Only framework code can add views or clear the cache. Public callers look
 * views up by name or by view type, where the type's full name serves as the name, and may remove
 * them.
 */
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    public sealed class RegionCache : IEnumerable<RegionView>
    {
        internal RegionCache() { }

        /// <summary>
        /// Starting from an empty delegate lets Add and Remove raise the events without a null
        /// check.
        /// </summary>
        internal event Action<RegionView> Added = EmptyDelegate.For<Action<RegionView>>();

        internal event Action<RegionView> Removed = EmptyDelegate.For<Action<RegionView>>();

        public int Count => _views.Count;


        public RegionView TryFind(string viewName) =>
            string.IsNullOrEmpty(viewName) ? default : _views.FirstOrDefault(view => view.Name == viewName);

        public bool Contains<TView>() where TView : FrameworkElement => Contains(typeof(TView).FullName);

        public bool Contains(string viewName) => TryFind(viewName) is not null;

        public bool Remove<TView>() where TView : FrameworkElement => Remove(typeof(TView).FullName);

        public bool Remove(string viewName)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(viewName);

            var view = TryFind(viewName);
            if (view is null) return false;

            _views.Remove(view);
            Removed(view);

            return true;
        }

        /// <summary>
        /// Enumerates a snapshot copy, so removing views while iterating does not invalidate the
        /// enumerator.
        /// </summary>
        public IEnumerator<RegionView> GetEnumerator() => _views.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void Add(RegionView view)
        {
            Guard.ArgumentIsNotNull(view);
            // A view already in the list is ignored and raises no second Added event.
            if (_views.Contains(view)) return;

            _views.Add(view);
            Added(view);
        }

        /// <summary>
        /// Iterates over a copy because Remove changes the list, and going through Remove raises
        /// Removed for each view.
        /// </summary>
        internal void Clear()
            => _views.ToArray().ForEach(v => Remove(v.Name));


        #region private types

        private readonly List<RegionView> _views = new();

        #endregion
    }
}
