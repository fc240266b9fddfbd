/*
 * Base for the behaviour-detection list editors, each backed by one configurable
 * behaviour-detection Settings value. The AddItems command switches the list into Edit state and
 * starts an add. While in that state, CreateNewItem produces the multi-entry TItemListViewModel
 * instead of a single item. On commit, BeforeCommit expands that multi-entry item through the
 * subclass's GetAddedItems, appends the entries not already present, and returns the state to None
 * before the base commit runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Validator;
using NorveVia.UI.Framework.Weak;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    /// <summary>
    /// TItemListViewModel derives from TItemViewModel, so a multi-entry editor can stand in as the
    /// item being edited.
    /// </summary>
    public abstract class BehaviourDetectionItemsViewModel<TItemViewModel, TItemListViewModel, TSettingItem> : CheckableItemsListViewModel<TItemViewModel, TSettingItem, Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings>
        where TItemViewModel : SwitchableAndCheckableListItemBase, new()
        where TItemListViewModel : TItemViewModel, new()
    {
        protected abstract IEnumerable<TItemViewModel> GetAddedItems(TItemListViewModel items);

        protected BehaviourDetectionItemsViewModel(IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> settings)
        {
            Settings = Guard.EnsureArgumentIsNotNull(settings);
            SubscribeEvents(Settings);

            // Adding is offered only while the list is editable and nothing is busy.
            AddItems = new DelegateCommand(AddItemsHandler, () => !IsReadOnly && !IsBusy);
            CloseCommand = new DelegateCommand(CloseWindow);
        }

        public ICommand AddItems { get; }
        public ICommand CloseCommand { get; }

        protected IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> Settings { get; }

        protected virtual void CloseWindow()
        {
            CloseFlag = true;
        }

        protected override bool BeforeCommit()
        {
            // Only a multi-entry edit started through AddItems is expanded; any other edit goes
            // straight to the base commit.
            if (EditItem is TItemListViewModel itemList && ListEditionState == ListEditionState.Edit)
            {
                foreach (TItemViewModel settingsItem in GetAddedItems(itemList))
                {
                    // Entries that Contains already finds in Items are skipped, so a repeated
                    // entry is added once.
                    if (!Contains(Items, settingsItem))
                        Items.Add(settingsItem);
                }

                // Reset before the base commit, so a later add that does not go through AddItems
                // creates single items again.
                ListEditionState = ListEditionState.None;
            }

            return base.BeforeCommit();
        }

        protected override TItemViewModel CreateNewItem()
        {
            return ListEditionState is ListEditionState.Edit
                ? new TItemListViewModel()
                : new TItemViewModel();
        }

        protected override string GetSettingsName()
        {
            // nameof yields just "Settings", the last segment of the qualified type name.
            return nameof(Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings);
        }

        private void AddItemsHandler()
        {
            // Set before BeginAdd runs, so any CreateNewItem call during the add sees Edit and
            // builds TItemListViewModel.
            ListEditionState = ListEditionState.Edit;

            BeginAdd.Execute(null);
        }

        private void SubscribeEvents(IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> settings)
        {
            // Subscribes through a weak wrapper; the lambda is what detaches the wrapped handler
            // from ValueChanged.
            settings.ValueChanged +=
                WeakEventHandler.Wrap<Action<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings, Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings>>(
                OnSettingsValueChanged,
                eh => settings.ValueChanged -= eh);
        }
    }
}
