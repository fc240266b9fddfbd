/*
 * Holds the support page's editable trace settings and applies them on demand. It covers two
 * sources: program traces, read from and written through TraceControlService, and performance
 * traces, held in PerformanceMonitorSettings. Program trace edits live in private fields and are
 * compared against the baseline snapshot _initialProgramTraceInfo. Performance trace edits go
 * straight into the settings object through Apply and are tracked by its HasChanges flag. Commit
 * pushes both kinds to their services and then resets the baseline, while Discard copies the
 * baseline back. Initialize must run before the page is used, because every comparison reads the
 * snapshot it stores.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Performance;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using TraceLevel = NorveVia.Platform.NativeInterop.Eka.TraceLevel;
using PerfTraceLevel = NorveVia.Platform.NativeInterop.Eka.Product.Performance.TraceLevel;
using PerfTraceState = NorveVia.Platform.NativeInterop.Eka.Product.Performance.TraceState;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    /// <summary>
    /// Класс модели представления для настроек технической поддержки.
    /// 
    /// Содержит параметры трассировки продукта и модуля производительности.
    /// </summary>
    public class SupportToolsViewModelBase: BaseViewModel, ICommitableSettingsViewModel, IMainWindowVisualStateAware, ISettingsSavedNotificationDispatcher
    {
        /// <summary>
        /// Логгер компонента Support
        /// </summary>
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("Support");

        /// <summary>
        /// Соответствия каналов для программной трассировки при включении
        /// </summary>
        private readonly Dictionary<ChannelId, ChannelId[]> _saveProgramTraceChannelMapping = new()
        {
            [ChannelId.InsideProduct] = new[] { ChannelId.InsideProduct, ChannelId.IdWorkChannel },
            [ChannelId.Ksc] = new[] { ChannelId.Ksc, ChannelId.IdWorkChannel },
        };

        /// <summary>
        /// Каналы программной трассировки
        /// </summary>
        private readonly ChannelId[] _supportedProgramTraceChannels =
        {
            ChannelId.Ksc,
            ChannelId.InsideProduct,
        };

        /// <summary>
        /// Состояния перфоманс трассировки
        /// </summary>
        private readonly PerfTraceState[] _perfTraceStates =
        {
            PerfTraceState.Enabled,
            PerfTraceState.TS_EnabledAtStartup,
        };

        /// <summary>
        /// Уровни перфоманс трассировки
        /// </summary>
        private readonly PerfTraceLevel[] _perfTraceLevels =
        {
            PerfTraceLevel.Light,
            PerfTraceLevel.Detailed,
        };

        /// <summary>
        /// Типы перфоманс трассировки
        /// </summary>
        private readonly TraceType[] _perfTraceTypes =
        {
            TraceType.TT_Full,
            TraceType.TT_TotalOnly,
        };
            
        /// <summary>
        /// Области дефолтной программной трассировки
        /// </summary>
        private readonly TraceLevel[] _supportedTraceLevels =
        {
            TraceLevel.kDetailedMask,
            TraceLevel.kMax
        };
            
        /// <summary>
        /// Fallback level passed to GetProgramTraceInfo when reading the current program trace
        /// state; it is also the first entry of _supportedTraceLevels.
        /// </summary>
        private const TraceLevel DefaultTraceLevel = TraceLevel.kDetailedMask;
            
        /// <summary>
        /// Сервис управления трассировками
        /// </summary>
        private readonly TraceControlService _traceControlService;
        
        /// <summary>
        /// Настройки PerformanceMonitor'а
        /// </summary>
        private readonly PerformanceMonitorSettings _performanceMonitorSettings;

        /// <summary>
        /// Receives the notification target and the saved signal at the end of each Commit.
        /// </summary>
        private readonly ISettingsSavedNotifier _settingsSavedNotifier;
        /// <summary>
        /// Channel used when program traces are switched off and passed to GetProgramTraceInfo as
        /// the fallback. It is InsideProduct in release mode and Ksc otherwise, and both are keys
        /// of _saveProgramTraceChannelMapping.
        /// </summary>
        private readonly ChannelId _defaultChannelId;

        /// <summary>
        /// Текущие параметры трассировки
        /// </summary>
        private ProgramTraceInfo _initialProgramTraceInfo;

        /// <summary>
        /// Working copies of the program trace settings, edited through the public properties; they
        /// count as uncommitted while they differ from _initialProgramTraceInfo.
        /// </summary>
        private TraceLevel _selectedProgramTraceLevel;
        private ChannelId _selectedProgramTraceChannel;
        private bool _isProgramTracesEnabled;

        private uint _programTraceRotationSizeLimitMb;
        private uint _programTraceMaxRotationFileSizeMb;
        private uint _programTraceMaxFilesCount;

        /// <summary>
        /// Performance trace state as of the last load or commit; it feeds IsAnyTracesRunning,
        /// which must not react to unsaved edits.
        /// </summary>
        private bool _initialPerfTracesIsEnabled;

        /// <summary>
        /// Создает экземпляр класса <see cref="SupportToolsViewModelBase"/>
        /// </summary>
        /// <param name="settingsManager">Менеджер настроек</param>
        /// <param name="settingsSavedNotifier">Уведомитель о сохранении настроек</param>
        /// <param name="traceControlService">Сервис управления трассировкой</param>
        /// <param name="productType">Текущий продукт</param>
        public SupportToolsViewModelBase(IPlatformSettingsManager settingsManager,
            ISettingsSavedNotifier settingsSavedNotifier,
            TraceControlService traceControlService,
            ProductType productType)
        {
            // Fails at construction on a null dependency, before any of them is used below.
            Guard.ArgumentIsNotNull(traceControlService, nameof(traceControlService));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(settingsSavedNotifier, nameof(settingsSavedNotifier));

            _settingsSavedNotifier = settingsSavedNotifier;
            IsKes = productType == ProductType.DaldarioEndpointSecurity;

            // With this choice, switching program traces off in release mode selects
            // InsideProduct, and in other builds it selects Ksc.
            _defaultChannelId = NativeConstants.IsReleaseMode ? ChannelId.InsideProduct : ChannelId.Ksc;

            Trace.TraceInformation("Getting PerformanceMonitorSettings");
            _performanceMonitorSettings = settingsManager.PerformanceMonitorSettings;
            // GetSettings is called here, so the performance monitor settings must be readable as
            // soon as the view model is built.
            Trace.TraceInformation($"PerformanceMonitorSettings. State: {_performanceMonitorSettings.GetSettings().TraceState} ServiceName: {_performanceMonitorSettings.GetServiceName()}");
            // Handlers may run off the UI thread, so the property notifications are queued onto it
            // through InUiAsync.
            _performanceMonitorSettings.Changed += (_, _) => InUiAsync(RaiseAllPropertiesChanged);
            _performanceMonitorSettings.HasChangesChanged += (_, _) => InUiAsync(() => RaisePropertyChanged(nameof(HasUncommitedChanges)));

            _traceControlService = traceControlService;

            // The bound lists copy the fixed arrays, so the arrays stay the reference for In
            // checks and for the SelectedPerfTraceState fallback.
            ProgramTraceLevels = new ObservableCollection<TraceLevel>(_supportedTraceLevels);
            ProgramTraceChannels = new ObservableCollection<ChannelId>(_supportedProgramTraceChannels);

            PerfTraceStates = new ObservableCollection<PerfTraceState>(_perfTraceStates);
            PerfTraceLevels = new ObservableCollection<PerfTraceLevel>(_perfTraceLevels);
            PerfTraceTypes = new ObservableCollection<TraceType>(_perfTraceTypes);
            // Both commands are available only while something differs from the baseline;
            // HasUncommitedChanges notifications drive their re-evaluation.
            SaveCommand = new RelayCommand(Commit, () => HasUncommitedChanges);
            CancelCommand = new RelayCommand(Discard, () => HasUncommitedChanges);
            
            // Must follow the assignment of _traceControlService, because Initialize reads through
            // it.
            Initialize();
            
            // Runs last so the baseline performance state reflects the settings as loaded.
            UpdatePerfTraceInitialIsEnabled();
        }

        public RelayCommand SaveCommand { get; set; }

        public RelayCommand CancelCommand { get; set; }

        /// <summary>
        /// Список уровней трассировки продукта, доступных для выбора
        /// </summary>
        public ObservableCollection<TraceLevel> ProgramTraceLevels { get; private set; }

        /// <summary>
        /// Список каналов трассировки продукта, доступных для выбора
        /// </summary>
        public ObservableCollection<ChannelId> ProgramTraceChannels { get; private set; }

        /// <summary>
        /// Признак того, что текущий продукт — KES
        /// </summary>
        public bool IsKes { get; }

        /// <summary>
        /// Являются ли уже запущенными трассировки продукта или перфоманс
        /// </summary>
        public bool IsAnyTracesRunning => _initialProgramTraceInfo.IsEnabled || _initialPerfTracesIsEnabled;

        /// <summary>
        /// True when either source differs from its baseline. For example, if the baseline level is
        /// kDetailedMask and the user picks kMax, this is true; picking kDetailedMask again makes
        /// it false.
        /// </summary>
        public bool HasUncommitedChanges => _performanceMonitorSettings.HasChanges || HasProgramTraceUncommittedChanges();

        /// <summary>
        /// Passes through the performance monitor settings' flag; program trace commits are not
        /// reflected here.
        /// </summary>
        public bool SaveInProgress => _performanceMonitorSettings.SaveInProgress;

        /// <summary>
        /// Включено ли перфоманс-логирование ЗПП
        /// </summary>
        public bool IsProgramTracesEnabled
        {
            // Holds the edited value; the applied value stays in _initialProgramTraceInfo until
            // Commit.
            get => _isProgramTracesEnabled;
            set
            {
                // Skips equal assignments so no notifications are raised and the channel is not
                // reset again.
                if (_isProgramTracesEnabled == value)
                {
                    return;
                }

                _isProgramTracesEnabled = value;
                // Raises notifications for this property and for HasUncommitedChanges through
                // ChangeTraceSetting.
                ChangeTraceSetting(nameof(IsProgramTracesEnabled));

                if (!_isProgramTracesEnabled)
                {
                    // Turning traces off also resets the channel, so a later Commit compares
                    // against _defaultChannelId. If the channel differs, this assignment raises
                    // its own change notifications.
                    SelectedProgramTraceChannel = _defaultChannelId;
                }
            }
        }

        /// <summary>
        /// Выбранный канал, в который следует перенаправлять трассировку перфоманса ЗПП
        /// </summary>
        public ChannelId SelectedProgramTraceChannel
        {
            // Edited value; EnableSelectedProgramTraces maps it to the actual channel set.
            get => _selectedProgramTraceChannel;
            set
            {
                // Equal assignments are ignored, including the reset from IsProgramTracesEnabled
                // when the default is already selected.
                if (_selectedProgramTraceChannel == value)
                {
                    return;
                }

                _selectedProgramTraceChannel = value;
                ChangeTraceSetting(nameof(SelectedProgramTraceChannel));
            }
        }

        /// <summary>
        /// Уровень трассировки ЗПП
        /// </summary>
        public TraceLevel SelectedProgramTraceLevel
        {
            get => _selectedProgramTraceLevel;

            set
            {
                // There is no equality check, so every assignment raises both notifications, even
                // for the same value.
                _selectedProgramTraceLevel = value;
                ChangeTraceSetting(nameof(SelectedProgramTraceLevel));
            }
        }

        /// <summary>
        /// Лимит по размеру логов ЗПП
        /// </summary>
        public uint ProgramTraceRotationSizeLimitMb
        {
            get => _programTraceRotationSizeLimitMb;
            set
            {
                // Stored as is and passed to TryEnableTraces as the rotation size limit on Commit;
                // this view model does not check the range.
                _programTraceRotationSizeLimitMb = value;
                ChangeTraceSetting(nameof(ProgramTraceRotationSizeLimitMb));
            }
        }

        /// <summary>
        /// Максимальный размер файла лога ЗПП
        /// </summary>
        public uint ProgramTraceMaxRotationFileSizeMb
        {
            get => _programTraceMaxRotationFileSizeMb;
            set
            {
                // Passed to TryEnableTraces as the maximum rotation file size on Commit.
                _programTraceMaxRotationFileSizeMb = value;
                ChangeTraceSetting(nameof(ProgramTraceMaxRotationFileSizeMb));
            }
        }

        /// <summary>
        /// Максимальное количество файлов лога ЗПП
        /// </summary>
        public uint ProgramTraceMaxFilesCount
        {
            get => _programTraceMaxFilesCount;
            set
            {
                // Passed to TryEnableTraces as the maximum file count on Commit.
                _programTraceMaxFilesCount = value;
                ChangeTraceSetting(nameof(ProgramTraceMaxFilesCount));
            }
        }

        /// <summary>
        /// Поддерживается ли перфоманс-логирование сервисов KES
        /// </summary>
        public bool IsPerfTraceSupported => _performanceMonitorSettings.IsPerformanceMonitorServiceSupported;

        /// <summary>
        /// Включено ли перфоманс-логирование сервисов KES
        /// </summary>
        public bool IsPerfTracesEnabled
        {
            // Every state except Disabled counts as enabled, TS_EnabledAtStartup included.
            get => _performanceMonitorSettings.GetSettings().TraceState != PerfTraceState.Disabled;
            set
            {
                // Enabling writes SelectedPerfTraceState. From Disabled this gives Enabled
                // through the fallback in that getter; disabling always writes Disabled.
                _performanceMonitorSettings.Apply(s => s.TraceState = value ? SelectedPerfTraceState : PerfTraceState.Disabled);
                // Apply only edits the pending settings; the service gets them when Commit calls
                // ApplyChanges, and Discard drops them through RevertChanges.
                RaisePropertyChanged(nameof(IsPerfTracesEnabled));
            }
        }

        /// <summary>
        /// Список состояний перфоманс трассировки
        /// </summary>
        public ObservableCollection<PerfTraceState> PerfTraceStates { get; private set; }

        /// <summary>
        /// Список уровней перфоманс трассировки
        /// </summary>
        public ObservableCollection<PerfTraceLevel> PerfTraceLevels { get; private set; }

        /// <summary>
        /// Список типов перфоманс трассировки
        /// </summary>
        public ObservableCollection<TraceType> PerfTraceTypes { get; private set; }

        /// <summary>
        /// Выбранное состояние перфоманс трассировки
        /// </summary>
        public PerfTraceState SelectedPerfTraceState
        {
            get
            {
                // Reads the pending settings, so the bound selection shows unsaved edits.
                PerfTraceState traceState = _performanceMonitorSettings.GetSettings().TraceState;
                // Any state outside _perfTraceStates, including Disabled, is shown as
                // PerfTraceStates[0], which is Enabled with the current list order. Reordering
                // _perfTraceStates changes this fallback.
                return traceState.In(_perfTraceStates) ? traceState : PerfTraceStates[0];
            }
            set
            { 
                // Enabled and TS_EnabledAtStartup both count as enabled in IsPerfTracesEnabled, so
                // changing between them keeps the toggle on.
                _performanceMonitorSettings.Apply(s => s.TraceState = value);
                RaisePropertyChanged(nameof(SelectedPerfTraceState));
            }
        }

        /// <summary>
        /// Выбранный уровень перфоманс трассировки
        /// </summary>
        public PerfTraceLevel SelectedPerfTraceLevel
        {
            // Read from the pending settings on every get; this view model does not cache it.
            get => _performanceMonitorSettings.GetSettings().TraceLevel;
            set
            {
                _performanceMonitorSettings.Apply(s => s.TraceLevel = value);
                RaisePropertyChanged(nameof(SelectedPerfTraceLevel));
            }
        }

        /// <summary>
        /// Выбранный тип перфоманс трассировки
        /// </summary>
        public TraceType SelectedPerfTraceType
        {
            // Read from the pending settings on every get, like the other performance trace
            // properties.
            get => _performanceMonitorSettings.GetSettings().TraceType;
            set
            {
                _performanceMonitorSettings.Apply(s => s.TraceType = value);
                RaisePropertyChanged(nameof(SelectedPerfTraceType));
            }
        }

        /// <summary>
        /// Максимальный размер файла перфоманс трассировки
        /// </summary>
        public uint PerfTraceMaxFileSize
        {
            // Read from the pending settings; the value is stored as is, and this code sets no
            // range.
            get => _performanceMonitorSettings.GetSettings().MaxRotationFileSizeInMb;
            set
            {
                _performanceMonitorSettings.Apply(s => s.MaxRotationFileSizeInMb = value);
                RaisePropertyChanged(nameof(PerfTraceMaxFileSize));
            }
        }

        /// <summary>
        /// Static, so all instances share it; it keeps the last state text that TraceState logged.
        /// </summary>
        private static string _traceChangingState = string.Empty;

        public void Commit()
        {
            // Logs the values about to be applied before any service call.
            TraceState(() => _traceChangingState = $"Start saving traces settings. IsProgramTraceEnabled: {IsProgramTracesEnabled}. IsPerfTracesEnabled: {IsPerfTracesEnabled}.");

            // The target is set before any work so that the saved notification at the end goes to
            // the main window.
            _settingsSavedNotifier.Target = GetSettingsSavedNotificationTarget();
            // Program traces are touched only when they differ from the baseline, so a
            // performance-only commit leaves the running program trace alone.
            if (HasProgramTraceUncommittedChanges())
            {
                if (IsProgramTracesEnabled)
                {
                    // Если переключились с Local channel на Local channel, то надо выключить, чтобы включить с новыми настройками
                    // Проблема с настройками аплоада из IWC
                    if (_initialProgramTraceInfo.ChannelId.In(ChannelId.InsideProduct, ChannelId.Ksc))
                    {
                        // An already running channel is stopped first so the new settings take
                        // effect. If stopping fails, TryDisableProgramTraceChannel has already
                        // reloaded the state and the enable is skipped.
                        if (TryDisableProgramTraceChannel(_initialProgramTraceInfo.ChannelId))
                        {
                            EnableSelectedProgramTraces();
                        }
                    }
                    else
                    {
                        // The baseline channel is neither InsideProduct nor Ksc, so nothing is
                        // stopped first.
                        EnableSelectedProgramTraces();
                    }
                }
                else
                {
                    // Пытаемся выключить кейс IWC, т.к. раньше он мог быть включен в установщике.
                    TryDisableProgramTraceChannel(_initialProgramTraceInfo.ChannelId, ChannelId.IdWorkChannel);
                }
            }

            // ApplyChanges runs only when there are pending performance edits; the baseline flag
            // is then refreshed from the applied settings.
            if (_performanceMonitorSettings.HasChanges)
            {

                TraceState(() => _traceChangingState = "PerformanceMonitorSettings changed. ApplyChanges.");
                _performanceMonitorSettings.ApplyChanges();
                UpdatePerfTraceInitialIsEnabled();
            }

            TraceState(() => _traceChangingState = "Traces enabled");
            // The current values become the new baseline. After a failed enable or disable,
            // Initialize has already reloaded them from the service, so the baseline then matches
            // that reloaded state.
            UpdateInitialProgramTracesState();

            // Overridable notification step that runs before the saved signal is sent.
            RaiseTraceChannelChanged();

            // Sent after every Commit, including one where a service call failed.
            _settingsSavedNotifier.NotifySettingsSaved();
        }

        public void Discard()
        {
            TraceState(() => _traceChangingState = "Discard traces settings");
            // When nothing differs, no state is restored and no notifications are raised.
            if (HasUncommitedChanges)
            {
                TraceState(() => _traceChangingState = "Discard proceed");
                // Program edits are reverted from the snapshot first, and pending performance
                // edits are dropped after.
                RestoreCurrentProgramTraceState();
                _performanceMonitorSettings.RevertChanges();
            }
        }

        /// <summary>
        /// Желаемое состояние главного окна
        /// </summary>
        /// <returns>Конфигурация состояния</returns>
        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() => new(MainWindowVisualState.StandardLayoutWithNavigationPanel, this);
        
        /// <summary>
        /// Explicit implementation, reachable only through the interface, and it gives the same
        /// target as Commit.
        /// </summary>
        SettingsSavedNotificationTarget ISettingsSavedNotificationDispatcher.GetTarget()
        {
            return GetSettingsSavedNotificationTarget();
        }

        /// <summary>
        /// By default it refreshes every binding, because the baseline and the derived flags have
        /// all changed.
        /// </summary>
        protected virtual void RaiseTraceChannelChanged()
        {
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Имя цели для <see cref="ISettingsSavedNotifier"/>
        /// </summary>
        /// <returns>Имя цели</returns>
        private SettingsSavedNotificationTarget GetSettingsSavedNotificationTarget()
        {
            // Always the product's main window. The same target is used for Commit and for
            // ISettingsSavedNotificationDispatcher.GetTarget.
            return SettingsSavedNotificationTarget.MainWindow;
        }

        /// <summary>
        /// Пытается выключить трассировку
        /// </summary>
        /// <param name="channelIds">Канал трассировки программного продукта</param>
        /// <returns>true если удалось отключить трассировку</returns>
        private bool TryDisableProgramTraceChannel(params ChannelId[] channelIds)
        {
            // The channel list appears only in the log text; TryDisableTraces is called without
            // arguments.
            TraceState(() => _traceChangingState = "Disabling before enable. TryDisable " + string.Join(", ", channelIds));
            
            // On failure the edited values are replaced with the service's current state so the
            // page shows what is really running.
            if (!_traceControlService.TryDisableTraces())
            {
                Trace.TraceError("TryDisableTraces failed");
                Initialize();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Включить выбранные настройки трассировки
        /// </summary>
        private void EnableSelectedProgramTraces()
        {
            // The log text uses the same mapping lookup as the enable call below.
            TraceState(() => _traceChangingState = $"ProgramTraceChannels TryEnable Channels: {string.Join(",", _saveProgramTraceChannelMapping[SelectedProgramTraceChannel])}. TraceLevel: {SelectedProgramTraceLevel}");
            
            // Passes the selected channel's mapped set. For example, Ksc enables Ksc together with
            // IdWorkChannel. The selected channel must be a key of the mapping, or the indexer
            // throws KeyNotFoundException.
            if (!_traceControlService.TryEnableTraces(SelectedProgramTraceLevel,
                    ProgramTraceMaxFilesCount,
                    ProgramTraceMaxRotationFileSizeMb,
                    ProgramTraceRotationSizeLimitMb,
                    _saveProgramTraceChannelMapping[SelectedProgramTraceChannel]))
            {
                Trace.TraceError("TryEnableTraces failed");
                // Reloads the actual state after a failed enable; Commit then adopts it as the
                // baseline.
                Initialize();
            }
        }

        /// <summary>
        /// Every program trace setter goes through here so that the Save and Cancel enablement is
        /// recomputed after each edit.
        /// </summary>
        private void ChangeTraceSetting(string propertyName)
        {
            RaisePropertyChanged(propertyName);
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// Выставляет начальный уровень и канал трассировки при открытии страницы
        /// </summary>
        private void Initialize()
        {
            // Called from the constructor and after a failed service call, and each time it
            // overwrites any unsaved program trace edits.
            Trace.TraceInformation("Initialize traces");
            // The supported channels and levels limit what is reported; the defaults fill in for
            // anything the service cannot supply.
            _initialProgramTraceInfo = _traceControlService.GetProgramTraceInfo(
                _supportedProgramTraceChannels,
                _supportedTraceLevels,
                _defaultChannelId,
                DefaultTraceLevel);
            Trace.TraceInformation($"Initialized program trace info. ChannelId: {_initialProgramTraceInfo.ChannelId}, TraceLevel: {_initialProgramTraceInfo.TraceLevel}, IsEnabled: {_initialProgramTraceInfo.IsEnabled} ProgramTraceMaxFilesCount: {_initialProgramTraceInfo.MaxFilesCount} MaxRotationFileSizeMb: {_initialProgramTraceInfo.MaxRotationFileSizeMb} ProgramTraceRotationSizeLimitMb: {_initialProgramTraceInfo.RotationSizeLimitMb}");
            // Fields are set directly rather than through the setters to avoid per-property
            // notifications and the channel reset in IsProgramTracesEnabled.
            _isProgramTracesEnabled = _initialProgramTraceInfo.IsEnabled;
            _selectedProgramTraceChannel = _initialProgramTraceInfo.ChannelId;
            _selectedProgramTraceLevel = _initialProgramTraceInfo.TraceLevel;
            _programTraceMaxFilesCount = _initialProgramTraceInfo.MaxFilesCount;
            _programTraceMaxRotationFileSizeMb = _initialProgramTraceInfo.MaxRotationFileSizeMb;
            _programTraceRotationSizeLimitMb = _initialProgramTraceInfo.RotationSizeLimitMb;
            
            // A single refresh covers every field just replaced.
            RaiseAllPropertiesChanged();
        }

        private void UpdatePerfTraceInitialIsEnabled()
        {
            // Uses the same test as IsPerfTracesEnabled, but on the state at the time of the call,
            // which is after load or after ApplyChanges.
            _initialPerfTracesIsEnabled = _performanceMonitorSettings.GetSettings().TraceState != PerfTraceState.Disabled;
            RaisePropertyChanged(nameof(IsAnyTracesRunning));
        }

        private bool HasProgramTraceUncommittedChanges()
        {
            // Compares every editable program trace field, and any single difference counts as
            // uncommitted.
            return _initialProgramTraceInfo.IsEnabled != IsProgramTracesEnabled ||
                _initialProgramTraceInfo.ChannelId != SelectedProgramTraceChannel ||
                _initialProgramTraceInfo.TraceLevel != SelectedProgramTraceLevel ||
                _initialProgramTraceInfo.MaxFilesCount != ProgramTraceMaxFilesCount ||
                _initialProgramTraceInfo.MaxRotationFileSizeMb != ProgramTraceMaxRotationFileSizeMb ||
                _initialProgramTraceInfo.RotationSizeLimitMb != ProgramTraceRotationSizeLimitMb;
        }

        private void UpdateInitialProgramTracesState()
        {
            // The snapshot is rebuilt from the current values rather than read back from the
            // service.
            _initialProgramTraceInfo = new ProgramTraceInfo(IsProgramTracesEnabled, SelectedProgramTraceChannel, SelectedProgramTraceLevel, ProgramTraceMaxFilesCount, ProgramTraceMaxRotationFileSizeMb,ProgramTraceRotationSizeLimitMb);
            RaisePropertyChanged(nameof(IsAnyTracesRunning));
        }

        private void RestoreCurrentProgramTraceState()
        {
            // The inverse of the snapshot step in UpdateInitialProgramTracesState: it writes the
            // fields directly, without notifications, and ends with one full refresh.
            _isProgramTracesEnabled = _initialProgramTraceInfo.IsEnabled;
            _selectedProgramTraceChannel = _initialProgramTraceInfo.ChannelId;
            _selectedProgramTraceLevel = _initialProgramTraceInfo.TraceLevel;
            _programTraceMaxFilesCount = _initialProgramTraceInfo.MaxFilesCount;
            _programTraceMaxRotationFileSizeMb = _initialProgramTraceInfo.MaxRotationFileSizeMb;
            _programTraceRotationSizeLimitMb = _initialProgramTraceInfo.RotationSizeLimitMb;
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// The delegate both sets _traceChangingState and returns the text, so the stored state and
        /// the logged line always match.
        /// </summary>
        private static void TraceState(Func<string> getState)
        {
            // The delegate is called once per log line, and the local time is appended in the
            // format hours:minutes:seconds:milliseconds day.month.year.
            Trace.TraceInformation($"{getState()} at {DateTime.Now:H:mm:ss:fff dd.MM.yy}");
        }
    }
}
