/*
 * Holds the editable webcam and microphone access-control state for the UI by combining three
 * sources: the monitoring task's own settings, which supply ControlOptions through the base class;
 * facade settings from ApplicationControlSettingsOverFacade, which hold the controlled flags and
 * access modes; and application compatibility settings, whose changes only trigger a notification.
 * Every editable value has an "original" snapshot, and HasChangesCore compares each value with its
 * snapshot and also asks the base and the facade controller for pending changes. Facade values
 * live in one _settings object, which is replaced whole when reloading from the facade (pending
 * state) or from the service (committed state), and a service reload also resynchronises the
 * facade controller. Saving passes the container first to the facade controller and then to the
 * base; on success the state is reloaded from the service, and on failure any pending edits are
 * reverted.
 */
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using HipsFacadeSettings = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings;
using CompatibilitySettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using TaskSettings = NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.TaskSettings;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class AudioVideoDeviceControlSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        private static ComponentTracer Trace => Tracer;

        public AudioVideoDeviceControlSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            TaskModifiersHolder taskSettingModifiersHolder,
            IPlatformSettingsManager settingsManager,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, configurationEventsSubscription, ProfileNameConverter.NativeNameToString(ProfileName.WebcamMonitor), taskSettingModifiersHolder, settingsSavedNotifier)
        {
            // settingsManager is used only inside this constructor, to pick up its three
            // controllers, and is checked before any of them is read.
            Guard.ArgumentIsNotNull(settingsManager);

            _settingsOverFacadeController = settingsManager.ApplicationControlSettingsOverFacade;
            // Forwarding the facade controller's change flag makes the UI re-evaluate HasChanges
            // when facade edits appear or are discarded.
            _settingsOverFacadeController.HasChangesChanged += (_, _) => RaiseHasChangesChanged();
            _settingsOverFacadeController.Changed += OnSettingsOverFacadeChanged;

            // Committed HIPS settings changes coming from the service trigger a reload from the
            // service side.
            _settingsController = settingsManager.ApplicationControlSettings;
            _settingsController.Changed += OnSettingsChanged;

            // ControlOptions comes from the task settings, and the snapshot is taken at once, so
            // it does not count as a pending change at start.
            var settings = GetSettings();
            ControlOptions = settings.ControlOptions;
            _originalControlOptions = ControlOptions;

            _appSettingsController = settingsManager.ApplicationSettings;
            ((IDeferredChanges)_appSettingsController).HasChangesChanged += (_, _) => RaiseHasChangesChanged();
            ((ISettings<CompatibilitySettings>)_appSettingsController).Changed += OnAppSettingsChanged;

            // These snapshot the notification fields as they stand at this point, so both flags
            // start without a pending change.
            _originalIsShowWebcamNotification = IsShowWebcamNotification;
            _originalIsShowMicrophoneNotification = IsShowMicrophoneNotification;

            // This must run last: it fills _settings, which the Enabled, WebcamMode and
            // MicrophoneMode getters dereference, and it sets the snapshots for both device modes.
            ReloadSettingsFromFacade();
        }

        private readonly ApplicationControlFacadeSettings _settingsOverFacadeController;
        private readonly PragueProfileSettings<CHipsSettings> _settingsController;
        private readonly ICompatibilityLayerSettings<CompatibilitySettings> _appSettingsController;

        /// <summary>
        /// Null until ReloadSettings first runs; it is passed to every Apply call on the facade
        /// controller.
        /// </summary>
        private HipsFacadeSettings _settings = null;
        /// <summary>
        /// Device-mode snapshots are rebased in ReloadSettings, not in RaiseChanged.
        /// </summary>
        private MediaDeviceAccessControlMode _originalWebcamMode;
        private MediaDeviceAccessControlMode _originalMicrophoneMode;
        private uint _originalControlOptions;
        private uint _controlOptions;
        private bool _originalIsShowWebcamNotification;
        private bool _originalIsShowMicrophoneNotification;
        private bool _isShowWebcamNotification;
        private bool _isShowMicrophoneNotification;

        /// <summary>
        /// Bulk mode is passed to the facade controller and to the base, so that both sides batch
        /// their writes together.
        /// </summary>
        public override bool IsBulkApply
        {
            set
            {
                _settingsOverFacadeController.IsBulkApply = value;
                base.IsBulkApply = value;
            }
        }

        /// <summary>
        /// Switch for Enable / Disable AVControl
        /// </summary>
        public override bool Enabled
        {
            // True only when both camera and microphone are controlled; with video true and
            // microphone false it reads false, so setting true writes both flags.
            get => _settings.VideoCamControlled && _settings.AudioMicControlled;
            set
            {
                if (Enabled == value)
                {
                    return;
                }

                // This also changes the base task state, which IsTaskRunning reports on its own.
                base.Enabled = value;

                // The getter still shows the old value here, because it reads _settings and not
                // the base.
                Trace.TraceInformation($"AudioVideo: Enabled = {Enabled} -> {value}");

                _settingsOverFacadeController.Apply(settings =>
                {
                    settings.VideoCamControlled = value;
                    settings.AudioMicControlled = value;
                }, _settings);

                RaiseHasChangesChanged();
            }
        }

        /// <summary>
        /// The base and the facade controller drop their pending edits first; the local values are
        /// then restored through their setters, which raise HasChangesChanged.
        /// </summary>
        public override void RevertChanges()
        {
            base.RevertChanges();
            _settingsOverFacadeController.RevertChanges();

            ControlOptions = _originalControlOptions;
            IsShowMicrophoneNotification = _originalIsShowMicrophoneNotification;
            IsShowWebcamNotification = _originalIsShowWebcamNotification;
            // This replaces _settings and the mode snapshots with the committed service values,
            // because the facade edits were just discarded.
            ReloadSettingsFromService();
        }

        public MediaDeviceAccessControlMode WebcamMode
        {
            get => _settings.VideoCamAccessControlMode;
            set
            {
                if (WebcamMode == value)
                {
                    return;
                }

                Trace.TraceInformation($"AudioVideo: WebcamMode = {WebcamMode} -> {value}");
                // The new mode reaches _settings through the facade controller, and HasChangesCore
                // then finds it differs from _originalWebcamMode.
                _settingsOverFacadeController.Apply(settings => settings.VideoCamAccessControlMode = value, _settings);
                RaiseHasChangesChanged();
            }
        }

        public MediaDeviceAccessControlMode MicrophoneMode
        {
            get => _settings.AudioMicAccessControlMode;
            set
            {
                if (MicrophoneMode == value)
                {
                    return;
                }

                Trace.TraceInformation($"AudioVideo: MicrophoneMode = {MicrophoneMode} -> {value}");
                _settingsOverFacadeController.Apply(settings => settings.AudioMicAccessControlMode = value, _settings);
                RaiseHasChangesChanged();
            }
        }

        /// <summary>
        /// Held only locally until ApplyPrivateSettings writes it into the task settings.
        /// </summary>
        public uint ControlOptions
        {
            get => _controlOptions;
            set
            {
                if (ControlOptions == value)
                {
                    return;
                }

                Trace.TraceInformation($"AudioVideo: ControlOptions = {ControlOptions} -> {value}");

                _controlOptions = value;
                RaiseHasChangesChanged();
            }
        }

        /// <summary>
        /// Held locally and compared with a snapshot that RaiseChanged refreshes.
        /// </summary>
        public bool IsShowWebcamNotification
        {
            get => _isShowWebcamNotification;
            set
            {
                if (IsShowWebcamNotification == value)
                {
                    return;
                }

                Trace.TraceInformation($"AudioVideo: IsShowWebcamNotification = {IsShowWebcamNotification} -> {value}");
                _isShowWebcamNotification = value;
                RaiseHasChangesChanged();
            }
        }

        public bool IsShowMicrophoneNotification
        {
            get => _isShowMicrophoneNotification;
            set
            {
                if (IsShowMicrophoneNotification == value)
                {
                    return;
                }

                Trace.TraceInformation($"AudioVideo: IsShowMicrophoneNotification = {IsShowMicrophoneNotification} -> {value}");
                _isShowMicrophoneNotification = value;
                RaiseHasChangesChanged();
            }
        }

        /// <summary>
        /// Reports the base task state, not the overridden Enabled that combines the two device
        /// flags.
        /// </summary>
        public bool IsTaskRunning => base.Enabled;

        /// <summary>
        /// The snapshots are rebased before the base raises Changed, so HasChanges afterwards
        /// reflects only edits made after this point.
        /// </summary>
        protected override void RaiseChanged()
        {
            _originalControlOptions = ControlOptions;
            _originalIsShowWebcamNotification = IsShowWebcamNotification;
            _originalIsShowMicrophoneNotification = IsShowMicrophoneNotification;
            base.RaiseChanged();
        }

        /// <summary>
        /// Any single difference makes this true, for example a WebcamMode that differs from
        /// _originalWebcamMode while every other value is unchanged.
        /// </summary>
        protected override bool HasChangesCore => base.HasChangesCore ||
                                                  _settingsOverFacadeController.HasChanges ||
                                                  _originalWebcamMode != WebcamMode ||
                                                  _originalMicrophoneMode != MicrophoneMode ||
                                                  _originalControlOptions != ControlOptions ||
                                                  _originalIsShowWebcamNotification != IsShowWebcamNotification ||
                                                  _originalIsShowMicrophoneNotification != IsShowMicrophoneNotification;

        protected override void ApplyPrivateSettings()
        {
            base.ApplyPrivateSettings();

            // ControlOptions is written into the task settings only when it differs from its
            // snapshot; the lambda returns the updated settings object to Apply.
            if (_originalControlOptions != ControlOptions)
            {
                Apply(settings =>
                {
                    settings.ControlOptions = ControlOptions;
                    return settings;
                });
            }
        }

        protected override void SaveSettings(ISettingsContainer settingsContainer)
        {
            Trace.TraceInformation($"Save settings");
            ((ISettingsSource)_settingsOverFacadeController).SaveSettings(settingsContainer);
            // The facade controller writes into the same container before the base does.
            base.SaveSettings(settingsContainer);
        }

        protected override void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            Trace.TraceInformation($"Save settings completed");
            ((ISettingsSource)_settingsOverFacadeController).OnSaveSettingsCompleted(settingsContainer, saveResult);
            base.OnSaveSettingsCompleted(settingsContainer, saveResult);

            if (saveResult == SaveSettingsResult.Success)
            {
                Trace.TraceInformation($"Save settings completed. Reload settings from service");
                // The reload brings in the values the service now holds and syncs the facade
                // controller with them.
                ReloadSettingsFromService();
            }
            else
            {
                // After a failed save, a revert happens only when edits are still pending;
                // RevertChanges itself reloads from the service.
                if (HasChanges)
                {
                    RevertChanges();
                    Trace.TraceInformation($"The changes have been reverted");
                }
            }
        }

        private void OnSettingsOverFacadeChanged(object o, EventArgs e)
        {
            // A facade change replaces the displayed device values, and Notify then tells
            // listeners.
            ReloadSettingsFromFacade();
            this.Notify();
        }

        private void OnSettingsChanged(object o, EventArgs e)
        {
            ReloadSettingsFromService();
            this.Notify();
        }

        private void OnAppSettingsChanged(object o, EventArgs e)
        {
            Trace.TraceInformation($"On app settings changed");
            this.Notify();
        }

        /// <summary>
        /// Unlike the service reload, this leaves the facade controller unsynced, so pending facade
        /// edits remain.
        /// </summary>
        private void ReloadSettingsFromFacade()
        {
            var setting = _settingsOverFacadeController.GetSettings();
            Trace.TraceMethodInfo($"VideoControlled={setting.VideoCamControlled}, AudioControlled={setting.AudioMicControlled}, VideoMode={setting.VideoCamAccessControlMode}, AudioMode={setting.AudioMicAccessControlMode}");
            ReloadSettings(setting);
            RaiseHasChangesChanged();
        }

        private void ReloadSettingsFromService()
        {
            var setting = _settingsOverFacadeController.GetServiceSettings();
            Trace.TraceMethodInfo($"VideoControlled={setting.VideoCamControlled}, AudioControlled={setting.AudioMicControlled}, VideoMode={setting.VideoCamAccessControlMode}, AudioMode={setting.AudioMicAccessControlMode}");
            ReloadSettings(setting);
            _settingsOverFacadeController.SyncSettingsWithService();
            RaiseHasChangesChanged();
        }

        /// <summary>
        /// Callers raise HasChangesChanged after this, because replacing the mode snapshots can
        /// change the HasChanges result.
        /// </summary>
        private void ReloadSettings(HipsFacadeSettings setting)
        {
            _settings = setting;
            _originalWebcamMode = _settings.VideoCamAccessControlMode;
            _originalMicrophoneMode = _settings.AudioMicAccessControlMode;
        }
    }
}
