/*
 * Backs the notification settings tab. It builds one NotificationGroup per pane description and
 * keeps them in step with the application settings controller, its only settings store. The
 * selected group's property changes mark edits as pending and switch the preset to custom, while
 * choosing a named preset loads it into every group. Commit writes the preset and its type back to
 * the controller, and Discard drops pending changes. Activate and Deactivate add and remove the
 * controller handlers that refresh the view, and tab and preset changes send statistics events.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;
    using NorveVia.Kis.UI.MainWindow.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Navigation;
    using NorveVia.Kis.UI.Services.Settings.Notifications;
    using NorveVia.Kis.UI.Settings.ViewModel.Common;
    using NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications;
    using NorveVia.Kis.UI.Reporting.ViewModel;
    using NorveVia.Kis.UI.Reporting.ViewModel.NewReports;
    using NorveVia.Platform.UI.Shell.MainWindow.Services;
    using NorveVia.UI.Common;
    using NorveVia.Platform.UI.Settings.ViewModel.Interface.Notifications;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.Extensions;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
    using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
    using NorveVia.UI.Collections.Extensions;
    using NorveVia.UI.Common.Eka;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Services.Configurable;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
    using PresetType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PresetType;

    /// <summary>
    /// ViewModel для вкладки «Уведомления» в разделе «Параметры».
    /// </summary>
    [UiEventStatistics(Send = Send.DeclaredOnly)]
    public sealed class NotificationRulesViewModel
        : LockedPolicyBindableViewModel<Settings>,
          ICommitableSettingsViewModel,
          IMainWindowVisualStateAware
    {
        #region Constructors.

            
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="uiEventFactory">Создатель объектов для статистики.</param>
        /// <param name="uiEventSender">Отправщик событий статистики.</param>
        /// <param name="optionalReportInfoProvider">Провайдер информации об отчетах.</param>
        /// <param name="eventNotificationsPresetApplier">
        /// Контроллер пресетов для типовых наборов параметров уведомлений.
        /// </param>
        /// <param name="eventsPaneDescritpionProvider">Провайдер имен для панелей событий.</param>
        /// <param name="parametersRetriever">
        /// Получатель параметров для контекста региона.
        /// Используется для доступа к контроллеру настроек приложения.
        /// </param>
        /// <param name="productFeaturesProvider"> Поставщик информации по доступным функциям.</param>
        /// <param name="productType">Продукт.</param>
        /// <param name="eventNotificationViewModelFactory">Фабрика по созданию <see cref="EventNotificationViewModel"/>.</param>
        public NotificationRulesViewModel(
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            OptionalService<IReportInfoProvider> optionalReportInfoProvider,
            IEventNotificationsPresetApplier eventNotificationsPresetApplier,
            IEventsPaneDescriptionProvider eventsPaneDescritpionProvider,
            RegionContextParametersRetriever parametersRetriever,
            IProductFeaturesProvider productFeaturesProvider,
            ProductType productType,
            Func<IEventNotificationsPresetApplier, EventNotificationsPair, ProductType, EventNotificationViewModel>
                eventNotificationViewModelFactory)
            : base(nameof(InterfaceSettings))
        {
            _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull(null, nameof(uiEventFactory));
            _uiEventSender = uiEventSender.EnsureArgumentIsNotNull(null, nameof(uiEventSender));
            _optionalReportInfoProvider = optionalReportInfoProvider.EnsureArgumentIsNotNull(
                null, nameof(optionalReportInfoProvider));
            _eventNotificationsPresetApplier = eventNotificationsPresetApplier.EnsureArgumentIsNotNull(
                null, nameof(eventNotificationsPresetApplier));
            _eventsPaneDescriptionProvider = eventsPaneDescritpionProvider.EnsureArgumentIsNotNull(
                null, nameof(eventsPaneDescritpionProvider));
            _productFeaturesProvider = productFeaturesProvider.EnsureArgumentIsNotNull(
                null, nameof(productFeaturesProvider));
            // The controller comes out of the parameters retriever after the null check; every
            // read, Configure, Commit and Discard in this class goes through it.
            _appSettingsController = parametersRetriever.EnsureArgumentIsNotNull(null, nameof(parametersRetriever))
                                                        .ExtractApplicationSettings();
            _eventNotificationViewModelFactory = eventNotificationViewModelFactory.EnsureArgumentIsNotNull(
                null, nameof(eventNotificationViewModelFactory));
            
            // The commit command can run only while the controller reports pending changes,
            // because HasUncommitedChanges reads its HasChanges.
            CommitCommand = new ObservableCommand(CommitAndClose, () => HasUncommitedChanges);
            CancelCommand = new DelegateCommand(DiscardAndClose);
            _productType = productType;
            // Both flags are computed once here from the product type and never change for the
            // life of the view model.
            CanSendToWindowsEventLog = productType.IsKes();
            CanSendToEmail = productType.IsKes();

            // Presets holds every member of PresetType, CustomPreset included, so the custom
            // choice appears in the list next to the named presets.
            Presets = new ObservableCollection<PresetType>(EnumOperations.GetMembers<PresetType>());
            // Ties SelectedPreset to Notifications.PresetType.Value of the model that Model
            // returns, which the property's GetValue and SetValue use.
            Bind(nameof(SelectedPreset), s => s.Notifications.PresetType.Value);

            // The first load runs here, so the groups and a selected group exist before Activate
            // is ever called.
            ReloadSettings();
        }

        #endregion Constructors.

        #region Properties.

        /// <summary>
        /// Возвращает признак доступности редактирования.
        /// </summary>
        public bool IsReadOnly => NotificationGroups.FirstOrDefault()?.NotificationsViewModel?.IsLocked ?? false;

        /// <summary>
        /// Gets or sets the selected <see cref="NotificationGroup"/>.
        /// </summary>
        public NotificationGroup SelectedGroup
        {
            get
            {
                return _selectedGroup;
            }

            set
            {
                // Statistics go out only on a switch between two different groups; the first
                // selection from null and a reset to null send nothing.
                if (value != null && _selectedGroup != null && !ReferenceEquals(_selectedGroup, value))
                {
                    SendSelectedGroupChangedStatistics(value.GroupId);
                }

                if (_selectedGroup != null)
                {
                    // The old group is unsubscribed so that only the currently selected group's
                    // edits reach OnNotificationChanged.
                    _selectedGroup.NotificationsViewModel.PropertyChanged -= OnNotificationChanged;
                }

                _selectedGroup = value;

                if (_selectedGroup != null)
                {
                    _selectedGroup.NotificationsViewModel.PropertyChanged += OnNotificationChanged;
                }

                RaisePropertyChanged(nameof(SelectedGroup));
            }
        }

        /// <summary>
        /// Gets the available active presets.
        /// </summary>
        public ObservableCollection<PresetType> Presets { get; }

        /// <summary>
        /// Gets or sets the selected notification preset.
        /// </summary>
        public PresetType SelectedPreset
        {
            get { return GetValue<PresetType>(); }
            set
            {
                // OnNotificationChanged sets CustomPreset on every edit, so this guard makes
                // repeated assignments do nothing and sends no duplicate statistics.
                if (SelectedPreset != value)
                {
                    // CustomPreset loads nothing into the groups; choosing it only records the
                    // type and keeps the current per-event settings.
                    if (value != PresetType.CustomPreset)
                    {
                        // While this flag is set, the PropertyChanged events raised by LoadPreset
                        // do not switch the preset back to custom. For example, picking a named
                        // preset loads it, OnNotificationChanged sees the flag and only raises
                        // HasUncommitedChanges, and the named preset is then stored.
                        _isLoadingPreset = true;
                        try
                        {
                            NotificationGroups.ForEach(ng => ng.LoadPreset(value));
                        }
                        finally
                        {
                            // Resetting in finally keeps the flag from staying set if LoadPreset
                            // throws; otherwise later user edits would no longer switch the preset
                            // to custom.
                            _isLoadingPreset = false;
                        }
                    }

                    // Можно было бы и в GroupTypeViewModel перенести, но тогда придется в каждой группе
                    // самостоятельно подписываться и считать SelectedPreset, активные/неактивные и т.д.
                    SetValue(value);

                    // Statistics are sent after the new value is stored, and only when the value
                    // actually changed.
                    SendSelectedPresetChangedStatistics(value);
                }
            }
        }

        /// <summary>
        /// Gets the command that commits changes.
        /// </summary>
        public ICommand CommitCommand { get; }

        /// <summary>
        /// Gets the command that cancels changes.
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Разрешить/запретить показ опции "в журнал события Windows".
        /// </summary>
        public bool CanSendToWindowsEventLog { get; }

        /// <summary>
        /// Разрешить/запретить показ опции "e-mail".
        /// </summary>
        public bool CanSendToEmail { get; }

        /// <summary>
        /// Gets or sets whether to close view or not.
        /// </summary>
        public bool CloseFlag
        {
            get { return _closeFlag; }
            set
            {
                _closeFlag = value;
                // The change is raised on every assignment, even when the value is the same.
                RaisePropertyChanged(nameof(CloseFlag));
            }
        }

        /// <summary>
        /// Has uncommited changes.
        /// </summary>
        public bool HasUncommitedChanges => _appSettingsController.HasChanges;

        /// <summary>
        /// Save in progress.
        /// </summary>
        public bool SaveInProgress => false;

        #endregion Properties.

        #region Methods.

        /// <summary>
        /// Commits changes.
        /// </summary>
        public void Commit()
        {
            // The preset and its type are read from the local model before Configure. The callback
            // then writes these captured values into the controller's settings.
            var preset = PresetSettings.DeepCopy();
            var presetType = _settings.Notifications.PresetType.Value;
            _appSettingsController.Configure(
                s =>
                {
                    s.Notifications.PresetType.Value = presetType;
                    s.Notifications.Preset = preset;
                });

            // Commit follows Configure, so the values written in the callback are the ones
            // committed.
            _appSettingsController.Commit();
        }

        /// <summary>
        /// Discard changes.
        /// </summary>
        public void Discard()
        {
            _appSettingsController.Discard();
            // Every property is re-raised so bindings re-read the state after the controller drops
            // its changes.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Activate VM
        /// </summary>
        public void Activate()
        {
            // Activate and Deactivate must be called in pairs; each Activate adds the handlers
            // again, and a second Activate without Deactivate would run them twice.
            _appSettingsController.Configured += RaiseHasUncommitedChangesChanged;
            _appSettingsController.ValueChanged += ReloadSettingsAsync;
            // Picks up any settings change made while the view was inactive; it does nothing if
            // the value equals the current model.
            ReloadSettings();
        }

        /// <summary>
        /// Deactivate VM
        /// </summary>
        public void Deactivate()
        {
            _appSettingsController.Configured -= RaiseHasUncommitedChangesChanged;
            _appSettingsController.ValueChanged -= ReloadSettingsAsync;
        }

        /// <summary>
        /// The base class reads the model through this; it is the snapshot last taken by
        /// ReloadSettings, or null before the first load.
        /// </summary>
        protected override Settings Model => _settings;

        protected override void OnModelChanged(Settings model)
        {
            base.OnModelChanged(model);
            // Any model change may alter pending changes, so their state is raised with it.
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// Вызывать при выходе из представления не нужно, настройки остаются в состоянии, ожидающем коммита
        /// </summary>
        /// <returns>Требуемый режим главного окна</returns>
        MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState() =>
            new MainWindowVisualStateConfiguration(MainWindowVisualState.VisualMode_Simple2, this);

        /// <summary>Statisitc events list.</summary>
        public enum StatisticSettingsEvent
        {
            /// <summary>
            /// On select importance.
            /// </summary>
            ImportanceFilterChanged,

            /// <summary>
            /// On select group tab.
            /// </summary>
            GroupTabChanged,

            /// <summary>
            /// On change settings.
            /// </summary>
            SettingsChanged,
        };

        #endregion Methods.

        #region Private Methods.

        private void CommitAndClose()
        {
            Commit();
            // The view closes only if the commit left nothing pending; otherwise it stays open.
            if (!HasUncommitedChanges)
                CloseFlag = true;
        }

        private void DiscardAndClose()
        {
            Discard();
            // Unlike CommitAndClose, the view always closes after a discard.
            CloseFlag = true;
        }

        /// <summary>
        /// Reads through _settings each time, so after a reload it refers to the new model's
        /// preset.
        /// </summary>
        private ComponentsNotifications PresetSettings => _settings.Notifications.Preset;

        private void OnNotificationChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the selected group marks pending changes. Outside preset
            // loading it also switches the preset to custom.
            RaisePropertyChanged(nameof(HasUncommitedChanges));
            // Edits arriving during LoadPreset leave the chosen preset in place; any other edit
            // sets CustomPreset, which the setter's equality check turns into a no-op when it is
            // already custom.
            if (!_isLoadingPreset)
            {
                SelectedPreset = PresetType.CustomPreset;
            }
        }

        /// <summary>
        /// The controller's two Settings arguments are ignored; the reload always rereads the
        /// controller's Value, and it runs on the UI thread.
        /// </summary>
        private void ReloadSettingsAsync(Settings s1, Settings s2) => InUiAsync(ReloadSettings);

        private void ReloadSettings()
        {
            var newSettings = _appSettingsController.Value;
            // An equal value returns early, so the existing groups, the selection and the
            // subscription stay as they are.
            if (newSettings.Equals(_settings))
            {
                return;
            }
            
            _settings = newSettings;
            // The id is taken before the groups are cleared, because the rebuilt groups are new
            // objects.
            var selectedGroupId = SelectedGroup?.GroupId;

            NotificationGroups.Clear();
            NotificationGroups.AddRange(CreateReportsGroups(_settings));
            // Reselects the group whose id matches the old one, falling back to the first group,
            // or null when there are none. For example, if the old selection was the second pane's
            // group and that pane still exists, its new group is selected. Going through the
            // setter also moves the PropertyChanged subscription from the discarded group to the
            // new one.
            SelectedGroup = NotificationGroups.FirstOrDefault(g => g.GroupId == selectedGroupId)
                            ?? NotificationGroups.FirstOrDefault();

            // The rebuild replaces every group, so all bindings, IsReadOnly included, are
            // refreshed together.
            RaiseAllPropertiesChanged();
        }

        private IEnumerable<NotificationGroup> CreateReportsGroups(Settings settings)
        {
            var notificationsSettings = settings.Notifications;
            // One group is made per pane description, and every group receives the same
            // Notifications object from the given settings.
            return _eventsPaneDescriptionProvider.GetPaneDescriptionsForNotifications()
                                                 .Select(pd => MakeNotificationGroup(pd, notificationsSettings));
        }

        private NotificationGroup 
            MakeNotificationGroup(
                PaneDescription paneDescription,
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Notifications notificationsSettings)
            => new NotificationGroup(
                _optionalReportInfoProvider,
                _eventNotificationsPresetApplier,
                _productFeaturesProvider,
                notificationsSettings,
                _productType,
                paneDescription.PaneType,
                paneDescription.Group,
                _eventNotificationViewModelFactory);

        /// <summary>Отправить статистику.</summary>
        /// <param name="newValue">Новый выбранный "Показывать".</param>
        private void SendSelectedPresetChangedStatistics(PresetType newValue)
        {
            // A preset change is reported as the ImportanceFilterChanged kind, with the new preset
            // as its value.
            var kisUiEvent = _uiEventFactory.CreateNotificationSettingsImportanceFilterChangedEvent(
                this,
                newValue,
                StatisticSettingsEvent.ImportanceFilterChanged);
            _uiEventSender.Send(kisUiEvent);
        }

        /// <summary>Отправить статистику.</summary>
        /// <param name="newValue">Новая выбранная вкладка группы.</param>
        private void SendSelectedGroupChangedStatistics(EventsPaneType newValue)
        {
            // A tab change is reported as the GroupTabChanged kind, with the newly selected
            // group's id.
            var kisUiEvent = _uiEventFactory.CreateNotificationSettingsGroupTabChangedEvent(
                this,
                newValue,
                StatisticSettingsEvent.GroupTabChanged);
            _uiEventSender.Send(kisUiEvent);
        }

        /// <summary>
        /// Handler for the controller's Configured event, added in Activate; it only re-raises the
        /// pending-changes state.
        /// </summary>
        private void RaiseHasUncommitedChangesChanged() => RaisePropertyChanged(nameof(HasUncommitedChanges));

        private readonly OptionalService<IReportInfoProvider> _optionalReportInfoProvider;
        private readonly IEventNotificationsPresetApplier _eventNotificationsPresetApplier;
        private readonly IEventsPaneDescriptionProvider _eventsPaneDescriptionProvider;
        /// <summary>
        /// Holds the application settings: Value is the current snapshot, HasChanges shows pending
        /// edits, and it raises Configured and ValueChanged.
        /// </summary>
        private readonly ICommitableConfigurableValue<Settings> _appSettingsController;
        private readonly Func<IEventNotificationsPresetApplier, EventNotificationsPair, ProductType,
                EventNotificationViewModel> _eventNotificationViewModelFactory;
        private readonly IProductFeaturesProvider _productFeaturesProvider;
        private bool _closeFlag;
        /// <summary>
        /// True only while SelectedPreset is loading a named preset into the groups.
        /// </summary>
        private bool _isLoadingPreset;

        #endregion Private Methods.

        /// <summary>
        /// Gets the collection of available notification groups.
        /// </summary>
        public ObservableCollection<NotificationGroup> NotificationGroups { get; } = new ObservableCollection<NotificationGroup>();

        private readonly ProductType _productType;
        private NotificationGroup _selectedGroup;
        /// <summary>
        /// The model snapshot compared and replaced in ReloadSettings; it is null until the first
        /// load.
        /// </summary>
        Settings _settings;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
    }
}
