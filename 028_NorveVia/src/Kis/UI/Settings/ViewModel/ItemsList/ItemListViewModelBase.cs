using NorveVia.Kis.UI.Extension.Common.Settings;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.DataModel.ItemsList;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.UI.Settings.Model;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Eka.Extensions.Objects;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Terminology;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Mvvm;
using ServiceLocator = NorveVia.UI.Framework.IoC.ServiceLocator;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    // Option<T> and ObjectExtensions stand in two imported namespaces; these are the ones meant.
    using NorveVia.UI.Framework.Eka.Optional;
    using ObjectExtensions = NorveVia.UI.Core.Extensions.ObjectExtensions;

    /// <summary>
    /// Базовый класс для работы с коллекциями xml настроек.
    /// Убирает всю рутину, необходимую для преобразования объектов из коллекции настроек в представления 
    /// (listItem) и обратно, а также предоставляет для редактирования и удаления объекты в виде представлений.
    ///
    /// Для работы необходимо создать производную модель и реализовать абстрактные члены:
    /// GetSettingsItemList() -- вернуть коллекцию объектов настроек типа TSettingsItem;
    /// ApplySettingsItemList(Action&lt;IList&lt;TSettingsItem&gt;&gt; change) -- применить изменение к коллекции настроек;
    /// ConvertSettingsItemToListItem / ConvertListItemToSettingsItem -- конвертация между TSettingsItem и TListItem;
    /// IsEqualByKeyFields -- сравнение элементов по ключевым полям;
    /// EditListItem -- редактирование объекта типа TSettingsItem (значение по умолчанию означает добавление нового);
    /// ListItemToString и GetSettingsName -- строки для записей в журнал;
    /// HasChanges -- признак наличия изменений в модели;
    /// OnConfirm -- сохранить настройки в продукт.
    /// </summary>
    public abstract class ItemListViewModelBase<TListItem, TSettingsItem> : BaseViewModel, INavigationAware, IConfirmCommandTarget, ICommitableViewModel
        where TListItem : CheckableListItemBase
    {
        private ItemsCollection<TListItem> _originalItems;
        private readonly IPasswordAllowanceChecker _passwordAllowanceChecker;
        private readonly BackNavigationService _backNavigationService;
        private IRegionNavigationService _regionNavigationService;
        private bool _isConfirmed;
        private ProductType _productType;
        private bool _isProductTypeSet;

        protected ItemListViewModelBase(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : this(false, backNavigationService, passwordAllowanceChecker, "Settings")
        {

        }
        protected ItemListViewModelBase(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            string traceComponent)
            : this(false, backNavigationService, passwordAllowanceChecker, traceComponent)
        {

        }

        protected ItemListViewModelBase(
            bool lazyModeOn,
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            string traceComponent) 
            : base (traceComponent)
        {
            _backNavigationService = backNavigationService.EnsureArgumentIsNotNull(null, "backNavigationService");
            _passwordAllowanceChecker = passwordAllowanceChecker.EnsureArgumentIsNotNull(null, "passwordAllowanceChecker");

            LazyModeOn = lazyModeOn;
            if (lazyModeOn)
            {
                // The modifier queue exists only in lazy mode and stays null otherwise, so every
                // access to it is guarded by LazyModeOn.
                _itemsModifiers = new List<Action<IList<TSettingsItem>>>();
            }

            // These can-execute predicates are re-evaluated only when RaiseCanExecuteChanged is
            // called, so each handler that changes IsReadOnly, IsBusy, the selection or the check
            // state refreshes the commands that read it.
            _beginAddCommand = new DelegateCommand(AddNewItem, () => !IsReadOnly && !IsBusy);
            _beginEditCommand = new DelegateCommand(() => EditItem(SelectedItem), () 
                => !IsReadOnly && !IsBusy && SelectedItem != null && CanEditItem(SelectedItem) && CheckedItems.Count() == 1);
            // The list of checked, non-read-only items is built with ToList at execution time, so
            // it is not affected by the removal that follows.
            _deleteSelectedCommand = new DelegateCommand(() => DeleteSelectedItems(Items.Where(i => i.IsChecked && !i.IsReadOnly())
                        .ToList()), 
                        () => !IsReadOnly && !IsBusy && Items.Any(i => i.IsChecked && !i.IsReadOnly()));
            _exportCommand = new DelegateCommand(() => ExportItems(Items.Where(i => i.IsChecked).ToList()), () => Items.Any() && !IsBusy && Items.Any(i => i.IsChecked));
            _importAndAppendCommand = new DelegateCommand(() => OpenFileRequestInteraction.Raise(resultPath => ImportSettings(resultPath, CollectionImportStrategy.MergeWithSkip)), () => !IsReadOnly && !IsBusy);
            _importAndReplaceCommand = new DelegateCommand(() => OpenFileRequestInteraction.Raise(resultPath => ImportSettings(resultPath, CollectionImportStrategy.Replace)), () => !IsReadOnly && !IsBusy);

            // The offsets -1 and +1 are the only values MoveItem and CanMoveItem are used with.
            _moveUpCommand = new DelegateCommand(() => MoveItem(SelectedItem, -1), () => CanMoveItem(SelectedItem, -1));
            _moveDownCommand = new DelegateCommand(() => MoveItem(SelectedItem, 1), () => CanMoveItem(SelectedItem, 1));
        }

        #region Properties

        /// <summary>
        /// Включен ли ленивый режим.
        /// </summary>
        public bool LazyModeOn { get; }


        /// <summary>
        /// Control import and export buttons visibility (false - buttons are invisible, true - visible).
        /// </summary>
        public virtual bool IsImportExportVisible
        {
            get
            {
                // The product type is resolved from the service locator on the first read only and
                // then cached for the lifetime of the view model.
                if (!_isProductTypeSet)
                {
                    _productType = ServiceLocator.GetService<ProductType>();
                    _isProductTypeSet = true;
                }

                return _productType != ProductType.NativeMetroFamily;
            }
        }

        /// <summary>
        /// Коллекция элементов.
        /// </summary>
        public ItemsCollection<TListItem> Items
        {
            get
            {
                // Items is loaded on first access rather than in the constructor, so the abstract
                // members of the derived class are not called during base construction.
                if (_items == null)
                {
                    Items = new ItemsCollection<TListItem>(LoadItems());
                }
                // The baseline comes from a separate LoadItems call, so it holds its own list item
                // instances and edits to Items do not change it. It is set only once, on first
                // access, and HasItemsModifiers compares against it.
                if (_originalItems == null)
                {
                    _originalItems = new ItemsCollection<TListItem>(LoadItems());
                }

                return _items;
            }
            private set
            {
                // The selection is captured before the swap so it can be found again in the new
                // collection, by reference or by key fields.
                var previousSelectedItem = SelectedItem;

                var item = _items;
                _items = value;
                // OnItemsChanged unsubscribes from the old collection and clears it, then
                // subscribes to the new one.
                OnItemsChanged(item, _items);

                TrySelectItem(previousSelectedItem);
            }
        }

        /// <summary>
        /// Элементы списка, выбранные при помощи CheckBox-a
        /// </summary>
        public IEnumerable<TListItem> CheckedItems
        {
            get { return Items.Where(item => item.IsChecked); }
        }

        /// <summary>
        /// Выбранный элемент в списке.
        /// </summary>
        public TListItem SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Assigning the current value again raises no notifications and refreshes no
                // commands.
                if (_selectedItem == value) { return; }

                var oldValue = _selectedItem;
                _selectedItem = value;
                OnSelectedItemChanged(oldValue, _selectedItem);
            }
        }

        /// <summary>
        /// Состояние флажка выделения всех элементов.
        /// Значение null можно использовать, например, при привязке к CheckBox (в этом случае CheckBox может иметь три состояния).
        /// </summary>
        public bool? IsAllItemsChecked
        {
            get
            {
                // Tri-state rule: an empty list gives false, all checked gives true, some checked
                // gives null, none checked gives false. For example, 3 items with 1 checked give
                // null.
                if (Items.Count > 0)
                {
                    if (Items.All(i => i.IsChecked))
                    {
                        return true;
                    }
                    if (Items.Any(i => i.IsChecked))
                    {
                        return null;
                    }
                }

                return false;
            }
            set
            {
                // A null coming from a three-state CheckBox is treated as unchecking everything.
                bool boolValue = value ?? false;
                // Per-item notifications are suppressed while the flags are set, so
                // OnItemPropertyChanged does not run once per item. The notifications it would
                // raise are raised once below.
                Items.ActionWithSuppressItemPropertyChangedEvent(i => i.IsChecked = boolValue);
                RaisePropertyChanged(nameof(IsAllItemsChecked));
                _beginEditCommand.RaiseCanExecuteChanged();
                _deleteSelectedCommand.RaiseCanExecuteChanged();
                _exportCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Флаг для указания, что данные проходят обновление в данный момент.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // !value is passed as the old value, which is correct only for a bool that
                // actually changed.
                this.SetProperty(ref _isBusy, value, () => OnIsBusyChanged(!value, value));
            }
        }

        /// <summary>
        /// Флаг для указания, что редактирование пользователю не доступно.
        /// Этот флаг следует использовать вместо ConfigAccessAbility.ReadOnly, если пользователю нужно дать
        /// информацию, что редактирование не доступно. В этом случае кнопки для добавления, изменения и
        /// удаления элементов задизейблятся.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                this.SetProperty(ref _isReadOnly, value, () => OnIsReadonlyChanged(!value, value));
            }
        }

        /// <summary>
        /// Показывает, что импорт из файла завершился ошибкой.
        /// </summary>
        public InteractionRequest ImportFailedRequest { get; } = 
            new InteractionRequest();

        /// <summary>
        /// Запрашивает у пользователя, продолжить ли импорт при наличии ошибок.
        /// </summary>
        public ConfirmationRequest ContinueOnImportErrorsRequest { get; } = 
            new ConfirmationRequest();

        /// <summary>
        /// Показывает, что нужно открыть окно выбора файла для импорта.
        /// </summary>
        public BrowseFileOrFolderRequest OpenFileRequestInteraction { get; } = 
            new BrowseFileOrFolderRequest();

        /// <summary>
        /// Показывает, что нужно открыть окно выбора файл экспорта.
        /// </summary>
        public BrowseFileOrFolderRequest SaveFileRequestInteraction { get; } = 
            new BrowseFileOrFolderRequest();


        public ICommand MoveUpCommand
        {
            get { return _moveUpCommand; }
        }

        public ICommand MoveDownCommand
        {
            get { return _moveDownCommand; }
        }

        public ICommand BeginEditCommand
        {
            get { return _beginEditCommand; }
        }

        public ICommand BeginAddCommand
        {
            get { return _beginAddCommand; }
        }

        public ICommand DeleteSelectedCommand
        {
            get { return _deleteSelectedCommand; }
        }

        public ICommand ImportAndAppendCommand
        {
            get { return _importAndAppendCommand; }
        }

        public ICommand ImportAndReplaceCommand
        {
            get { return _importAndReplaceCommand; }
        }

        public ICommand ExportCommand
        {
            get { return _exportCommand; }
        }

        #endregion

        #region IConfirmCommandTarget Implementation

        public virtual bool CanConfirm
        {
            get
            {
                // In lazy mode, pending changes are detected by comparing Items with the baseline.
                // HasChanges lets the derived model report its own changes in either mode.
                return !IsReadOnly
                    && !IsBusy
                       && (HasItemsModifiers || HasChanges);
            }
        }

        /// <summary>
        /// Происходит при изменении свойства <see cref="CanConfirm" />.
        /// </summary>
        public event EventHandler CanConfirmChanged;

        #endregion

        /// <summary>
        /// Сохранить изменения.
        /// </summary>
        public void Confirm()
        {
            // Queued modifiers are replayed in the order they were queued into the settings list
            // before OnConfirm saves it. Running OnConfirm first would save the list without them.
            if (LazyModeOn)
            {
                lock (_locker)
                {
                    _itemsModifiers.ForEach(ApplySettingsItemList);
                }
            }

            OnConfirm();
            // The flag is set before GoBack, so the OnNavigatedFrom call triggered by leaving the
            // page does not run OnCancel on confirmed changes.
            _isConfirmed = true;

            GoBack();
        }

        /// <summary>
        /// Вызывается при навигации к Page/ViewModel, в котором реализован данный интерфейс.
        /// </summary>
        /// <param name="navigationContext">Контекст перехода.</param>
        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The navigation service is kept for GoBack. If the page was never navigated to,
            // GoBack does nothing.
            _regionNavigationService = navigationContext.NavigationService;
        }

        /// <summary>
        /// Указывает, является ли экземпляр недействительной для запроса перехода.
        /// </summary>
        /// <param name="navigationContext">Контекст перехода.</param>
        /// <returns>Значение true, если этот экземпляр является недопустимым целевым объектом для запроса перехода, в противном случае — значение false.</returns>
        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// <![CDATA[
        /// Вызывается при переходе от Page/ViewModel, в котором реализован данный интерфейс
        /// (при условии, что оба наследуют INavigationAware)
        /// <see cref="IRegionManagerAware">IRegionManagerAware</see>
        /// ]]>
        /// <para>
        /// Используется для сброса несохраненных изменений (отмена изменений в настройках).
        /// </para>
        /// </summary>
        /// <param name="navigationContext">Контекст перехода.</param>
        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Leaving after a confirm keeps the changes. Only a back navigation without a confirm
            // cancels them, and forward navigation leaves them pending.
            if (_isConfirmed)
                return;

            if (navigationContext.IsBackNavigation())
            {
                OnCancel();
            }
        }

        /// <summary>
        /// Because this mirrors CanConfirm, a read-only or busy page reports no uncommitted
        /// changes.
        /// </summary>
        virtual public bool HasUncommitedChanges => CanConfirm;

        virtual public bool SaveInProgress => false;

        /// <summary>
        /// Commit goes through the same path as Confirm, including navigating back.
        /// </summary>
        public void Commit() => Confirm();

        #region Methods

        /// <summary>
        /// Проверить, содержится ли данный элемент в коллекции <see cref="Items" />.
        /// </summary>
        protected bool IsItemExist(TListItem item)
        {
            return item != null && ContainsByKeyFields(Items, item);
        }

        /// <summary>
        /// Проверить, можно ли редактировать данный элемент.
        /// </summary>
        /// <param name="item">Элемент.</param>
        protected virtual bool CanEditItem(TListItem item)
        {
            // A null item throws here, and read-only items are never editable.
            return !item.EnsureArgumentIsNotNull(null, "item").IsReadOnly();
        }

        #endregion

        #region Serialization/Deserialization methods

        /// <summary>
        /// Serialize list item
        /// </summary>
        /// <param name="listItem">List item</param>
        /// <returns>List of strings with serialized data</returns>
        protected virtual IList<string> SerializeListItem(TListItem listItem)
        {
            // Derived classes that show import/export must override this. Otherwise export fails
            // with this exception inside the background task.
            throw new NotImplementedException("Serialization not implemented.");
        }

        /// <summary>
        /// Deserialize list item from list of strings
        /// </summary>
        /// <param name="stringList">Serialized data</param>
        /// <returns>List item</returns>
        protected virtual Option<TListItem> DeserializeListItem(IList<string> stringList, SettingsExporter.ProcessError processError)
        {
            // Must be overridden for import. The default is called from the background import
            // task.
            throw new NotImplementedException("Deserialization not implemented.");
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Вызывается при изменении данных настройки.
        /// </summary>
        protected virtual void OnSettingsChanged()
        {
            // The hook runs synchronously on the calling thread. Only the list reload is
            // marshalled to the UI thread.
            OnSettingsChangedCore();

            InUiAsync(() =>
            {
                // The settings are converted into new list item instances, so the selection is
                // restored by key fields rather than by reference.
                var loadedItems = LoadItems().ToList();
                var previousSelectedItem = SelectedItem;
                Tracer.TraceInformation($"OnSettingsChanged {GetSettingsName()} Previous value: {Items.Count} New count : {loadedItems.Count}");

                // Clear followed by AddRange keeps the same collection instance and its event
                // subscriptions, unlike assigning Items.
                Items.Clear();
                Items.AddRange(loadedItems);
                
                TrySelectItem(previousSelectedItem);

                // Refreshes all bindings, including IsAllItemsChecked and CanConfirm, which depend
                // on the reloaded items.
                RaiseAllPropertiesChanged();
            });
        }

        protected virtual void OnSettingsChangedCore()
        {
        }

        /// <summary>
        /// Вызывается при отмене всех изменений.
        /// </summary>
        protected virtual void OnCancel()
        {
        }
        #endregion

        #region Events handlers
        /// <summary>
        /// Вызывается при изменении объекта <see cref="Items" />.
        /// </summary>
        /// <param name="args">Аргументы для рассылки.</param>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
        }

        /// <summary>
        /// Вызывается при изменении значения <see cref="SelectedItem" />.
        /// </summary>
        /// <param name="oldItem">Старый выбранный элемент.</param>
        /// <param name="newItem">Новый выбранный элемент.</param>
        protected virtual void OnSelectedItemChanged(TListItem oldItem, TListItem newItem)
        {
            RaisePropertyChanged(nameof(SelectedItem));
            _beginEditCommand.RaiseCanExecuteChanged();

            _moveUpCommand.RaiseCanExecuteChanged();
            _moveDownCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Вызывается при изменении значения <see cref="IsBusy" />.
        /// </summary>
        /// <param name="oldValue">Старое значение.</param>
        /// <param name="newValue">Новое значение.</param>
        protected virtual void OnIsBusyChanged(bool oldValue, bool newValue)
        {
            RaisePropertyChanged(nameof(IsBusy));
            _beginEditCommand.RaiseCanExecuteChanged();
            _beginAddCommand.RaiseCanExecuteChanged();
            _importAndAppendCommand.RaiseCanExecuteChanged();
            _importAndReplaceCommand.RaiseCanExecuteChanged();
            _exportCommand.RaiseCanExecuteChanged();
            _deleteSelectedCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Вызывается при изменении значения <see cref="IsReadOnly" />.
        /// </summary>
        /// <param name="oldValue">Старое значение.</param>
        /// <param name="newValue">Новое значение.</param>
        protected virtual void OnIsReadonlyChanged(bool oldValue, bool newValue)
        {
            RaisePropertyChanged(nameof(IsReadOnly));
            _beginAddCommand.RaiseCanExecuteChanged();
            _beginEditCommand.RaiseCanExecuteChanged();
            _importAndAppendCommand.RaiseCanExecuteChanged();
            _importAndReplaceCommand.RaiseCanExecuteChanged();
            _deleteSelectedCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region Added methods - use in virtual methods overriding

        /// <summary>
        /// Вызывается при изменении элемента коллекции.
        /// </summary>
        /// <param name="sender">Источник сообщения.</param>
        /// <param name="e">Аргументы сообщения.</param>
        protected virtual void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<TListItem> e)
        {
            e.ArgumentIsNotNull(null, "e");

            // Only check-state changes affect the tri-state flag and the commands that depend on
            // checked items.
            if (e.PropertyName == "IsChecked")
            {
                RaisePropertyChanged(nameof(IsAllItemsChecked));
                _beginEditCommand.RaiseCanExecuteChanged();
                _deleteSelectedCommand.RaiseCanExecuteChanged();
                _exportCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Выполнить действие <paramref name="action"/> для всех элементов из коллекции <paramref name="items"/>.
        /// Все изменения применяются в модель StcData.
        /// </summary>
        /// <param name="items">Общий набор.</param>
        /// <param name="action">Действие.</param>
        protected void Apply(IEnumerable<TListItem> items, Action<TListItem> action)
        {
            items.ArgumentIsNotNull(null, "items");
            action.ArgumentIsNotNull(null, "action");

            Tracer.TraceInformation($"Applying action for items from {GetSettingsName()}");
            // All actions run first, and then the whole list is written back once as a full
            // update. In lazy mode this full update replaces any queued modifiers.
            items.ForEach(action);

            UpdateSettingsItemList();

            RaiseCanConfirmChanged();
        }

        /// <summary>
        /// Добавить элемент в модель и перевести в StcData.
        /// </summary>
        /// <param name="settingsItem">Объект.</param>
        protected void AddItem(TSettingsItem settingsItem)
        {
            settingsItem.ArgumentIsNotNull("Adding item can't be null", "settingsItem");

            var listItem = ConvertSettingsItemToListItem(settingsItem);
            Guard.Assert(listItem.IsValid(), "item.IsValid()", "listItem.IsValid()");

            Tracer.TraceInformation($"New item is added: {ListItemToString(listItem)}");

            // When an entry with the same key fields already exists, nothing is added to Items or
            // to the settings.
            if (!ContainsByKeyFields(Items, listItem))
            {
                Items.Add(listItem);
                OnAddItem(listItem, settingsItem);
                RaiseCanConfirmChanged();

                RaisePropertyChanged(nameof(IsAllItemsChecked));
            }

            SelectedItem = listItem;
        }

        /// <summary>
        /// Вызывается при добавлении данных настройки. Применяет данную настройку в модель extension-а.
        /// Вызывается только если не существует настройки с заданными ключевыми полями.
        /// </summary>
        /// <param name="listItem">Список коллекция "настроек", которая отображается в данном ViewModel.</param>
        /// <param name="settingsItem">Представление для хранения в модели/.</param>
        protected virtual void OnAddItem(TListItem listItem, TSettingsItem settingsItem)
        {
            listItem.ArgumentIsNotNull(null, "listItem");
            settingsItem.ArgumentIsNotNull("Adding item can't be null", "settingsItem");

            // This is a partial update. In lazy mode it is appended to the queue and earlier
            // modifiers are kept.
            InternalApplySettingsItemList(settingsItemList =>
            {
                // The key check is repeated against the settings list itself, because in lazy mode
                // that list is only changed when the modifier is replayed on confirm.
                if (!ContainsByKeyFields(settingsItemList, listItem))
                {
                    settingsItemList.Add(settingsItem);
                }
            }, false);
        }

        /// <summary>
        /// Вызывается при замене данных настройки. Применяет данную настройку в модель extension-а.
        /// </summary>
        /// <param name="oldListItem">Старая версия объекта</param>
        /// <param name="newListItem">Объект для представления настройки в списке.</param>
        /// <param name="newSettingsItem">Представление настройки для хранения в модели/.</param>
        protected virtual void OnReplaceItem(TListItem oldListItem, TListItem newListItem, TSettingsItem newSettingsItem)
        {
            // A replace rewrites the whole settings list from Items, so the position and order
            // match the UI list.
            UpdateSettingsItemList();
        }

        /// <summary>
        /// Вызывается при удалении данных настройки. Применяет удаленные настройки в модель extension-а.
        /// </summary>
        /// <param name="deletingItems">Представление для хранения в списке"</param>
        protected virtual void OnDeleteItems(ICollection<TListItem> deletingItems)
        {
            // A delete rewrites the whole settings list from the remaining Items, not from
            // deletingItems.
            UpdateSettingsItemList();
        }

        /// <summary>
        /// Вызывается при импорте настроек.
        /// Внимание!!! определение метод должно выполняться в случайном потоке.
        /// </summary>
        /// <param name="filePath">Путь к файлу с настройками.</param>
        /// <param name="importedItems">Коллекция представлений которые загружены из файла.</param>
        protected virtual ResultCode Import(string filePath, out List<TListItem> importedItems)
        {
            // Called from a background task started by ImportSettings, not on the UI thread.
            return SettingsExporter.ImportCollectionFromFile(filePath, DeserializeListItem, out importedItems);
        }

        /// <summary>
        /// Реализация вызывается при редактировании или добавлении новых объектов. Метод разделён на добавление и редактирование,
        /// поскольку имеет смысл различать эти операции.
        /// </summary>
        /// <param name="listItem">Экземпляр с выбранной настройкой для замены.</param>
        /// <param name="commitCallback">Настройка для хранения в модели.</param>
        protected abstract void EditListItem(TSettingsItem listItem, Action<TSettingsItem> commitCallback);

        /// <summary>
        /// Обновление файла настроек по списку объектов ListItemBase
        /// </summary>
        /// <param name="items">Список объектов</param>
        protected virtual void UpdateSettingsItemList(IEnumerable<TListItem> items)
        {
            // ToArray converts the items now. In lazy mode the queued modifier then writes the
            // list as it was at this call, even if Items changes before confirm.
            var settingsItems = items.Select(ConvertListItemToSettingsItem).ToArray();

            InternalApplySettingsItemList(settingsItemList =>
                {
                    // The list is replaced completely, which is why this is a full update (true)
                    // that may drop earlier queued modifiers.
                    settingsItemList.Clear();
                    settingsItemList.AddRange(settingsItems);
                }, true);
        }

        /// <summary>
        /// Признак наличия изменений в модели.
        /// </summary>
        protected abstract bool HasChanges { get; }

        /// <summary>
        /// Возвращает корневой элемент, содержащий все настройки модуля.
        /// </summary>
        protected abstract IList<TSettingsItem> GetSettingsItemList();

        /// <summary>
        /// Устанавливает настройки сообщаемые модулю.
        /// </summary>
        protected abstract void ApplySettingsItemList(Action<IList<TSettingsItem>> change);

        /// <summary>
        /// Проверяет ключевые поля на равество.
        /// </summary>
        /// <param name="item1">Проверяемый элемент.</param>
        /// <param name="item2">Проверяемый элемент.</param>
        protected abstract bool IsEqualByKeyFields(TListItem item1, TListItem item2);

        /// <summary>
        /// Конвертация из представления для списка в объект настройки.
        /// </summary>
        /// <param name="listItem">Объект для представления настройки в списке.</param>
        protected abstract TSettingsItem ConvertListItemToSettingsItem(TListItem listItem);

        /// <summary>
        /// Конвертация из объекта настройки в представление для списка.
        /// </summary>
        /// <param name="settingsItem">Объект из коллекции настроек.</param>
        protected abstract TListItem ConvertSettingsItemToListItem(TSettingsItem settingsItem);

        /// <summary>
        /// Вернуть строковое представление объекта списка.
        /// </summary>
        /// <param name="listItem">Объект, требующий конвертации в строковый вид.</param>
        protected abstract string ListItemToString(TListItem listItem);

        /// <summary>
        /// Вернуть имя настройки требуемой данному Item.
        /// </summary>
        protected abstract string GetSettingsName();

        /// <summary>
        /// Вызывается при сохранении всех изменений.
        /// </summary>
        protected abstract void OnConfirm();
        #endregion




        #region Fields
        // Синхронизация доступа к _itemsModifiers.
        private readonly object _locker = new object();
        // Модификаторы настроек. Используется только в ленивом режиме работы.
        // Модификатор - метод, который изменяет настройки.
        // Модификаторы находятся в очереди и выполняются по порядку.
        private readonly IList<Action<IList<TSettingsItem>>> _itemsModifiers;

        // Коллекция элементов
        private ItemsCollection<TListItem> _items;
        // Выбранный элемент
        private TListItem _selectedItem;
        // Флаг выполнения операции обновления
        private bool _isBusy;
        // Флаг запрета редактирования
        private bool _isReadOnly;
        #endregion

        #region Commands

        private readonly DelegateCommand _moveUpCommand;
        private readonly DelegateCommand _moveDownCommand;
        private readonly DelegateCommand _beginAddCommand;
        private readonly DelegateCommand _beginEditCommand;
        private readonly DelegateCommand _deleteSelectedCommand;
        private readonly DelegateCommand _exportCommand;
        private readonly DelegateCommand _importAndAppendCommand;
        private readonly DelegateCommand _importAndReplaceCommand;

        #endregion

        #region Private methods
        /// <summary>
        /// Вызывается при изменении набора строк настроек <see cref="Items" />.
        /// </summary>
        /// <param name="oldItems">Старая модель.</param>
        /// <param name="newItems">Новая модель.</param>
        private void OnItemsChanged(ItemsCollection<TListItem> oldItems, ItemsCollection<TListItem> newItems)
        {
            if (oldItems != null)
            {
                oldItems.ItemPropertyChanged -= OnItemPropertyChanged;
                oldItems.CollectionChanged -= OnCollectionChangedCore;
                oldItems.Clear();
            }

            if (newItems != null)
            {
                newItems.ItemPropertyChanged += OnItemPropertyChanged;
                newItems.CollectionChanged += OnCollectionChangedCore;
            }

            RaisePropertyChanged(nameof(Items));
        }

        private void OnCollectionChangedCore(object sender, NotifyCollectionChangedEventArgs args)
        {
            OnCollectionChanged(args);
        }

        /// <summary>
        /// В элементы вносились какие то изменения. 
        /// Эти методы устанавливают флаг, что элементы можно сохранить.
        /// Свойство CanConfirm предоставляет эту информацию для command target.
        /// </summary>
        private bool HasItemsModifiers
        {
            get
            {
                if (!LazyModeOn)
                    return false;

                // Until Items has been read there is no baseline, so no changes are reported.
                if (_originalItems == null)
                    return false;

                // SequenceEqual only calls Equals, so the reference-based hash code is never used.
                // Order counts, so moving an item alone counts as a change.
                var comparer = new GenericEqualityComparer<TListItem>((x, y) => ObjectExtensions.StructuralEquals(x, y), RuntimeHelpers.GetHashCode);
                return !_originalItems.SequenceEqual(Items, comparer);
            }
        }

        /// <summary>
        /// Упрощенное применение операций с набором настроек. Обновляет Status.
        /// </summary>
        /// <param name="modifier">Метод, выполняющий применение операций с набором настроек.</param>
        /// <param name="isFullUpdate">Определяет, производится ли полное (true) или частичное (false) обновление настроек. 
        /// Каждый метод обновления должен корректно определить данный параметр.</param>
        private void InternalApplySettingsItemList(Action<IList<TSettingsItem>> modifier, bool isFullUpdate)
        {
            modifier.ArgumentIsNotNull(null, "modifier");

            // Without lazy mode every change goes straight into the settings list.
            if (!LazyModeOn)
            {
                ApplySettingsItemList(modifier);
            }
            else
            {
                lock (_locker)
                {
                    // A full update rewrites the whole list, so earlier modifiers are superseded
                    // and dropped. For example, two adds queue two partial modifiers, and a
                    // following move leaves one full modifier.
                    if (isFullUpdate)
                    {
                        _itemsModifiers.Clear();
                    }
                    _itemsModifiers.Add(modifier);
                }

                RaiseCanConfirmChanged();
            }
        }
        #endregion

        #region Actions with items

        /// <summary>
        /// Переместить элемент с типом ListItem на позицию выше или ниже на одну позицию.
        /// </summary>
        /// <param name="item">Элемент.</param>
        /// <param name="increment">Смещение. Либо +1 либо -1.</param>
        private void MoveItem(TListItem item, int increment)
        {
            item.ArgumentIsNotNull(null, "item");

            // CanMoveItem keeps endIndex inside the list before this command can run.
            var startIndex = Items.IndexOf(item);
            var endIndex = startIndex + increment;

            Tracer.TraceInformation($"Move item from {startIndex} to {endIndex} position");
            Items.Move(startIndex, endIndex);
            _moveUpCommand.RaiseCanExecuteChanged();
            _moveDownCommand.RaiseCanExecuteChanged();

            // The new order is written as a full update.
            UpdateSettingsItemList();
        }

        private void UpdateSettingsItemList()
        {
            UpdateSettingsItemList(Items);
        }

        private bool CanMoveItem(TListItem item, int increment)
        {
            if (item == null)
                return false;

            // An item no longer in Items cannot be moved.
            int currentIndex = Items.IndexOf(item);
            if (currentIndex < 0)
                return false;

            // For 3 items, index 2 with +1 gives 3, which is not below Count, so the item cannot
            // move down. Index 0 with -1 gives -1, so it cannot move up.
            currentIndex += increment;
            return currentIndex >= 0 && currentIndex < Items.Count;
        }


        private void AddNewItem()
        {
            Tracer.TraceInformation($"Adding item in {GetSettingsName()}");
            // A default settings item tells EditListItem to create a new entry, and the result
            // goes to AddItem.
            EditListItem(default(TSettingsItem), AddItem);
        }

        /// <summary>
        /// Редактировать элемент
        /// </summary>
        /// <param name="item">Элемент типа TListItem</param>
        private void EditItem(TListItem item)
        {
            item.ArgumentIsNotNull(null, "item");

            Tracer.TraceInformation($"Editing item in {GetSettingsName()}");
            // The callback keeps the original list item so UpdateItem can find the entry that was
            // edited.
            EditListItem(ConvertListItemToSettingsItem(item), settingsItem => UpdateItem(item, settingsItem));
        }

        private void UpdateItem(TListItem item, TSettingsItem settingsItem)
        {
            item.ArgumentIsNotNull(null, "item");
            settingsItem.ArgumentIsNotNull("Adding item can't be null", "settingsItem");

            var updatedItem = ConvertSettingsItemToListItem(settingsItem);
            // The converted item is a new instance, so the check state is copied across to keep
            // it.
            updatedItem.IsChecked = item.IsChecked;
            Guard.Assert(updatedItem.IsValid(), "EditItem.IsValid()", "updatedItem.IsValid()");

            // The edited entry is found by reference, or by key fields if Items was reloaded
            // during editing.
            var index = GetItemPosition(Items, item);
            // If the edited entry is gone, the result is added as a new entry, unless its key
            // fields already exist.
            if (index < 0)
            {
                Tracer.TraceInformation($"Updated item is added: {ListItemToString(updatedItem)}");
                if (!ContainsByKeyFields(Items, updatedItem))
                {
                    Items.Add(updatedItem);

                    OnAddItem(updatedItem, settingsItem);
                    RaiseCanConfirmChanged();


                    RaisePropertyChanged(nameof(IsAllItemsChecked));
                }
            }
            else
            {
                // This comparison uses the item's Equals, not IsEqualByKeyFields.
                var pos = Items.IndexOf(i => i.Equals(updatedItem));
                // An item equal to its own old position means the edit changed nothing, and no
                // settings update or selection change follows.
                if (pos == index)
                {
                    Tracer.TraceInformation($"Item at position '{index}' not changed: {ListItemToString(updatedItem)}");
                    return;
                }
                // When no equal item exists anywhere, the entry is replaced at the same position
                // and applied to the settings.
                if (pos < 0)
                {
                    Tracer.TraceInformation($"Updated item at position '{index}': {ListItemToString(updatedItem)}");
                    Items[index] = updatedItem;

                    OnReplaceItem(item, updatedItem, settingsItem);
                    RaiseCanConfirmChanged();
                }
                else
                {
                    // When the edit makes the entry equal to another one, the edited entry is
                    // removed and the other is kept.
                    Tracer.TraceInformation($"Updated item at position '{index}' is a duplicate of the item at position '{pos}': {ListItemToString(updatedItem)}");
                    Items.RemoveAt(index);
                    if (SelectedItem == item)
                        SelectedItem = null;
                    OnDeleteItems(new List<TListItem> { item });


                    RaisePropertyChanged(nameof(IsAllItemsChecked));

                    _deleteSelectedCommand.RaiseCanExecuteChanged();
                    RaiseCanConfirmChanged();
                    return;
                }
            }

            SelectedItem = updatedItem;
        }

        /// <summary>
        /// Удалить объекты из StcData.
        /// 
        /// Если в <paramref name="deletingItems"/> указаны предопределенные политики, они не будут удалены.
        /// </summary>
        /// <param name="deletingItems">Удаляемые политики.</param>
        private void DeleteSelectedItems(ICollection<TListItem> deletingItems)
        {
            deletingItems.ArgumentIsNotNull(null, "deletingItems");

            Tracer.TraceInformation($"Deleting items from {GetSettingsName()}");
            // The removal predicate matches the command's: checked and not read-only.
            // deletingItems is only passed on to OnDeleteItems.
            Items.RemoveAll(i => i.IsChecked && !i.IsReadOnly());

            // The selection is cleared whenever the selected item is checked, including a checked
            // read-only item that stayed in the list.
            if (SelectedItem?.IsChecked ?? false)
                SelectedItem = null;

            OnDeleteItems(deletingItems);

            RaisePropertyChanged(nameof(IsAllItemsChecked));
            _deleteSelectedCommand.RaiseCanExecuteChanged();
            RaiseCanConfirmChanged();
        }

        /// <summary>
        /// Export items to the file
        /// </summary>
        /// <param name="exportingItems">Collection of items</param>
        /// <param name="filePath">File name with path</param>
        protected virtual void Export(ICollection<TListItem> exportingItems, string filePath)
        {
            SettingsExporter.ExportCollectionToFile(filePath, exportingItems, SerializeListItem);
        }

        protected void DoActionIfRequestAllowance(Action action, SecureDesktopRequestReason reason)
        {
            action.ArgumentIsNotNull(null, nameof(action));

            // The action runs on the UI thread and only when the check allows it. If it is denied,
            // nothing happens.
            _passwordAllowanceChecker.CheckActionAllowedAsync(reason, SecureDesktopRequestMode.SecureDesktopAutoMode)
                    .ContinueOnUi(allowed =>
                    {
                        if (allowed)
                            action.Invoke();
                    });
        }

        private void ExportItems(ICollection<TListItem> exportingItems)
        {
            // The password check comes before the save dialog, so a denied request never shows the
            // dialog.
            Action reqIntAction = () => SaveFileRequestInteraction.Raise(path => ExportStrings(exportingItems, path));
            DoActionIfRequestAllowance(reqIntAction, SecureDesktopRequestReason.ExportSettings);
        }

        private void ExportStrings(ICollection<TListItem> exportingItems, string filePath)
        {
            exportingItems.ArgumentIsNotNull(null, "exportingItems");

            Tracer.TraceInformation($"Exporting {GetSettingsName()} to file {filePath}. IsBusy = {IsBusy}");
            // IsBusy prevents a second export or import from starting while one is running. It is
            // set before the task starts and cleared on the UI thread once Export returns.
            if (IsBusy)
                return;

            IsBusy = true;

            //run export in task
            Task.Factory.StartNew(() =>
            {
                Export(exportingItems, filePath);
                InUiAsync(() => IsBusy = false);
            });
        }

        /// <summary>
        /// Import settings from file
        /// </summary>
        /// <param name="filePath">File name with path</param>
        private void ImportSettings(string filePath, CollectionImportStrategy strategy)
        {
            Tracer.TraceInformation($"Importing {GetSettingsName()} from file {filePath}. ImportMode = {strategy}, IsBusy = {IsBusy}");
            if (IsBusy)
                return;

            IsBusy = true;

            //list with data before import
            var items = Items.ToList();

            //run import in task
            Task.Factory.StartNew(() =>
            {
                var result = Import(filePath, out var loadedItems);

                // A constant hash puts every item in one bucket, so Distinct compares each pair
                // with IsEqualByKeyFields. Duplicates inside the file keep their first occurrence.
                var comparer = new GenericEqualityComparer<TListItem>(IsEqualByKeyFields, i => 0 /*We don't use hash code here*/);
                // The merge is computed before the result code is checked, but it is applied only
                // on success or after the user agrees to continue.
                var newItems = SettingsExporter.MergeCollections(strategy, items, loadedItems.Distinct(comparer).ToList(), comparer);

                switch (result)
                {
                    case ResultCode.sOk:
                        Tracer.TraceInformation($"Importing {GetSettingsName()} finished successfully");
                        ApplyImportedItems(newItems);
                        break;
                    // On partial success the user chooses: confirming applies the merged list, and
                    // declining only clears IsBusy and leaves Items unchanged.
                    case ResultCode.ImportErrorsPresent:
                        Tracer.TraceError($"Importing {GetSettingsName()} finished partially, with errors");
                        ShowContinueOnImportErrorsRequest(newItems);
                        break;
                    default:
                        Tracer.TraceError($"Importing {GetSettingsName()} failed, error: {result}");
                        // On failure Items stays unchanged, and IsBusy is cleared before the error
                        // is shown.
                        ShowImportFailedRequest();
                        break;
                }
            });
        }

        private void ShowImportFailedRequest()
        {
            InUiAsync(() =>
                {
                    IsBusy = false;

                    RaiseCanConfirmChanged();

                    ImportFailedRequest.Raise();
                });
        }

        private void ShowContinueOnImportErrorsRequest(List<TListItem> loadedItems)
        {
            InUiAsync(() =>
            {
                ContinueOnImportErrorsRequest.Raise(() =>
                    {
                        Task.Factory.StartNew(() =>
                        {
                            Tracer.TraceInformation($"User ignore import errors and save collection {GetSettingsName()}");
                            ApplyImportedItems(loadedItems);
                        });
                    },
                    () => IsBusy = false);
            });
        }

        private void ApplyImportedItems(List<TListItem> loadedItems)
        {
            InUiAsync(() =>
                {
                    // The same collection instance is refilled, so event subscriptions stay in
                    // place.
                    Items.Clear();
                    Items.AddRange(loadedItems);


                    IsBusy = false;

                    // IsBusy is cleared before the imported list is written to the settings, as a
                    // full update by default.
                    OnImportedItems(loadedItems);

                    RaiseCanConfirmChanged();
                });
        }

        /// <summary>
        /// Вызывается после того, как коллекция выбранных объектов импортируется из файла и применяется к списку.
        /// </summary>
        /// <param name="items">Список объектов в списке после импорта.</param>
        protected virtual void OnImportedItems(IEnumerable<TListItem> items)
        {
            // The whole imported list replaces the settings list, which in lazy mode drops earlier
            // queued modifiers.
            UpdateSettingsItemList(items);
        }

        #endregion

        #region Items loading

        /// <summary>
        /// Метод для загрузки/обновления настроек (для расширения).
        /// </summary>
        private IEnumerable<TListItem> LoadItems()
        {
            Tracer.TraceInformation($"Reloading {GetSettingsName()}");
            // Select is lazy, so each enumeration converts again and yields new list item
            // instances. This is why _items and _originalItems never share instances.
            return GetSettingsItemList().Select(ConvertSettingsItemToListItem);
        }

        #endregion

        /// <summary>
        /// Найти элемент в коллекции <see cref="Items"/> и сделать его выбранным.
        /// </summary>
        private void TrySelectItem(TListItem item)
        {
            var position = GetItemPosition(Items, item);
            // The instance that is selected comes from the current Items, not the old instance
            // that was passed in.
            SelectedItem = position < 0 ? null : Items[position];
        }

        #region Vector helpers


        private int GetItemPosition(IList<TListItem> items, TListItem item)
        {
            if (item == null)
            {
                return -1;
            }

            // Reference lookup comes first. The key-field lookup covers instances rebuilt by a
            // reload or an import.
            var index = items.IndexOf(item);
            if (index < 0)
            {
                index = items.IndexOf(i => IsEqualByKeyFields(item, i));
            }

            return index;
        }

        /// <summary>
        /// Проверить, существует ли элемент с такими же ключевыми полями в коллекции настроек.
        /// </summary>
        private bool ContainsByKeyFields(IList<TSettingsItem> settingsVector, TListItem item)
        {
            // Each settings item is converted to a list item only to compare key fields.
            return ContainsByKeyFields(settingsVector.EnsureArgumentIsNotNull(null, "settingsVector").Select(i => ConvertSettingsItemToListItem(i)), item);
        }

        private bool ContainsByKeyFields(IEnumerable<TListItem> listItems, TListItem item)
        {
            return listItems.EnsureArgumentIsNotNull(null, "listItems").Any(i => IsEqualByKeyFields(i, item));
        }



        #endregion

        /// <summary>
        /// Перейти на предыдущую страницу.
        /// </summary>
        private void GoBack()
        {
            if (_regionNavigationService != null)
            {
                _backNavigationService.GoBack(_regionNavigationService);
            }
        }

        /// <summary>
        /// Отменить изменения.
        /// </summary>
        public void Cancel()
        {
            // Queued modifiers are dropped, so nothing from this session is applied to the
            // settings list.
            if (LazyModeOn)
            {
                lock (_locker)
                {
                    _itemsModifiers.Clear();
                }
            }
            OnCancel();

            GoBack();

        }

        protected void RaiseCanConfirmChanged()
        {
            // With no subscribers this does nothing.
            CanConfirmChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
