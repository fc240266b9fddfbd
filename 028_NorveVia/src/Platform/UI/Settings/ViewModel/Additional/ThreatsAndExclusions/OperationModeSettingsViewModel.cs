/*
 * Drives a settings page for four boolean options: advanced disinfection, interactive mode,
 * deleting suspicious objects and Device Guard compatibility. Reads and edits go through a
 * committable transaction opened on the application settings monitor, so changes stay pending
 * until `Commit` applies them through an aggregate builder. `Discard` throws away both the pending
 * transaction and any monitor changes. `Activate` reopens the transaction and subscribes to its
 * events, and `Deactivate` unsubscribes; the two are meant to be called in pairs. `Changed` is
 * raised on each local edit and each outside change, so a host can refresh its commit state.
 */
using System;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BackupSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Settings.ViewModel.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Mvvm.Commands;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    public sealed class OperationModeSettingsViewModel : LockedPolicyBindableViewModel<Settings>,
                                                         IDefferedChangesViewModel
    {
        /// <summary>
        /// Starts with a delegate from `EmptyDelegate.For`, and the class invokes `Changed`
        /// directly without a null check.
        /// </summary>
        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        public OperationModeSettingsViewModel(IPlatformSettingsManager settingsManager,
                                              ISettingsApplier settingsApplier,
                                              Lazy<IDeviceGuardCompatibilityState> deviceGuardCompatibilityStateProvider,
                                              ProductType productType)
            : base("GeneralSettings")
        {
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(settingsApplier);
            _deviceGuardCompatibilityStateProvider = Guard.EnsureArgumentIsNotNull(deviceGuardCompatibilityStateProvider);

            // `IsKes` is true only for `DaldarioEndpointSecurity`, and it feeds both visibility
            // rules below.
            IsKes = productType == ProductType.DaldarioEndpointSecurity;
            _applicationSettingsMonitor = settingsManager.ApplicationSettings;
            _settingsApplier = settingsApplier;

            // Opens the first transaction so that `Model` has a value before any property is read.
            UpdateSettings();
            UpdateDeviceGuardCompatibilitySettingVisibility();

            // Each property below reads and writes through the same name it registers here.
            Bind(nameof(UseAdvancedDisinfection), s => s.OperatingMode.EnableAdvancedDisinfection.Value);
            Bind(nameof(UseInteractiveMode), s => s.UserInteraction.EnableInteractiveMode.Value);
            Bind(nameof(DeleteSuspicious), s => s.UserInteraction.DeleteSuspicious.Value);

            Bind(nameof(UseDeviceGuardCompatibility), s => s.EnableDeviceGuardCompatibility.Value);
        }

        public bool DeleteSuspicious
        {
            get
            {
                return GetValue<bool>(nameof(DeleteSuspicious));
            }
            set
            {
                // The log reads the getter before `SetValue`, so it shows the old value next to
                // the new one.
                Tracer.TraceInformation($"DeleteSuspicious = {DeleteSuspicious} -> {value} not committed");
                SetValue(nameof(DeleteSuspicious), value);
                RefreshCommitState(nameof(DeleteSuspicious));
            }
        }

        public bool UseAdvancedDisinfection
        {
            get
            {
                return GetValue<bool>(nameof(UseAdvancedDisinfection));
            }
            set
            {
                SetValue(nameof(UseAdvancedDisinfection), value);
                RefreshCommitState(nameof(UseAdvancedDisinfection));
            }
        }

        /// <summary>
        /// Example: a non-KES product on Windows Server shows the option, KES on a desktop shows
        /// it, and only KES on a server or multi-session system hides it.
        /// </summary>
        public bool IsUseAdvancedDisinfectionVisible => !(OperatingSystemInfo.IsWindowsServer || OperatingSystemInfo.IsWindowsMultiSession) || !IsKes;

        public bool IsKes { get; }

        public bool UseInteractiveMode
        {
            get
            {
                return GetValue<bool>(nameof(UseInteractiveMode));
            }
            set
            {
                SetValue(nameof(UseInteractiveMode), value);
                RefreshCommitState(nameof(UseInteractiveMode));
            }
        }

        public bool UseDeviceGuardCompatibility
        {
            get
            {
                return GetValue<bool>(nameof(UseDeviceGuardCompatibility));
            }
            set
            {
                SetValue(nameof(UseDeviceGuardCompatibility), value);
                RefreshCommitState(nameof(UseDeviceGuardCompatibility));
            }
        }

        public bool IsUseDeviceGuardCompatibilityVisible
        {
            get => _isUseDeviceGuardCompatibilityVisible;
            set => SetProperty(ref _isUseDeviceGuardCompatibilityVisible, value);
        }

        /// <summary>
        /// Changes count as pending if either the transaction or the underlying monitor holds
        /// unsaved edits.
        /// </summary>
        public bool HasUncommitedChanges => _applicationSettingsMonitor.HasChanges || _applicationSettings.HasChanges;

        public bool SaveInProgress => _applicationSettingsMonitor.SaveInProgress;

        public void Activate()
        {
            // Each activation replaces the transaction, and the handlers are then attached to the
            // new one. `Deactivate` detaches from that same object because nothing else replaces
            // it in between.
            UpdateSettings();
            _applicationSettings.Configured += OnAppSettingsConfigured;
            _applicationSettings.ValueChanged += OnAppSettingsValueChanged;

            UpdateDeviceGuardCompatibilitySettingVisibility();
        }

        public void Deactivate()
        {
            _applicationSettings.Configured -= OnAppSettingsConfigured;
            _applicationSettings.ValueChanged -= OnAppSettingsValueChanged;
        }

        public void Commit()
        {
            Tracer.TraceInformation("Application General Settings commit");

            // The transaction is committed into the monitor before the monitor joins the
            // aggregate, so the applied settings include the pending edits. If applying is
            // cancelled, `Discard` is called back.
            ISettingsAggregateBuilder settingsAggregateBuilder = _settingsApplier.MakeAggregateBuilder();

            _applicationSettings.Commit();
            settingsAggregateBuilder.AddSettings(_applicationSettingsMonitor);

            settingsAggregateBuilder.OnSettingsCancelled(Discard).Build().ApplySettings();

            // Refreshes every binding, because the committed values may differ from what the page
            // last showed.
            RaiseAllPropertiesChanged();
        }

        public void Discard()
        {
            Tracer.TraceInformation("Revert Application General Settings changes");
            // The transaction is discarded first, then the monitor is reverted, so neither the
            // pending edits nor the monitor-level changes survive.
            _applicationSettings.Discard();
            _applicationSettingsMonitor.RevertChanges();

            RaiseAllPropertiesChanged();
        }

        protected override Settings Model => _applicationSettings.Value;

        /// <summary>
        /// Edits go into the pending transaction, not straight into the monitor.
        /// </summary>
        protected override void ChangeModel(Action<Settings> change) => _applicationSettings.Configure(change);

        private void RefreshCommitState(string propertyName)
        {
            RaisePropertyChanged(propertyName);
            RaisePropertyChanged(nameof(HasUncommitedChanges));
            // The event fires after the property notifications, so handlers see the updated
            // `HasUncommitedChanges`.
            Changed.Invoke(this, EventArgs.Empty);
        }

        private void OnAppSettingsConfigured()
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
            Tracer.TraceInformation("Operation mode settings - app settings configured");
            Changed.Invoke(this, EventArgs.Empty);
        }

        private void OnAppSettingsValueChanged(Settings __, Settings ___)
        {
            // The handler can't tell which option changed, so it refreshes them all.
            RaiseAllPropertiesChanged();
            Tracer.TraceInformation("Operation mode settings - app settings value changed");
            Changed.Invoke(this, EventArgs.Empty);
        }

        private void UpdateSettings()
        {
            Tracer.TraceInformation("Update operation mode settings");
            // Replaces any earlier transaction; uncommitted edits held only in the old one are no
            // longer reachable from here.
            _applicationSettings = _applicationSettingsMonitor.BeginCommitableTransaction<Settings>();

            RaiseAllPropertiesChanged();
        }

        private void UpdateDeviceGuardCompatibilitySettingVisibility()
        {
            if (!IsKes)
            {
                // The native query fills this through `ref`, so it needs a starting value.
                DeviceGuardCompatibilityState deviceGuardCompatibilityState = 0;
                // The option is visible only when the query succeeds and reports a state other
                // than `NotPresent`. Because the provider is `Lazy`, it is created only on this
                // non-KES path.
                IsUseDeviceGuardCompatibilityVisible = _deviceGuardCompatibilityStateProvider.Value.GetDeviceGuardCompatibilityState(ref deviceGuardCompatibilityState)
                    && deviceGuardCompatibilityState.NotIn(
                        DeviceGuardCompatibilityState.NotPresent);

            }
            else
            {
                IsUseDeviceGuardCompatibilityVisible = false;
            }
        }

        private readonly ISettingsApplier _settingsApplier;
        private readonly ICompatibilityLayerSettings<Settings> _applicationSettingsMonitor;

        private bool _isUseDeviceGuardCompatibilityVisible;
        private ICommitableConfigurableValue<Settings> _applicationSettings;
        private readonly Lazy<IDeviceGuardCompatibilityState> _deviceGuardCompatibilityStateProvider;
    }
}
