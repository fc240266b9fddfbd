/*
 * A generic base view model for a settings list whose rows can be ticked and switched on or off.
 * It watches each row for property changes: when a row's Enabled flag flips, the change is pushed
 * back into the settings through Apply, and when its IsChecked flag flips, the tick-all state is
 * refreshed. Subscriptions are attached when the Items collection is swapped and kept in step as
 * rows are added, removed or replaced. Three commands (set one row, activate a selection,
 * deactivate a selection) are built once in the constructor. Their availability is re-queried
 * whenever the read-only or busy state changes.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

using Prism.Events;

using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Enumerables;

using NorveVia.Kis.UI.Common;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public abstract class ItemListViewModel<TListItem, TSettingsItem, TSettings> : ItemListViewModelBase<TListItem, TSettingsItem>
        where TListItem : CheckedListItemBase, new()
    {
        #region Constructors

        protected ItemListViewModel()
        {
            // The typed fields keep the concrete RelayCommand so RaiseCanExecuteChanged can be
            // called later, while the public properties expose only ICommand.
            SetEnabledCommand = _setEnabledCommand = new RelayCommand<object>(SetEnabled, CanSetEnabled);
            // Setting Enabled through the property raises a notification for each item, which then
            // goes through OnItemPropertyChanged. It runs only when the list is writable, not
            // busy, and CheckAnythingSelected is given a predicate matching disabled items.
            ActivateCommand = _activateCommand = new RelayCommand<IEnumerable>(
                items => items.Cast<CheckedListItemBase>().ForEach(item => item.Enabled = true),
                items => !IsReadOnly && CommandBuilder.CheckAnythingSelected<TListItem>(items, item => !item.Enabled) && !IsBusy);
            // Mirror of ActivateCommand: it clears Enabled and uses the predicate item.Enabled, so
            // it targets items that are currently enabled.
            DeactivateCommand = _deactivateCommand = new RelayCommand<IEnumerable>(
                items => items.Cast<CheckedListItemBase>().ForEach(item => item.Enabled = false),
                items => !IsReadOnly && CommandBuilder.CheckAnythingSelected<TListItem>(items, item => item.Enabled) && !IsBusy);
        }

        #endregion

        #region Public properties

        public ICommand SetEnabledCommand { get; }

        public ICommand ActivateCommand { get; }
        public ICommand DeactivateCommand { get; }

        /// <summary>
        /// Evaluated lazily on each enumeration, so it always reflects current IsChecked values. It
        /// is re-announced only when Items is replaced; an IsChecked change raises
        /// AreCheckedAllItems instead.
        /// </summary>
        public IEnumerable<TListItem> CheckedItems => Items.Where(item => item.IsChecked);

        /// <summary>
        /// False, if all contained items are unchecked
        /// True, if all contained items are checked
        /// Null, if part of contained items are checked
        /// </summary>
        public bool? AreCheckedAllItems
        {
            // Example: with three items and two checked, All fails and both Any calls succeed, so
            // the result is null. With none checked the result is false, and an empty list also
            // gives false.
            get
            {
                bool? result;

                if (Items.Count > 0)
                {
                    if (Items.All(i => i.IsChecked))
                        result = true;
                    else
                        result = Items.Any(i => i.IsChecked) && Items.Any(i => !i.IsChecked)
                            ? null
                            : (bool?)false;
                }
                else
                {
                    result = false;
                }

                return result;
            }
            set
            {
                // A null value, as a three-state checkbox can send, becomes false, so it unticks
                // every item.
                var boolValue = value.GetValueOrDefault();
                // Each assignment raises IsChecked on that item, which re-raises
                // AreCheckedAllItems once per item before the explicit raise below.
                Items.ForEach(item => item.IsChecked = boolValue);
                RaisePropertyChanged(nameof(AreCheckedAllItems));
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Only the activate and deactivate predicates read IsBusy, so SetEnabledCommand is not
        /// refreshed here.
        /// </summary>
        protected override void  OnIsBusyChanged(bool oldValue, bool newValue)
        {
            base.OnIsBusyChanged(oldValue, newValue);
            _activateCommand.RaiseCanExecuteChanged();
            _deactivateCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// All three command predicates read IsReadOnly, so every one must be asked to re-query its
        /// availability.
        /// </summary>
        protected override void OnIsReadonlyChanged(bool oldValue, bool newValue)
        {
            _setEnabledCommand.RaiseCanExecuteChanged();
            _activateCommand.RaiseCanExecuteChanged();
            _deactivateCommand.RaiseCanExecuteChanged();
            base.OnIsReadonlyChanged(oldValue, newValue);
        }

        protected override void OnItemsChanged(ObservableCollection<TListItem> oldItems, ObservableCollection<TListItem> newItems)
        {
            if (newItems != null)
            {
                // New items are subscribed before old ones are detached. An item present in both
                // collections therefore ends up with exactly one handler.
                newItems.CollectionChanged += OnItemsCollectionChanged;
                // ReSharper disable once SuspiciousTypeConversion.Global
                // ReSharper disable once ForeachCanBeConvertedToQueryUsingAnotherGetEnumerator
                foreach (INotifyPropertyChanged item in newItems)
                    item.PropertyChanged += OnItemPropertyChanged;
            }

            if (oldItems != null)
            {
                oldItems.CollectionChanged -= OnItemsCollectionChanged;
                // ReSharper disable once SuspiciousTypeConversion.Global
                // ReSharper disable once ForeachCanBeConvertedToQueryUsingAnotherGetEnumerator
                foreach (INotifyPropertyChanged item in oldItems)
                    item.PropertyChanged -= OnItemPropertyChanged;
            }

            RaisePropertyChanged(nameof(CheckedItems));
            base.OnItemsChanged(oldItems, newItems);
        }

        /// <summary>
        /// Keeps per-item subscriptions in line with adds, removes, replaces and resets; Move needs
        /// none. Items cleared by Reset are not reported, so they detach on their next change.
        /// </summary>
        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // The handler is removed before it is added, so an item that was already
                    // subscribed is not subscribed twice.
                    e.NewItems.Cast<INotifyPropertyChanged>()
                        .ForEach(newItem => { newItem.PropertyChanged -= OnItemPropertyChanged; newItem.PropertyChanged += OnItemPropertyChanged; });
                    break;
                case NotifyCollectionChangedAction.Remove:
                    e.OldItems.Cast<INotifyPropertyChanged>()
                        .ForEach(oldItem => oldItem.PropertyChanged -= OnItemPropertyChanged);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    e.OldItems.Cast<INotifyPropertyChanged>()
                        .ForEach(oldItem => oldItem.PropertyChanged -= OnItemPropertyChanged);
                    e.NewItems.Cast<INotifyPropertyChanged>()
                        .ForEach(newItem => { newItem.PropertyChanged -= OnItemPropertyChanged; newItem.PropertyChanged += OnItemPropertyChanged; });
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ((IEnumerable<TListItem>)sender)
                        .ForEach(item => { item.PropertyChanged -= OnItemPropertyChanged; item.PropertyChanged += OnItemPropertyChanged; });
                    break;
            }
        }

        /// <summary>
        /// The new() constraint on TListItem is what allows a plain parameterless construction
        /// here.
        /// </summary>
        protected override TListItem CreateNewItem()
        {
            return new TListItem();
        }

        protected override string GetSettingsName()
        {
            // Uses the settings type's simple name; for a settings class named ScanSettings this
            // returns "ScanSettings".
            return typeof(TSettings).Name;
        }

        #endregion
        
        #region Protected methods

        /// <summary>
        /// The parameter must be an object[] of exactly {item, value}, checked by the guards before
        /// the casts. A wrong element type makes the casts throw.
        /// </summary>
        protected static void GetListItemAndPropertyValue<T>(object parameter, out TListItem listItem, out T propertyValue)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(parameter, nameof(parameter));
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsInstanceOfType<object[]>(parameter, nameof(parameter));
            var parameters = (object[])parameter;
            NorveVia.UI.Framework.Guards.Guard.Assert(parameters.Length == 2,
                "Exactly two arguments are expected", "values.Length == 2");
            listItem = (TListItem)(parameters[0]);
            propertyValue = (T)(parameters[1]);
        }

        /// <summary>
        /// Non-throwing form of GetListItemAndPropertyValue, suited to CanExecute. Any shape or
        /// type mismatch gives false, with the outputs left as null and default(T).
        /// </summary>
        protected static bool TryGetListItemAndPropertyValue<T>(object parameter, out TListItem listItem, out T propertyValue)
        {
            listItem = null;
            propertyValue = default(T);

            if (!(parameter is object[]))
                return false;

            var parameters = (object[])parameter;

            var result = parameters.Length == 2 && parameters[0] is TListItem && parameters[1] is T;
            if (result)
            {
                listItem = (TListItem)(parameters[0]);
                propertyValue = (T)(parameters[1]);
            }

            return result;
        }

        #endregion

        #region Protected virtual methods

        protected virtual void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var changedItem = sender as TListItem;
            // Contains is a linear scan over Items, made on every property change of every
            // subscribed item.
            if (changedItem != null && !Items.Contains(changedItem))
            {
                changedItem.PropertyChanged -= OnItemPropertyChanged;
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(CheckedListItemBase.Enabled):
                    // Changes to any other property name are ignored here.
                    OnEnabledPropertyChanged((TListItem)sender);
                    break;
                case nameof(CheckedListItemBase.IsChecked):
                    RaisePropertyChanged(nameof(AreCheckedAllItems));
                    break;
            }
        }

        #endregion

        #region Private methods

        private void OnEnabledPropertyChanged(TListItem listItem)
        {
            // While a row is being added or edited, or the list is read-only, the change is left
            // on the item and not applied.
            if (IsReadOnly || IsEditMode())
                return;

            var enabled = listItem.Enabled;
            // The lambda writes the field directly, so that write raises no further Enabled
            // notification and cannot re-enter this handler.
            Apply(new[] { listItem }, item => ((CheckedListItemBase)item).SetEnabledWithoutNotification(enabled));
        }

        private void SetEnabled(object parameter)
        {
            // The command parameter is expected to be {item, bool}; for example, {row, false}
            // disables that row.
            GetListItemAndPropertyValue(parameter, out TListItem listItem, out bool enabled);
            // Unlike OnEnabledPropertyChanged, this assigns through the property, so the item
            // raises Enabled as well.
            Apply(new[] { listItem }, item => ((CheckedListItemBase)item).Enabled = enabled);
        }

        private bool IsEditMode()
        {
            return ListEditionState == ListEditionState.Add || ListEditionState == ListEditionState.Edit;
        }

        private bool CanSetEnabled(object parameter)
        {
            if (IsReadOnly)
                return false;

            if (!TryGetListItemAndPropertyValue(parameter, out TListItem listItem, out bool enabled))
                return false;

            // Example: for a row with Enabled true, {row, true} gives false, because there is
            // nothing to change, and {row, false} gives true.
            return listItem.Enabled != enabled;
        }
        #endregion

        #region Private and trivial fields

        private readonly RelayCommand<object> _setEnabledCommand;

        private readonly RelayCommand<IEnumerable> _activateCommand;
        private readonly RelayCommand<IEnumerable> _deactivateCommand;

        #endregion
    }
}
