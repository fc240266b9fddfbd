/*
 * Backs an editable list of per-site VPN settings, mirroring the site settings held by the
 * adaptive settings manager and writing each change back through it. Activate subscribes to the
 * manager's Changed event and reloads; Deactivate unsubscribes. Editing follows ListEditionState:
 * Add or Edit creates EditItem (a new factory item or a clone of the selection), whose URL is
 * revalidated on every change. CommitEditItem then inserts or replaces it, saves and returns to
 * None. Saving reuses the settings object cached by ReloadSettings, so Activate must have run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Vpn.AdvancedSettings.Enum;
using NorveVia.Kis.UI.Vpn.Factory;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class SiteSettingsListViewModel : BaseViewModel, IActivationAware
    {
        private readonly ObservableCollection<SiteSettingsViewModel> _items = new ObservableCollection<SiteSettingsViewModel>();
        private readonly VpnClientAdaptiveSettingsManager _vpnClientAdaptiveSettingsManager;
        private readonly SiteSettingsViewModelFactory _siteSettingsViewModelFactory;
        private readonly SiteSettingsViewModelEqualityComparer _equalityComparer;
        /// <summary>
        /// Cached by ReloadSettings and reused by SaveSettings, which overwrites its site list; it
        /// stays null until Activate has run.
        /// </summary>
        private VpnClientAdaptiveSettings _vpnClientAdaptiveSettings;
        private ListEditionState _listEditionState;
        private SiteSettingsViewModel _selectedItem;
        private SiteSettingsViewModel _editItem;
        private UrlValidationError _editItemUrlValidationError;
        private DelegateCommand _editCommand;
        private DelegateCommand _removeCommand;
        private DelegateCommand _commitEditCommand;

        /// <summary>
        /// Starts with an empty handler so NavigateBackCommand can invoke it without a null check
        /// when nobody has subscribed.
        /// </summary>
        public EventHandler NavigateBackRequestedEvent = (a, b) => { };

        public SiteSettingsListViewModel(
            ISettingsManager settingsManager,
            SiteSettingsViewModelFactory siteSettingsViewModelFactory,
            SiteSettingsViewModelEqualityComparer equalityComparer)
        {
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(siteSettingsViewModelFactory);
            Guard.ArgumentIsNotNull(equalityComparer);

            _vpnClientAdaptiveSettingsManager = settingsManager.VpnClientAdaptiveSettings;
            _siteSettingsViewModelFactory = siteSettingsViewModelFactory;
            _equalityComparer = equalityComparer;

            Items = new ReadOnlyObservableCollection<SiteSettingsViewModel>(_items);

            InitializeCommands();
        }

        public ReadOnlyObservableCollection<SiteSettingsViewModel> Items { get; private set; }

        public bool ItemsIsEmpty => Items.Count == 0;

        /// <summary>
        /// The field is assigned before OnListEditionStateChanged runs, so the URL validation
        /// triggered by setting EditItem already sees the new state.
        /// </summary>
        public ListEditionState ListEditionState
        {
            get => _listEditionState;
            set
            {
                _listEditionState = value;
                OnListEditionStateChanged();
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Besides the selection, this refreshes ItemsIsEmpty and re-evaluates Edit and Remove,
        /// which both need a selection.
        /// </summary>
        public SiteSettingsViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(ItemsIsEmpty));
                _editCommand.RaiseCanExecuteChanged();
                _removeCommand.RaiseCanExecuteChanged();
            }
        }

        public SiteSettingsViewModel EditItem
        {
            get => _editItem;
            // Moves the SettingsChanged subscription from the old item to the new one so only the
            // current edit item triggers revalidation; the value must not be null, because
            // validation and subscription dereference it.
            private set
            {
                if (_editItem != null)
                {
                    _editItem.SettingsChanged -= OnEditItemPropertyChanged;
                }

                _editItem = value;
                ValidateEditItemUrl();
                _editItem.SettingsChanged += OnEditItemPropertyChanged;
                RaisePropertyChanged();
            }
        }

        public UrlValidationError EditItemUrlValidationError
        {
            get => _editItemUrlValidationError;
            private set
            {
                _editItemUrlValidationError = value;
                RaisePropertyChanged();
            }
        }

        public ICommand EditCommand => _editCommand;

        public ICommand AddCommand { get; private set; }

        public ICommand RemoveCommand => _removeCommand;

        public ICommand CommitEditCommand => _commitEditCommand;

        public ICommand DiscardEditCommand { get; private set; }

        public ICommand NavigateBackCommand { get; private set; }

        public void Activate()
        {
            _vpnClientAdaptiveSettingsManager.Changed += OnVpnClientAdaptiveSettingsChanged;
            ReloadSettings();
        }

        public void Deactivate()
        {
            _vpnClientAdaptiveSettingsManager.Changed -= OnVpnClientAdaptiveSettingsChanged;
        }

        private void InitializeCommands()
        {
            // Edit is enabled only with a selection, because entering Edit clones SelectedItem.
            _editCommand = new DelegateCommand(
                () => ListEditionState = ListEditionState.Edit,
                () => SelectedItem != null);
            _removeCommand = new DelegateCommand(RemoveSelectedItem, () => SelectedItem != null);
            AddCommand = new DelegateCommand(() => ListEditionState = ListEditionState.Add);
            // An empty URL is reported as Ok by validation but fails IsUrlValid, so a blank item
            // still cannot be committed.
            _commitEditCommand = new DelegateCommand(
                CommitEditItem,
                () => EditItem != null && EditItem.IsUrlValid && EditItemUrlValidationError == UrlValidationError.Ok);
            DiscardEditCommand = new DelegateCommand(() => ListEditionState = ListEditionState.None);
            NavigateBackCommand = new DelegateCommand(() => NavigateBackRequestedEvent(this, EventArgs.Empty));
        }

        private void OnVpnClientAdaptiveSettingsChanged(object sender, EventArgs eventArgs)
        {
            ReloadSettings();
        }

        private void OnListEditionStateChanged()
        {
            switch (ListEditionState)
            {
                // None leaves EditItem as it is; it is replaced only when the next Add or Edit
                // begins.
                case ListEditionState.None:
                    break;
                case ListEditionState.Add:
                    EditItem = _siteSettingsViewModelFactory.CreateSiteSettingsViewModel();
                    break;
                case ListEditionState.Edit:
                    // Edit works on a clone, so changes reach the list only when CommitEditItem
                    // puts the clone in place of the selection.
                    EditItem = SelectedItem.Clone();
                    break;
                default:
                    throw new UnexpectedValueException(ListEditionState);
            }
        }

        private void OnEditItemPropertyChanged(object sender, EventArgs eventArgs)
        {
            // Earlier edit items are unsubscribed in the EditItem setter, so the sender is
            // expected to be the current one.
            Guard.Argument(ReferenceEquals(sender, EditItem));
            ValidateEditItemUrl();
            _commitEditCommand.RaiseCanExecuteChanged();
        }

        private void ValidateEditItemUrl()
        {
            if (EditItem.IsUrlValid)
            {
                var ensuredDomainEditItem = EditItem.Clone();
                ensuredDomainEditItem.EnsureUrlContainsOnlyPrimaryDomain();

                // In Add mode a normalized copy is compared, leaving EditItem untouched until
                // commit, with ordinal case-insensitive matching, so "Example.com" and
                // "example.com" collide. In Edit mode each entry is compared with the injected
                // equality comparer against EditItem as typed.
                EditItemUrlValidationError = Items.Any(item => ListEditionState == ListEditionState.Edit && _equalityComparer.Equals(item, EditItem) ||
                                                               ListEditionState == ListEditionState.Add && StringComparer.OrdinalIgnoreCase.Compare(item.Url, ensuredDomainEditItem.Url) == 0)
                    ? UrlValidationError.Duplicate
                    : UrlValidationError.Ok;
            }
            else
            {
                // An invalid but empty URL counts as Ok, so a freshly added, still blank item
                // shows no error.
                EditItemUrlValidationError = EditItem.IsUrlValidOrEmpty
                    ? UrlValidationError.Ok
                    : UrlValidationError.InvalidFormat;
            }
        }

        private void ReloadSettings()
        {
            _vpnClientAdaptiveSettings = _vpnClientAdaptiveSettingsManager.GetSettings();

            // Builds one view model per stored site setting and hands them to UnorderedSyncWith
            // together with a new SiteSettingsViewModelEqualityComparer, which decides which
            // existing entries match stored ones.
            _items.UnorderedSyncWith(_vpnClientAdaptiveSettings.SiteSettings
                .Select(_siteSettingsViewModelFactory.CreateSiteSettingsViewModel).ToArray(),
                new SiteSettingsViewModelEqualityComparer());
        }

        private void RemoveSelectedItem()
        {
            _items.Remove(SelectedItem);
            SaveSettings();
        }

        private void CommitEditItem()
        {
            // The URL is normalized first, so the saved value uses the primary domain.
            EditItem.EnsureUrlContainsOnlyPrimaryDomain();

            // IndexOf gives -1 when the selected entry is no longer in _items, which the branch
            // below treats like Add.
            var existingItemIndex = ListEditionState == ListEditionState.Edit
                ? _items.IndexOf(SelectedItem)
                : -1;

            // Add always appends. Edit replaces the selected entry, or appends when it is no
            // longer listed.
            if (ListEditionState == ListEditionState.Add || existingItemIndex < 0)
            {
                _items.Add(EditItem);
            }
            else
            {
                _items[existingItemIndex] = EditItem;
            }

            SaveSettings();
            // Returning to None happens after the save; EditItem keeps referring to the committed
            // item.
            ListEditionState = ListEditionState.None;
        }

        private void SaveSettings()
        {
            // The stored site list is rebuilt wholesale from Items, so the list's current order
            // and removals become the saved state.
            _vpnClientAdaptiveSettings.SiteSettings.Clear();
            _vpnClientAdaptiveSettings.SiteSettings.AddRange(Items.Select(item => item.ToSiteSettings()));
            _vpnClientAdaptiveSettingsManager.Apply(_vpnClientAdaptiveSettings);
            RaisePropertyChanged(nameof(ItemsIsEmpty));
        }
    }
}
