/*
 * Top-level checkable node in the reset-settings tree that pairs a settings name with an optional
 * reset action. Its tri-state IsChecked is derived from its visible children and pushed down to
 * them. It stays current because the Children setter subscribes to each child's PropertyChanged
 * and re-raises IsChecked. VisibleChildren is rebuilt as a new collection, not updated in place,
 * whenever Children is replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public class ResetSettingsRootItem : BaseViewModel
    {
        private bool _isChecked;
        private IEnumerable<ResetSettingsChildItem> _children = Enumerable.Empty<ResetSettingsChildItem>();
        private ObservableCollection<ResetSettingsChildItem> _visibleChildren = new ObservableCollection<ResetSettingsChildItem>();

        public ResetSettingsRootItem(SettingsAggregatedName name, bool isDefault)
        {
            Name = name;
            IsDefault = isDefault;
        }

        public ResetSettingsRootItem(SettingsAggregatedName name, bool isDefault, Action<bool> resetToDefaultAction)
        {
            Guard.ArgumentIsNotNull(resetToDefaultAction, nameof(resetToDefaultAction));

            Name = name;
            IsDefault = isDefault;
            ResetSettingsToDefaultAction = resetToDefaultAction;
        }

        /// <summary>
        /// Returns a bool or null. With no visible children it returns the stored flag; otherwise
        /// it returns true if all children are checked, false if none are, and null if they are
        /// mixed. Example: three visible children with two checked gives null.
        /// </summary>
        public object IsChecked
        {
            get
            {
                if (!VisibleChildren.Any())
                {
                    return _isChecked;
                }

                if (VisibleChildren.All(child => child.IsChecked))
                {
                    return true;
                }

                return VisibleChildren.All(child => !child.IsChecked) ? (bool?)false : null;
            }
            set
            {
                // Null counts as unchecked, and any value that is not a bool makes the cast throw.
                // Each child assignment re-raises IsChecked through OnChildPropertyChanged, and
                // one more raise follows after the loop.
                _isChecked = (bool)(value ?? false);
                foreach (var child in VisibleChildren)
                {
                    child.IsChecked = _isChecked;
                }

                RaisePropertyChanged(nameof(IsChecked));
            }
        }

        public bool IsCheckedOrAnyVisibleChildrenChecked
        {
            // A mixed (null) state counts as true, so a partly checked root still reports true
            // here.
            get => (bool)(IsChecked ?? true);
        }

        public bool IsVisible
        {
            // A default root stays visible if any of its children is not default.
            get => !IsDefault || Children.Any(item => item.IsVisible);
        }

        public SettingsAggregatedName Name { get; private set; }

        public Action<bool> ResetSettingsToDefaultAction { get; set; }

        public bool IsDefault { get; set; }

        public ObservableCollection<ResetSettingsChildItem> VisibleChildren { get => _visibleChildren; }

        public IEnumerable<ResetSettingsChildItem> Children
        {
            get => _children;
            set
            {
                Guard.ArgumentIsNotNull(value, nameof(value));
                // Handlers move from the old children to the new ones. The new value is enumerated
                // more than once, so it must yield the same items each time for the subscriptions
                // and VisibleChildren to match.
                foreach (var item in _children)
                {
                    item.PropertyChanged -= OnChildPropertyChanged;
                }

                _children = value;

                foreach (var item in _children)
                {
                    item.PropertyChanged += OnChildPropertyChanged;
                }

                _visibleChildren = new ObservableCollection<ResetSettingsChildItem>(Children.Where(child => child.IsVisible));
            }
        }

        public void Reset(bool force = false)
        {
            // Throws when no reset action is set, as after the two-argument constructor, unless
            // one was assigned later through the property.
            Guard.ArgumentIsNotNull(ResetSettingsToDefaultAction, nameof(ResetSettingsToDefaultAction));
            ResetSettingsToDefaultAction.Invoke(force);
        }

        private void OnChildPropertyChanged(object o, PropertyChangedEventArgs e)
        {
            // Only the IsChecked notifications of children are forwarded; other child property
            // changes are ignored.
            if (string.CompareOrdinal(e.PropertyName, nameof(IsChecked)) == 0)
            {
                RaisePropertyChanged(nameof(IsChecked));
            }
        }
    }
}
