/*
 * Base view model for a settings list whose rows can be checked for bulk selection and switched on
 * or off. The constructor builds three commands: a per-row set-enabled command that takes a row
 * and a bool, and activate and deactivate commands that act on a selection. OnItemsChanged and
 * OnItemsCollectionChanged keep OnItemPropertyChanged subscribed to the rows of the current Items
 * collection. That handler turns Enabled changes into Apply calls and IsChecked changes into
 * AreCheckedAllItems notifications, while busy and read-only changes re-query the commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel;

public abstract class CheckableItemsListViewModel<TListItem, TSettingsItem, TSettings> : ItemListViewModelBase<TListItem, TSettingsItem>
    where TListItem : SwitchableAndCheckableListItemBase
{
    /// <summary>
    /// Kept as concrete DelegateCommand fields because the public ICommand properties cannot raise
    /// CanExecuteChanged, and the busy and read-only overrides need to.
    /// </summary>
    private readonly DelegateCommand<object> _setEnabledCommand;
    private readonly DelegateCommand<IEnumerable> _activateCommand;
    private readonly DelegateCommand<IEnumerable> _deactivateCommand;

    protected CheckableItemsListViewModel(Func<TListItem> listItemFactory, IPasswordAllowanceChecker passwordAllowanceChecker)
        : base(passwordAllowanceChecker)
    {
        ListItemFactory = listItemFactory.EnsureArgumentIsNotNull();
        SetEnabledCommand = _setEnabledCommand = new DelegateCommand<object>(SetEnabled, CanSetEnabled);
        // Activate can run only when the list is not read-only, not busy, and the selection holds
        // at least one disabled row. It then sets Enabled to true on every selected row.
        ActivateCommand = _activateCommand = new DelegateCommand<IEnumerable>(items => items.Cast<SwitchableAndCheckableListItemBase>().ForEach(item => item.Enabled = true), items => !IsReadOnly && CommandBuilder.CheckAnythingSelected<TListItem>(items, item => !item.Enabled) && !IsBusy);
        // Mirror of ActivateCommand: it needs at least one enabled row in the selection and sets
        // Enabled to false.
        DeactivateCommand = _deactivateCommand = new DelegateCommand<IEnumerable>(items => items.Cast<SwitchableAndCheckableListItemBase>().ForEach(item => item.Enabled = false), items => !IsReadOnly && CommandBuilder.CheckAnythingSelected<TListItem>(items, item => item.Enabled) && !IsBusy);
    }

    public ICommand SetEnabledCommand { get; }
    public ICommand ActivateCommand { get; }
    public ICommand DeactivateCommand { get; }

    /// <summary>
    /// Deferred query, so each enumeration re-reads Items and its current check state.
    /// </summary>
    public IEnumerable<TListItem> CheckedItems
    {
        get { return Items.Where(item => item.IsChecked); }
    }

    /// <summary>
    /// Tri-state value for a header checkbox: true when the list is non-empty and every row is
    /// checked, null when checked and unchecked rows are mixed, and false otherwise, including for
    /// an empty list. Example: 3 rows with 1 checked gives null.
    /// </summary>
    public bool? AreCheckedAllItems
    {
        get
        {
            if (Items.Count > 0)
            {
                if (Items.All(i => i.IsChecked)) return true;
                if (Items.Any(i => i.IsChecked) && Items.Any(i => !i.IsChecked)) return null;
            }
            return false;
        }
        set
        {
            // Null is treated as false, so setting an indeterminate header unchecks every row. The
            // explicit raise still fires when no row changed, for example on an empty list.
            var boolValue = value.GetValueOrDefault();
            Items.ForEach(item => item.IsChecked = boolValue);
            RaisePropertyChanged(nameof(AreCheckedAllItems));
        }
    }

    protected override void OnIsBusyChanged(bool oldValue, bool newValue)
    {
        // Only the selection commands read IsBusy; CanSetEnabled does not, so _setEnabledCommand
        // is not re-queried here.
        base.OnIsBusyChanged(oldValue, newValue);
        _activateCommand.RaiseCanExecuteChanged();
        _deactivateCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// All three commands test IsReadOnly in CanExecute, so each is re-queried before the base
    /// handling runs.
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
        // Detaching from the old collection first keeps a replaced collection and its rows from
        // still driving this view model.
        oldItems.As<ObservableCollection<TListItem>>().Do(oldCollection =>
        {
            oldCollection.CollectionChanged -= OnItemsCollectionChanged;
            oldCollection.ForEach(item => item.PropertyChanged -= OnItemPropertyChanged);
        });

        newItems.As<ObservableCollection<TListItem>>().Do(newCollection =>
        {
            newCollection.CollectionChanged += OnItemsCollectionChanged;
            newCollection.ForEach(item => item.PropertyChanged += OnItemPropertyChanged);
        });

        RaisePropertyChanged(nameof(CheckedItems));

        base.OnItemsChanged(oldItems, newItems);
    }

    private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                // Unsubscribing before subscribing stops a row that is added again from being
                // hooked twice, which would double its Apply calls.
                e.NewItems.Cast<TListItem>().ForEach(item => { item.PropertyChanged -= OnItemPropertyChanged; item.PropertyChanged += OnItemPropertyChanged; });
                break;
            case NotifyCollectionChangedAction.Remove:
                e.OldItems.Cast<TListItem>().ForEach(item => item.PropertyChanged -= OnItemPropertyChanged);
                break;
            case NotifyCollectionChangedAction.Replace:
                e.OldItems.Cast<TListItem>().ForEach(item => item.PropertyChanged -= OnItemPropertyChanged);
                e.NewItems.Cast<TListItem>().ForEach(item => { item.PropertyChanged -= OnItemPropertyChanged; item.PropertyChanged += OnItemPropertyChanged; });
                break;
            case NotifyCollectionChangedAction.Reset:
                // Removed items are not reported on reset; they detach on their next change.
                ((IEnumerable<TListItem>)sender).ForEach(item => { item.PropertyChanged -= OnItemPropertyChanged; item.PropertyChanged += OnItemPropertyChanged; });
                break;
        }
    }

    protected override TListItem CreateNewItem()
    {
        return ListItemFactory();
    }

    protected override string GetSettingsName()
    {
        return typeof(TSettings).Name;
    }

    /// <summary>
    /// Expects an object array of exactly two values, the row first and the property value second.
    /// A wrong shape fails the guards, and a wrong element type throws on the cast.
    /// </summary>
    protected static void GetListItemAndPropertyValue<T>(object parameter, out TListItem listItem, out T propertyValue)
    {
        parameter.ArgumentIsNotNull();
        parameter.ArgumentIsInstanceOfType<object[]>();
        var values = (object[])parameter;

        Guard.Assert(values.Length == 2, "Exactly two arguments are expected");

        listItem = (TListItem)values[0];
        propertyValue = (T)values[1];
    }

    /// <summary>
    /// Non-throwing variant for CanExecute: it returns false with default outputs unless both
    /// elements have the expected types. A null element fails the is check, so new object[] { row,
    /// null } gives false.
    /// </summary>
    protected static bool TryGetListItemAndPropertyValue<T>(object parameter, out TListItem listItem, out T propertyValue)
    {
        listItem = default(TListItem);
        propertyValue = default(T);

        if (!(parameter is object[]))
        {
            return false;
        }

        var values = (object[])parameter;
        var result = (values.Length == 2 && values[0] is TListItem && values[1] is T);

        if (result)
        {
            listItem = (TListItem)values[0];
            propertyValue = (T)values[1];
        }

        return result;
    }

    /// <summary>
    /// Rows that have left Items but are still subscribed unhook themselves here on their first
    /// change and are otherwise ignored.
    /// </summary>
    protected virtual void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        var changedItem = sender as TListItem;
        if (changedItem != null && !Items.Contains(changedItem))
        {
            changedItem.PropertyChanged -= OnItemPropertyChanged;
            return;
        }

        if (e.PropertyName == nameof(SwitchableAndCheckableListItemBase.Enabled))
        {
            OnEnabledPropertyChanged((TListItem)sender);
        }
        else if (e.PropertyName == nameof(CheckableListItemBase.IsChecked))
        {
            RaisePropertyChanged(nameof(AreCheckedAllItems));
        }
    }

    protected Func<TListItem> ListItemFactory { get; }

    /// <summary>
    /// The list is read again on any change of the settings value.
    /// </summary>
    protected void OnSettingsValueChanged(TSettings oldSettings, TSettings newSettings) => OnSettingsChanged();

    /// <summary>
    /// Forwards a toggle made on a row to Apply, unless the list is read-only or a row is being
    /// added or edited. The setter passed to Apply writes the field without notification, so it
    /// raises no PropertyChanged back into this handler.
    /// </summary>
    private void OnEnabledPropertyChanged(TListItem listItem)
    {
        if (IsReadOnly || IsEditMode()) return;

        var enabled = listItem.Enabled;
        Apply(new[] { listItem }, item => item.SetEnabledWithoutNotification(enabled));
    }

    private void SetEnabled(object parameter)
    {
        bool enabled;
        TListItem listItem;
        GetListItemAndPropertyValue(parameter, out listItem, out enabled);
        Apply(new[] { listItem }, item => item.Enabled = enabled);
    }

    private bool IsEditMode() => this.ListEditionState == ListEditionState.Add || this.ListEditionState == ListEditionState.Edit;

    /// <summary>
    /// Returns false for read-only lists, for malformed parameters, and when the row already has
    /// the requested state, such as Enabled true with a parameter of true.
    /// </summary>
    private bool CanSetEnabled(object parameter)
    {
        if (IsReadOnly) return false;

        TListItem listItem;
        bool enabled;
        if (!TryGetListItemAndPropertyValue(parameter, out listItem, out enabled))
        {
            return false;
        }

        return listItem.Enabled != enabled;
    }
}
