/*
 * A generic view model for editing a list of settings entries. It reads entries from a
 * subclass-supplied source, converts them to list items shown in Items, and writes every change
 * back through ApplySettingsItemList. BeginEdit, Duplicate and BeginAdd work on a copy held in
 * EditItem and set ListEditionState; Commit then calls ApplyChanges, which switches on that state
 * to update Items and the settings list together, matching entries by reference or by key fields.
 * Import and export run in tasks guarded by IsBusy, and their results are posted back through
 * InUiAsync before Items is replaced and IsBusy cleared. Subclasses supply conversion, key
 * equality, serialization and optional hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.Kis.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    // Option<T> stands in NorveVia.UI.Core too; the one meant here is the eka one.
    using NorveVia.UI.Framework.Eka.Optional;

    /// <summary>
    /// TListItem must derive from ListItemBase; the commands call Clone, IsValid and IsReadOnly on
    /// list items.
    /// </summary>
    public abstract class ItemListViewModelBase<TListItem, TSettingsItem> : BaseViewModel
        where TListItem : ListItemBase
    {
        /// <summary>
        /// Used only by DoActionIfRequestAllowance, which gates protected actions such as export
        /// behind an allowance check.
        /// </summary>
        private readonly IPasswordAllowanceChecker _passwordAllowanceChecker;

        /// <summary>
        /// Stays null until the first read of Items, which fills it through ReloadSettings.
        /// </summary>
        private ObservableCollection<TListItem> _items;
        /// <summary>
        /// The original entry in Items whose clone sits in EditItem. It is null while adding or
        /// duplicating, so the uniqueness check and ApplyChanges skip no entry. It is reset after
        /// every commit and cancel.
        /// </summary>
        private TListItem _itemSelectedForEditing;
        private TListItem _selectedItem;
        private ListEditionState _listEditionState;
        private bool _closeFlag;
        /// <summary>
        /// True while an import or export task is running; every command's CanExecute checks it.
        /// </summary>
        private bool _isBusy;
        private bool _isReadOnly;

        private readonly RelayCommand<IEnumerable> _beginEdit;
        private readonly RelayCommand<IEnumerable> _duplicate;
        private readonly DelegateCommand<IEnumerable> _deleteSelected;
        private readonly DelegateCommand<IEnumerable> _export;
        private readonly DelegateCommand _beginAdd;
        private readonly RelayCommand _commit;
        private readonly RelayCommand _cancel;
        private readonly DelegateCommand _importAndAppend;
        private readonly DelegateCommand _importAndReplace;

        /// <summary>
        /// SerializeBool writes these as "1" and "0", and DeserializeBoolValue accepts only these
        /// two numbers.
        /// </summary>
        private const uint TrueNumericValue = 1;
        private const uint FalseNumericValue = 0;

        public InteractionRequest ImportFailedRequest { get; } = new InteractionRequest();

        public InteractionRequest ExportFailedRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Raised when an import returns E_SETTINGS_BAD_VALUE; confirming saves the merged items,
        /// declining only clears IsBusy.
        /// </summary>
        public ConfirmationRequest ContinueOnImportErrorsRequest { get; } = new ConfirmationRequest();

        public BrowseFileOrFolderRequest OpenFileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        public BrowseFileOrFolderRequest SaveFileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        /// <summary>
        /// Raised when Export runs with a non-empty selection; the first callback exports the
        /// selection, the second exports the whole list.
        /// </summary>
        public ConfirmationRequest ExportItemsConfirmationRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// Read by ReloadSettings to rebuild Items.
        /// </summary>
        protected abstract IList<TSettingsItem> GetSettingsItemList();

        /// <summary>
        /// Receives a delegate that mutates the settings list in place; every write in this class
        /// goes through it.
        /// </summary>
        protected abstract void ApplySettingsItemList(Action<IList<TSettingsItem>> change);

        /*
         * Compares two items by their key fields only. Unlike the IEquatable interface, which returns "true"
         * only if the objects are fully equal, this method is used in the collections to ensure the uniqueness of objects.
         */

        protected abstract bool IsEqualByKeyFields(TListItem item1, TListItem item2);

        protected abstract TSettingsItem ConvertListItemToSettingsItem(TListItem listItem);

        protected abstract TListItem ConvertSettingsItemToListItem(TSettingsItem settingsItem);

        /*
         * I used term ListItemToString for methods that convert ListItem  to string description for Log and debug
         */
        protected abstract string ListItemToString(TListItem listItem);

        /// <summary>
        /// Used only in trace messages.
        /// </summary>
        protected abstract string GetSettingsName();

        /// <summary>
        /// Create new ListItem and initial fields
        /// </summary>
        protected abstract TListItem CreateNewItem();

        protected static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");

        /// <summary>
        /// Builds every command. Each CanExecute predicate combines IsReadOnly, IsBusy and
        /// command-specific checks; IsBusy and IsReadOnly refresh them when they change.
        /// </summary>
        protected ItemListViewModelBase(IPasswordAllowanceChecker passwordAllowanceChecker)
        {
            _passwordAllowanceChecker = Guard.EnsureArgumentIsNotNull(passwordAllowanceChecker);

            // Enabled only for exactly one selected entry that is not read-only. Edits go to a
            // clone, so Cancel leaves the original untouched.
            _beginEdit = new RelayCommand<IEnumerable>(selectedItems =>
            {
                Guard.ArgumentIsNotNull(selectedItems);

                Trace.TraceInformation($"Editing item in {GetSettingsName()}");

                var selectedItem = selectedItems.Cast<TListItem>().FirstOrDefault();           
                Guard.IsNotNull(selectedItem, "selectedItem is empty");

                // The original is kept so ApplyChanges can find its position when the clone is
                // committed.
                _itemSelectedForEditing = selectedItem;         
                EditItem = (TListItem)selectedItem.Clone();

                // Runs after EditItem is set, so overrides can read it, and before the state
                // switch is announced.
                BeforeEdit();

                ListEditionState = ListEditionState.Edit;
            }, selectedItems => !IsReadOnly && !IsBusy && selectedItems != null && selectedItems.Cast<TListItem>().Count() == 1 &&
                                !selectedItems.Cast<TListItem>().GuardedSingle().IsReadOnly());

            // Clones the selection into EditItem and enters Add, so Commit appends rather than
            // replaces. If the clone still matches its source by key fields, Commit stays disabled
            // until they differ.
            _duplicate = new RelayCommand<IEnumerable>(selectedItems =>
            {
                Guard.ArgumentIsNotNull(selectedItems);

                Trace.TraceInformation($"Duplicate item in {GetSettingsName()}");

                var selectedItem = selectedItems.Cast<TListItem>().FirstOrDefault();
                Guard.IsNotNull(selectedItem, "SelectedItems are empty");

                _itemSelectedForEditing = null;
                EditItem = DuplicateListItem(selectedItem);

                ListEditionState = ListEditionState.Add;
            }, selectedItems => !IsReadOnly && !IsBusy && selectedItems != null && selectedItems.Cast<TListItem>().Count() == 1);

            // The fresh item comes from CreateNewItem; AddItemBlocked lets a subclass disable
            // adding, and both import commands check it as well.
            _beginAdd = new DelegateCommand(() =>
            {
                Trace.TraceInformation($"Adding item in {GetSettingsName()}");

                EditItem = CreateNewItem();
                ListEditionState = ListEditionState.Add;
            }, () => !IsReadOnly && !IsBusy && !AddItemBlocked());

            // A false BeforeCommit aborts with state and EditItem unchanged. CanExecute passes
            // when EditItem is null, because IsEditItemValidAndUnique returns true in that case.
            _commit = new RelayCommand(() =>
            {
                Trace.TraceInformation($"Commiting changes in {GetSettingsName()}");

                if (!BeforeCommit())
                {
                    return;
                }

                ApplyChanges();

                _itemSelectedForEditing = null;

                // List state means the whole list was edited in place, not a single copy; only
                // then do the hook and the optional close run.
                if (_listEditionState == ListEditionState.List)
                {
                    AfterCommitInListState();

                    if (CloseOnCancelOrCommitList)
                    {
                        CloseFlag = true;
                    }
                }

                // Every completed commit returns to List.
                ListEditionState = ListEditionState.List;
            }, () => !IsReadOnly && IsEditItemValidAndUnique() && !IsBusy);

            // Enabled even when read-only. Leaving the state is enough to discard edits, because
            // they were made on a clone.
            _cancel = new RelayCommand(() =>
            {
                Trace.TraceInformation($"Canceling changes in {GetSettingsName()}");

                _itemSelectedForEditing = null;

                if (ListEditionState == ListEditionState.List)
                {
                    AfterCancelInListState();

                    if (CloseOnCancelOrCommitList)
                    {
                        CloseFlag = true;
                    }
                }

                ListEditionState = ListEditionState.List;
            }, () => !IsBusy);

            // Enabled only when the selection is non-empty and no selected entry is read-only.
            _deleteSelected = new DelegateCommand<IEnumerable>(selectedItems =>
            {
                Guard.ArgumentIsNotNull(selectedItems);

                Trace.TraceInformation($"Deleting items from {GetSettingsName()}");

                DeleteSelectedItems(selectedItems.Cast<TListItem>().ToList());
                ListEditionState = ListEditionState.List;
            }, selectedItems => !IsReadOnly && !IsBusy && selectedItems != null && selectedItems.AnyNonGeneric() && 
                                selectedItems.Cast<TListItem>().All(item => !item.IsReadOnly()));

            // Enabled only when the list has entries; the command parameter, the current
            // selection, goes to ExportSettings.
            _export = new DelegateCommand<IEnumerable>(ExportSettings, a => Items.Any() && !IsReadOnly && !IsBusy);
            // Opens the file dialog, and the chosen path goes to ImportSettings with the strategy
            // that MergeCollections applies to current and loaded items.
            _importAndAppend = new DelegateCommand(() => OpenFileRequestInteraction.Raise(resultPath => 
                ImportSettings(resultPath, CollectionImportStrategy.MergeWithSkip)), () => !IsReadOnly && !IsBusy && !AddItemBlocked());
            _importAndReplace = new DelegateCommand(() => OpenFileRequestInteraction.Raise(resultPath => 
                ImportSettings(resultPath, CollectionImportStrategy.Replace)), () => !IsReadOnly && !IsBusy && !AddItemBlocked());
        }
        
        /// <summary>
        /// The first read loads the list lazily. Inside the setter, Items already returns the newly
        /// assigned collection.
        /// </summary>
        public ObservableCollection<TListItem> Items
        {
            get
            {
                if (_items == null)
                {
                    ReloadSettings();
                }

                return _items;
            }
            // Keeps the selection across replacement by finding the old selected entry in the new
            // collection, first by reference and then by key fields. After a reload, for example,
            // every instance is new, so the key match re-selects the same row. If there is no
            // match, the selection becomes default.
            private set
            {
                // Save previously selected ListItem
                var oldSelectedItem = SelectedItem;
                var oldValue = _items;
                _items = value;
                OnItemsChanged(oldValue, _items);
                var newSelectedPosition = GetItemPosition(Items, oldSelectedItem);
                SelectedItem = newSelectedPosition >= 0 ? Items[newSelectedPosition] : default;
            }
        }

        /// <summary>
        /// Raises the notification on every set, even when the value is unchanged.
        /// </summary>
        public TListItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Every command sets this before ListEditionState, so the copy is in place when the state
        /// change is announced.
        /// </summary>
        public TListItem EditItem { get; private set; }

        /// <summary>
        /// Set by Commit and Cancel in List state when CloseOnCancelOrCommitList is true.
        /// </summary>
        public bool CloseFlag
        {
            get => _closeFlag;
            set
            {
                _closeFlag = value;
                RaisePropertyChanged(nameof(CloseFlag));
            }
        }

        /// <summary>
        /// The state ApplyChanges switches on: List, Edit, Add or Choose.
        /// </summary>
        public ListEditionState ListEditionState
        {
            get => _listEditionState;
            set
            {
                _listEditionState = value;               
                RaisePropertyChanged(nameof(ListEditionState));               
            }
        }

        /// <summary>
        /// The field is set at once, but the notification and the CanExecute refresh are posted
        /// through InUiAsync. The early return keeps a repeated value from posting twice, and it
        /// also makes oldValue: !value correct.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;

                InUiAsync(() =>
                {
                    // Overrides that skip the base call lose the IsBusy notification.
                    OnIsBusyChanged(oldValue: !value, newValue: value);

                    _beginEdit.RaiseCanExecuteChanged();
                    _beginAdd.RaiseCanExecuteChanged();
                    RaiseCanExecuteChanged_Commit();
                    _cancel.RaiseCanExecuteChanged();
                    _importAndAppend.RaiseCanExecuteChanged();
                    _importAndReplace.RaiseCanExecuteChanged();
                    _export.RaiseCanExecuteChanged();
                    _deleteSelected.RaiseCanExecuteChanged();
                });
            }
        }

        /// <summary>
        /// Unlike IsBusy, the notification and the command refresh run synchronously on the
        /// caller's thread.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                if (_isReadOnly==value)
                {
                    return;
                }

                _isReadOnly = value;
                OnIsReadonlyChanged(oldValue:!value, newValue: value);
            }
        }

        public ICommand BeginEdit => _beginEdit;

        public ICommand Duplicate => _duplicate;

        public ICommand BeginAdd => _beginAdd;

        public ICommand Commit => _commit;

        public ICommand Cancel => _cancel;

        public ICommand DeleteSelected => _deleteSelected;

        public ICommand ImportAndAppend => _importAndAppend;

        public ICommand ImportAndReplace => _importAndReplace;

        public ICommand Export => _export;

        public virtual bool IsImportExportVisible => true;

        /// <summary>
        /// Determines if export is product-protected.
        /// </summary>
        protected virtual bool IsExportProtected => true;

        /// <summary>
        /// A getter-only property with no initializer, so it is false unless overridden.
        /// </summary>
        protected virtual bool CloseOnCancelOrCommitList { get; }

        /// <summary>
        /// Determines whether adding an item to the collection is blocked.
        /// </summary>
        /// <returns>True if adding is blocked, otherwise false.</returns>
        protected virtual bool AddItemBlocked() => false;

        /// <summary>
        /// The base raises the IsBusy notification; IsBusy's setter calls this through InUiAsync.
        /// </summary>
        protected virtual void OnIsBusyChanged(bool oldValue, bool newValue)
        {
            RaisePropertyChanged(nameof(IsBusy));
        }

        protected virtual void OnItemsChanged(ObservableCollection<TListItem> oldItems, ObservableCollection<TListItem> newItems)
        {
            RaisePropertyChanged(nameof(Items));
        }

        /// <summary>
        /// Besides the notification, this refreshes the CanExecute state of the commands that check
        /// IsReadOnly.
        /// </summary>
        protected virtual void OnIsReadonlyChanged(bool oldValue, bool newValue)
        {
            RaisePropertyChanged(nameof(IsReadOnly));
            _beginEdit.RaiseCanExecuteChanged();
            _beginAdd.RaiseCanExecuteChanged();
            _commit.RaiseCanExecuteChanged();
            _cancel.RaiseCanExecuteChanged();
            _importAndAppend.RaiseCanExecuteChanged();
            _importAndReplace.RaiseCanExecuteChanged();
            _deleteSelected.RaiseCanExecuteChanged();
        }

        protected virtual void AfterCommitInListState()
        {
        }

        protected virtual void AfterCancelInListState()
        {
        }

        /// <summary>
        /// Method for validation checking in overloaded classes, before save values EditItem are permitted to save 
        /// </summary>
        /// <returns>true if the EditItem is valid, otherwise false</returns>
        protected virtual bool BeforeCommit()
        {
            return true;
        }

        /// <summary>
        /// Virtual method to execute specific code after entering in Edit-message and executing _beginEdit-command. 
        /// </summary>
        protected virtual void BeforeEdit() {}

        /// <summary>
        /// Method for cloning of SelectedItem into EditItem during the execution of _duplicate-command
        /// </summary>
        /// <param name="selectedItem">Selected ListItem for clone </param>
        protected TListItem DuplicateListItem(TListItem selectedItem) => (TListItem)selectedItem.Clone();

        /// <summary>
        /// Export all or selected exclusions.
        /// </summary>
        /// <param name="filePath">File name to export.</param>
        /// <param name="items">Items that should be exported</param>
        protected virtual void ExportLogic(string filePath, IList<TListItem> items)
        {
            Trace.TraceInformation($"Exporting {GetSettingsName()} to file {filePath}. IsBusy = {IsBusy}");
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            // SerializeListItem is handed to the exporter as the per-item serializer.
            var resultTask = Task.Factory.StartNew(() => SettingsExporter.ExportCollectionToFile(filePath, items, SerializeListItem));
            resultTask.ContinueWith(
                a => InUiAsync(() =>
                {
                    IsBusy = false;
                    ExportFailedRequest.Raise(new ExportExclusionRequest(ResultCode.E_SETTINGS_EKLIB_BADFILE));
                }), 
                TaskContinuationOptions.OnlyOnFaulted);

            resultTask.ContinueWith(a => InUiAsync(() => IsBusy = false), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        /// <summary>
        /// Serluolize one ListItem to list od strings
        /// Method serialize ListItem to string list, for serializing it to export file
        /// </summary>
        /// <param name="listItem">The object for serialization </param>
        /// <returns>List of strings each of one parameter of ListItem</returns>
        protected virtual IList<string> SerializeListItem(TListItem listItem)
        {
            throw new NotImplementedException("Serialization not implemented.");
        }

        /// <summary>
        /// Returns the exporter's result code; loaded items come back through the out parameter
        /// even when the code is not sOk.
        /// </summary>
        protected virtual ResultCode ImportLogic(string filePath, out List<TListItem> importedItems) =>
            SettingsExporter.ImportCollectionFromFile(filePath, DeserializeListItem, out importedItems);

        /// <summary>
        /// Method convert strings stringList to ListItem 
        /// </summary>
        /// <param name="stringList">List of strings of each values </param>
        /// <param name="processError">Delegate to report deserialization errors</param>
        /// <returns>TListItem</returns>
        protected virtual Option<TListItem> DeserializeListItem(IList<string> stringList, SettingsExporter.ProcessError processError)
        {
            throw new NotImplementedException("Deserialization not implemented.");
        }

        /// <summary>
        /// Rebuilds Items from the settings source first, then raises a change notification for
        /// every property.
        /// </summary>
        protected virtual void OnSettingsChanged()
        {
            OnSettingsChangedCore();
            RaiseAllPropertiesChanged();
        }

        protected virtual void OnSettingsChangedCore()
        {
            ReloadSettings();
        }

        /// <summary>
        /// Adds only when no existing settings entry matches by key fields; Contains converts each
        /// settings entry to a list item to compare.
        /// </summary>
        protected virtual void ChangeSettingsItemList(IList<TSettingsItem> settingsList, TListItem listItemViewModel)
        {
            if (!Contains(settingsList, listItemViewModel))
            {
                settingsList.Add(ConvertListItemToSettingsItem(listItemViewModel));
            }
        }

        protected void RaiseCanExecuteChanged_Commit() => _commit.RaiseCanExecuteChanged();

        /// <summary>
        /// Checking EditItem for validate and uniqueness
        /// </summary>
        /// <returns>true - if EditItem is valid and not have a duplicate,otherwise 
        /// false - EditItem is invalid or EditItem has the duplicate at excluding of SelectedItem </returns>
        private bool IsEditItemValidAndUnique()
        {
            if (EditItem == null)
                return true;

            // The edited entry is skipped where ApplyChanges finds it: by reference, or by key
            // fields after a reload replaced the instance.
            var editedPosition = GetItemPosition(Items, _itemSelectedForEditing);
            // The lambda's index parameter lets the skip work by position, so a key-equal but
            // different instance elsewhere is still caught.
            return EditItem.IsValid() && !Contains(Items.Where((i, index) => index != editedPosition), EditItem);
        }

        protected void ApplyChanges()
        {
            switch (ListEditionState)
            {
                // Rewrites the whole settings list from Items, in Items order; conversion runs
                // before the delegate is passed.
                case ListEditionState.List:
                    // Save list of items to editor
                    var settingsItems = Items.Select(ConvertListItemToSettingsItem).ToArray();
                    ApplySettingsItemList(settingsItemList =>
                    {
                        settingsItemList.Clear();
                        settingsItemList.AddRange(settingsItems);
                    });
                    break;
                // The edited copy is converted to a settings entry and back, so Items holds the
                // same form a reload would produce.
                case ListEditionState.Edit:
                    Guard.Assert(EditItem.IsValid());

                    // Save edited ListItem in SettingsItem collection instead really one, which was selected for editing
                    var updatedSettingsItem = ConvertListItemToSettingsItem(EditItem);
                    // Save selected item in ListItem ViewModel colection instead EditedItem
                    var updatedViewModelItem = ConvertSettingsItemToListItem(updatedSettingsItem);

                    // Found by reference, or by key fields if a reload replaced the original
                    // instance.
                    var itemPosition = GetItemPosition(Items, _itemSelectedForEditing);

                    // The original is gone, so the copy is appended instead, but only if no
                    // key-equal entry exists.
                    if (itemPosition < 0)
                    {
                        // Could not find the selected item to edit 
                        // It was maybe removed by some other means 
                        Trace.TraceInformation($"Updated item is added: {ListItemToString(EditItem)}");

                        if (!Contains(Items, updatedViewModelItem))
                        {
                            Items.Add(updatedViewModelItem);
                            ApplySettingsItemList(settingsItemList =>
                            {
                                // The settings list is checked separately, because it may not
                                // mirror Items.
                                if (!Contains(settingsItemList, updatedViewModelItem))
                                {
                                    settingsItemList.Add(updatedSettingsItem);
                                }
                            });
                        }

                        SelectedItem = updatedViewModelItem;

                        break;
                    }
                    Trace.TraceInformation($"Updated item is placed at position {itemPosition}: {ListItemToString(EditItem)}");

                    // Saving edited element in the settings collection and in the Items collection of view model 
                    Items[itemPosition] = updatedViewModelItem;
                    ApplySettingsItemList(settingsItemList =>
                    {
                        if (settingsItemList.Count > itemPosition)
                        {
                            settingsItemList[itemPosition] = updatedSettingsItem;
                        }
                        else
                        {
                            settingsItemList.Add(updatedSettingsItem);
                        }
                    });

                    SelectedItem = updatedViewModelItem;
                    break;
                // Appends to Items and to the settings list only when no key-equal entry is
                // already in Items; the selection moves to the new item either way.
                case ListEditionState.Add:
                    Guard.Assert(EditItem.IsValid());

                    Trace.TraceInformation($"New item is added: {ListItemToString(EditItem)}");

                    // Convert the edited item to a settings item
                    var itemToAdd = ConvertListItemToSettingsItem(EditItem);

                    // Convert the settings item back to a list item
                    var addedViewModelItem = ConvertSettingsItemToListItem(itemToAdd);
                   
                    if (!Contains(Items, addedViewModelItem))
                    {
                        Items.Add(addedViewModelItem);
                        ApplySettingsItemList(settingsItemList=> ChangeSettingsItemList(settingsItemList, addedViewModelItem));                       
                    }

                    SelectedItem = addedViewModelItem;
                    break;
                // Passes a delegate that changes nothing, so only what ApplySettingsItemList does
                // around the change runs.
                case ListEditionState.Choose:
                    ApplySettingsItemList(_ => {});
                    break;
                default:
                    throw new UnexpectedValueException(ListEditionState);
            }
        }

        /// <summary>
        /// The next selection is based on the index of the first entry in the selection order,
        /// which may not be the topmost one. Except compares with TListItem's Equals and yields
        /// distinct elements, so entries equal to each other collapse to one.
        /// </summary>
        private void DeleteSelectedItems(IList<TListItem> selectedItems)
        {
            var deletePosition = Items.IndexOf(selectedItems.FirstOrDefault());

            var remainingItems = Items.Except(selectedItems).ToList();
            // Going through the setter keeps the old selection if it survived, or clears it.
            Items = new ObservableCollection<TListItem>(remainingItems);
            var settingsItems = Items.Select(ConvertListItemToSettingsItem).ToArray();
            // The settings list is rebuilt in full from the remaining Items.
            ApplySettingsItemList(settingsItemList =>
                                  {
                                      settingsItemList.Clear();
                                      settingsItemList.AddRange(settingsItems);
                                  });

            // Select next item, or previous if the last item was deleted
            if (deletePosition == Items.Count)
                deletePosition--;
            if (deletePosition >= 0 && deletePosition < Items.Count)
                SelectedItem = Items[deletePosition];
        }

        /// <summary>
        /// The check runs asynchronously, and the action runs through ContinueOnUi only when it is
        /// allowed; a refusal does nothing.
        /// </summary>
        protected void DoActionIfRequestAllowance(Action action, SecureDesktopRequestReason reason)
        {
            Guard.ArgumentIsNotNull(action);

            _passwordAllowanceChecker.CheckActionAllowedAsync(reason, SecureDesktopRequestMode.SdTryInApp).ContinueOnUi(allowed =>
            {
                if (allowed)
                {
                    action.Invoke();
                }
            });
        }

        /// <summary>
        /// The save dialog is shown only after the allowance check passes, when export is
        /// protected.
        /// </summary>
        private void ExportItems(IList<TListItem> items)
        {
            Action exportNowAction = () =>
                    SaveFileRequestInteraction.Raise(resultPath => ExportLogic(resultPath, items));

            if (IsExportProtected)
            {
                DoActionIfRequestAllowance(exportNowAction, SecureDesktopRequestReason.Unknown);
            }
            else
                exportNowAction();
        }

        /// <summary>
        /// OfType drops objects that are not list items; an empty or null selection exports every
        /// entry without asking.
        /// </summary>
        private void ExportSettings(IEnumerable selectedItems)
        {
            var items = selectedItems?.OfType<TListItem>().ToList();
            if (items?.Any() == true)
            {
                ExportItemsConfirmationRequest.Raise(() => ExportItems(items), () => ExportItems(Items.ToList()));
            }
            else
            {
                ExportItems(Items.ToList());
            }
        }

        /// <summary>
        /// Returns if an operation is already running. Items is copied before the task starts, so
        /// the task never reads the observable collection. Merging happens before the result code
        /// is checked, and its result serves both the success and the partial path.
        /// </summary>
        private void ImportSettings(string filePath, CollectionImportStrategy strategy)
        {
            Trace.TraceInformation($"Importing {GetSettingsName()} from file {filePath}. ImportMode = {strategy}, IsBusy = {IsBusy}");

            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            var currentItems = Items.ToList();

            Task.Factory.StartNew(
                () =>
                {
                    var resultCode = ImportLogic(filePath, out var loadedItems);
                    var mergedItems = SettingsExporter.MergeCollections(
                        strategy, currentItems, loadedItems, new GenericEqualityComparer<TListItem>((x, y) => IsEqualByKeyFields(x, y), x => 0));

                    if (resultCode == ResultCode.sOk)
                    {
                        Trace.TraceInformation($"Importing {GetSettingsName()} finished successfully");
                        // Saving runs inside the task; Items is replaced later on the UI thread.
                        ApplyImportedItems(mergedItems);
                        return;
                    }

                    if (resultCode == ResultCode.E_SETTINGS_BAD_VALUE)
                    {
                        Trace.TraceError($"Importing {GetSettingsName()} finished partially, with errors");
                        ShowContinueOnImportErrorsRequest(mergedItems);
                        return;
                    }

                    Trace.TraceError($"Importing {GetSettingsName()} failed, error: {resultCode}");
                    // Any other code saves nothing, clears IsBusy and raises ImportFailedRequest.
                    InUiAsync(() =>
                              {
                                  IsBusy = false;
                                  ImportFailedRequest.Raise();
                              });
                });
        }

        /// <summary>
        /// IsBusy stays true while the dialog is open. Confirming saves in a new task, then
        /// replaces Items and clears IsBusy through ContinueOnUi; declining only clears IsBusy.
        /// </summary>
        private void ShowContinueOnImportErrorsRequest(List<TListItem> loadedItems)
        {
            InUiAsync(() =>
                      {
                          ContinueOnImportErrorsRequest.Raise(
                              () =>
                              {
                                  Task.Factory.StartNew(() =>
                                      {
                                          SaveItemsInSettings(loadedItems);
                                          Trace.TraceInformation($"User ignore import errors and save collection {GetSettingsName()}");
                                      })
                                      .ContinueOnUi(
                                          () =>
                                          {
                                              Items = new ObservableCollection<TListItem>(loadedItems);
                                              IsBusy = false;
                                          });
                              },
                              () => IsBusy = false);
                      });
        }

        /// <summary>
        /// The settings list is written first; Items is replaced and IsBusy cleared only
        /// afterwards, through InUiAsync.
        /// </summary>
        private void ApplyImportedItems(List<TListItem> loadedItems)
        {
            SaveItemsInSettings(loadedItems);

            Trace.TraceInformation($"Importing {GetSettingsName()} finished successfully");

            InUiAsync(() =>
                      {
                          Items = new ObservableCollection<TListItem>(loadedItems);
                          IsBusy = false;
                      });
        }

        /// <summary>
        /// All entries are converted before the delegate runs, then the settings list is cleared
        /// and refilled in the same order.
        /// </summary>
        private void SaveItemsInSettings(IEnumerable<TListItem> items)
        {
            var itemsToAdd = items.Select(ConvertListItemToSettingsItem).ToArray();
            ApplySettingsItemList(settingsItemList =>
            {
                settingsItemList.Clear();
                foreach (var itemToAdd in itemsToAdd)
                {
                    settingsItemList.Add(itemToAdd);
                }
            });
        }

        /// <summary>
        /// Goes through the Items setter, so the selection is kept by key match.
        /// </summary>
        private void ReloadSettings()
        {
            Trace.TraceInformation($"Reloading {GetSettingsName()}");
            Items = new ObservableCollection<TListItem>(GetSettingsItemList().Select(ConvertSettingsItemToListItem));
        }

        /// <summary>
        /// Change one selected item by action - delegate
        /// </summary>
        /// <param name="items"></param>
        /// <param name="action">Method changes BooleanChecked </param>
        protected void Apply(IEnumerable items, Action<TListItem> action)
        {
            ApplySettingsItemList(settingsItems =>
            {
                Trace.TraceInformation($"Applying action for items from {GetSettingsName()}");
                // The exclusion know their position in the Items collection.
                // All of the selected exclusions share the same Action.
                var modifiedPositionAndValue = new List<(int position, TSettingsItem value)>();
                foreach (TListItem item in items)
                {
                    // The same index is used in both lists, which assumes Items and the settings
                    // list are aligned.
                    var position = Items.IndexOf(item);
                    if (position < 0 || position >= Items.Count || position >= settingsItems.Count)
                    {
                        // We have a situation that occurs from time to time.
                        // The selected exclusion knows its position in the Items collection.
                        // But the selected exclusion was not part of the settingsItems list.
                        Trace.TraceWarning("Item under modification might have been deleted");
                        return;
                    }

                    action.Invoke(item);

                    var updatedSettingsItem = ConvertListItemToSettingsItem(item);
                    modifiedPositionAndValue.Add((position, updatedSettingsItem));
                }

                foreach ((var position, var value) in modifiedPositionAndValue)
                {
                    settingsItems[position] = value;
                }
            });
        }

        /// <summary>
        /// Converts every settings entry to a list item so both overloads use IsEqualByKeyFields.
        /// </summary>
        protected bool Contains(IList<TSettingsItem> settingsVector, TListItem item)
        {
            return Contains(settingsVector.Select(i => ConvertSettingsItemToListItem(i)), item);
        }

        protected bool Contains(IEnumerable<TListItem> settingsVector, TListItem item)
        {
            return settingsVector.Any(i => IsEqualByKeyFields(i, item));
        }
        
        /// <summary>
        /// Get position of the item in the colection
        /// </summary>
        /// <param name="items">Items collectin</param>
        /// <param name="item">item which position you want to know</param>
        /// <returns>item position in collection</returns>
        private int GetItemPosition(IList<TListItem> items, TListItem item)
        {
            if (item == null)
                return -1;
            var itemPosition = items.IndexOf(item);
            if (itemPosition >= 0)
                return itemPosition;

            // May have an item with the same key as an excluded item

            var referenceEqual = items.FirstOrDefault(i => IsEqualByKeyFields(item, i));
            return referenceEqual != null ? items.IndexOf(referenceEqual) : -1;
        }

        /// <summary>
        /// true gives "1" and false gives "0".
        /// </summary>
        protected static string SerializeBool(bool enabled) => (enabled ? TrueNumericValue : FalseNumericValue).ToString();

        /// <summary>
        /// Uses the invariant culture, so surrounding whitespace is accepted. Any number other than
        /// 0 or 1, such as "2", or any text that does not parse, such as "yes", reports
        /// CantParseItemValue for the field and returns null.
        /// </summary>
        protected static bool? DeserializeBoolValue(string value, SettingsExporter.ProcessError processError, string fieldName)
        {
            if (!uint.TryParse(value, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var parsedValue) || (parsedValue != TrueNumericValue && parsedValue != FalseNumericValue))
            {
                // This is an import or export error
                processError(CollectionImportError.CantParseItemValue,
                             $"Error occurred while deserializing the '{fieldName}' field. Cannot convert value '{value}' to bool.\"");
                return null;                
            }

            return parsedValue == TrueNumericValue;
        }
    }
}
