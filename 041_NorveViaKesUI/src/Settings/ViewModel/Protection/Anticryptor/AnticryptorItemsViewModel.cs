/*
 * Provides the shared view model for a checkable settings list whose items can be added either one
 * at a time or in a batch. The AddItems command switches the list into EditingItems mode and
 * starts an add. While in that mode, CreateNewItem produces a batch editor instead of a single
 * item. On commit, BeforeCommit merges the entries that the derived class extracts from the editor
 * into Items, then returns the list to normal mode. Changes to the settings value are routed to
 * OnSettingsValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings;

    public abstract class AnticryptorItemsViewModel<TItemViewModel, TItemListViewModel, TSettingItem> :
        CheckableItemsListViewModel<TItemViewModel, TSettingItem, Settings> where TItemViewModel : SwitchableAndCheckableListItemBase
        where TItemListViewModel : TItemViewModel
    {
        /// <summary>
        /// Produces the batch editor, which CreateNewItem uses only while ListEditionState is
        /// EditingItems.
        /// </summary>
        private readonly Func<TItemListViewModel> _itemListViewModelFactory;

        /// <summary>
        /// Derived classes pull the individual entries out of a filled batch editor, and
        /// BeforeCommit merges them.
        /// </summary>
        protected abstract IEnumerable<TItemViewModel> GetAddedItems(TItemListViewModel items);

        protected AnticryptorItemsViewModel(
            IConfigurableValue<Settings> settings,
            Func<TItemViewModel> itemViewModelFactory,
            Func<TItemListViewModel> itemListViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(itemViewModelFactory, passwordAllowanceChecker)
        {
            Settings = Guard.EnsureArgumentIsNotNull(settings);
            _itemListViewModelFactory = Guard.EnsureArgumentIsNotNull(itemListViewModelFactory);

            SubscribeEvents(settings);

            // Adding is disabled while the list is read-only or busy.
            AddItems = new DelegateCommand(AddItemsHandler, () => !IsReadOnly && !IsBusy);
            CloseCommand = new DelegateCommand(CloseWindow);
        }

        public ICommand AddItems { get; }

        public ICommand CloseCommand { get; }

        protected override bool IsExportProtected => false;

        protected IConfigurableValue<Settings> Settings { get; }

        protected virtual void CloseWindow()
        {
            CloseFlag = true;
        }

        protected override bool BeforeCommit()
        {
            var listEditItem = EditItem as TItemListViewModel;
            // Merging happens only for a batch edit. For example, if the editor yields A and B and
            // Contains finds A already in Items, only B is added.
            if (listEditItem != null && ListEditionState == ListEditionState.EditingItems)
            {
                foreach (var newItem in GetAddedItems(listEditItem))
                {
                    if (!Contains(Items, newItem))
                    {
                        Items.Add(newItem);
                    }
                }

                // Resetting to List means the next add goes back to the single-item factory.
                ListEditionState = ListEditionState.List;
            }

            return base.BeforeCommit();
        }

        protected override TItemViewModel CreateNewItem()
        {
            // The mode is set by AddItemsHandler before BeginAdd runs, so this branch sees it.
            return ListEditionState == ListEditionState.EditingItems ? _itemListViewModelFactory() : ListItemFactory();
        }

        protected override string GetSettingsName()
        {
            return typeof(Settings).Name;
        }

        private void AddItemsHandler()
        {
            // This must precede BeginAdd, because the add path reads the mode when it creates the
            // item.
            ListEditionState = ListEditionState.EditingItems;
            BeginAdd.Execute(null);
        }

        private void SubscribeEvents(IConfigurableValue<Settings> settings)
        {
            // The handler goes through a weak wrapper, which is given the lambda it uses to detach
            // itself.
            settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(OnSettingsValueChanged,
                eh => settings.ValueChanged -= eh);
        }
    }
}
