/*
 * Keeps an editable working copy of the application-control facade settings next to a snapshot of
 * the last loaded or saved state, and pushes edits to the settings manager. The constructor loads
 * the service settings and snapshots them. Apply builds new settings from the working copy and
 * then either applies them at once or, in bulk mode, only raises events. ApplyChanges calls
 * SetSettings: success re-snapshots, and cancel reloads from the service. A container save goes
 * through SaveSettings and OnSaveSettingsCompleted, and HasChanges stays true between those two
 * calls.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Services;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using System;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.Services.Settings {

    public sealed class ApplicationControlFacadeSettings : BaseLogic, ISettingsWithDeferred<Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings>
    {
        /// <summary>
        /// When true, Apply only updates the working copy and raises events, and a failed
        /// ApplyChanges keeps the edits instead of reloading.
        /// </summary>
        private bool _isBulkApply;

        /// <summary>
        /// Working copy that Apply edits and that SetSettings and container saves send out.
        /// </summary>
        private Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings _settings;
        /// <summary>
        /// Deep copy of the working copy taken after the last load or successful save;
        /// HasChangesCore compares the working copy against it.
        /// </summary>
        private Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings _originalSettings;

        private readonly ISettingsManagerStatisticsService _statistics;
        private readonly IApplicationControlSettings _settingsManager;
        private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;

        private bool _saveInProgress;
        /// <summary>
        /// Guards every read and write of the snapshot.
        /// </summary>
        private readonly object _lockOriginalSettings = new object();

        public ApplicationControlFacadeSettings(
            SettingsKind settingsKind,
            [NotNull] ISettingsManagerStatisticsService statistics,
            [NotNull] IApplicationControlSettings settingsManager,
            [NotNull] Lazy<ISettingsSavedNotifier> settingsSavedNotifier) : base("ApplicationControl")
        {
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
            _settingsSavedNotifier = Guard.EnsureArgumentIsNotNull(settingsSavedNotifier);
            _statistics = Guard.EnsureArgumentIsNotNull(statistics);
            SettingsKind = settingsKind;

            // The working copy must be assigned before ResetOriginalSettings, which deep-copies
            // it.
            _settings = GetServiceSettings();
            ResetOriginalSettings();
        }

        public SettingsKind SettingsKind { get; }

        /// <summary>
        /// Compares the settings the service holds now with the working copy, so it is true when no
        /// edits are pending against the service.
        /// </summary>
        bool ISettings<Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings>.IsDefault => GetServiceSettings().Equals(_settings);

        public event EventHandler Changed;

        public bool IsBulkApply
        {
            get => _isBulkApply;
            set
            {
                Tracer.TraceInformation($"ApplicationControlFacadeSettings change bulk apply to {value}");
                _isBulkApply = value;
            }
        }

        /// <summary>
        /// Stays true for the whole of a container save, whatever the comparison says.
        /// </summary>
        public bool HasChanges => SaveInProgress || HasChangesCore;

        public bool SaveInProgress
        {
            get => _saveInProgress;
            private set
            {
                // The event fires only on a real transition of the flag.
                if (_saveInProgress == value)
                    return;
                _saveInProgress = value;
                RaiseHasChangesChanged();
            }
        }

        public event EventHandler HasChangesChanged;

        string ISettingsSource.Name => "ApplicationControlFacade Settings";

        public void ApplyChangesSync()
            => ApplyChanges();

        public void ApplyChanges()
        {
            Tracer.TraceInformation("Apply application control settings");

            // HasChanges includes SaveInProgress, so a call made during a container save still
            // reaches SetSettings.
            if (!HasChanges)
            {
                Tracer.TraceInformation($"ApplyChanges: settings have no changes.");
                return;
            }

            var result = _settingsManager.SetSettings(_settings);
            switch (result)
            {
                case ResultCode.sOk:
                    Tracer.TraceInformation($"ApplyChanges: settings saved.");
                    // The snapshot is taken before the events are raised, so handlers already see
                    // HasChanges as false.
                    ResetOriginalSettings();
                    RaiseChanged();
                    RaiseHasChangesChanged();
                    NotifySettingsSavedIfNeeded();
                    break;
                case ResultCode.eOperationCanceled:
                    Tracer.TraceInformation($"ApplyChanges: settings canceled.");
                    // On cancel, the edits are discarded by reloading from the service.
                    RevertChanges();
                    break;
                default:
                    Tracer.TraceError($"Settings not saved. Result code: {result}.");
                    // In bulk mode, the failed edits stay in the working copy and still count as
                    // changes; otherwise they are replaced by the service's settings.
                    if(!IsBulkApply)
                    {
                        RevertChanges();
                    }
                    break;
            }
        }

        public void RevertChanges()
        {
            Tracer.TraceInformation("Revert application control settings");
            SyncSettingsWithService();
            RaiseChanged();
            RaiseHasChangesChanged();
        }

        public void SyncSettingsWithService()
        {
            // Replaces both copies without raising events; RevertChanges raises them afterwards.
            _settings = GetServiceSettings();
            ResetOriginalSettings();
        }

        public void Apply(Func<Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings, Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings> getNewSettings, SettingsSecurityLevel? level = null)
        {
            Guard.ArgumentIsNotNull(getNewSettings);

            // The callback receives the current working copy, not the service settings, and its
            // result replaces the working copy wholesale.
            _settings = getNewSettings(GetSettings());

            if (!IsBulkApply)
            {
                ApplyChanges();
            }
            else
            {
                RaiseChanged();
                RaiseHasChangesChanged();
            }
        }

        Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings ISettings<Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings>.GetResetLevelSettings()
        {
            throw new NotImplementedException();
        }

        public Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings GetSettings()
            => _settings;

        public Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings GetServiceSettings()
            => _settingsManager.GetSettings();

        /// <summary>
        /// Reads from the service rather than the working copy, then casts the field to the policy
        /// enum.
        /// </summary>
        public Platform.NativeInterop.Enums.AppCtrl.facade.product.ui.HipsFacadePolicy GetPolicyMandatoriedFields()
            => (Platform.NativeInterop.Enums.AppCtrl.facade.product.ui.HipsFacadePolicy) GetServiceSettings().PolicyMandatoriedFields;

        public Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings GetOriginalSettings()
        {
            lock (_lockOriginalSettings)
            {
                return _originalSettings;
            }
        }

        void ISettings<Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings>.ResetSettingsToDefault() => throw new NotImplementedException();

        /// <summary>
        /// Relies on the Equals method of the settings type for the comparison.
        /// </summary>
        private bool HasChangesCore
        {
            get
            {
                var currentSettings = GetSettings();
                var originalSettings = GetOriginalSettings();

                return !currentSettings.Equals(originalSettings);
            }
        }

        private void RaiseHasChangesChanged()
        {
            HasChangesChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RaiseChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        void ISettingsSource.SaveSettings(ISettingsContainer settingsContainer)
        {
            Guard.ArgumentIsNotNull(settingsContainer);

            // From here until OnSaveSettingsCompleted, HasChanges reports true.
            SaveInProgress = true;
            settingsContainer.AddFacadeSettings(_settings);
        }

        void ISettingsSource.OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            // The flag is cleared for every result; Cancelled leaves both the edits and the
            // snapshot as they are.
            SaveInProgress = false;

            switch (saveResult)
            {
                case SaveSettingsResult.Success:
                    ResetOriginalSettings();
                    RaiseHasChangesChanged();
                    // Passes the container so that it can suppress the saved notification.
                    NotifySettingsSavedIfNeeded(settingsContainer);
                    _statistics.SettingsChanged(this);
                    break;
                case SaveSettingsResult.Error:
                    RevertChanges();
                    break;
                case SaveSettingsResult.Cancelled:
                    break;
            }
        }

        private void ResetOriginalSettings()
        {
            lock (_lockOriginalSettings)
            {
                _originalSettings = _settings.DeepCopy();
            }
        }

        private void NotifySettingsSavedIfNeeded(ISettingsContainer settingsContainer = null)
        {
            // With no container, as on the ApplyChanges path, the notifier always fires; with a
            // container, it fires only when SupressSettingsSavedNotification is false.
            if (!(settingsContainer?.SupressSettingsSavedNotification ?? false))
            {
                _settingsSavedNotifier.Value.NotifySettingsSaved();
            }
        }

    }
}
