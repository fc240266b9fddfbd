/*
 * Backs the split tunneling settings page. It keeps a commitable copy of the VPN client settings,
 * so edits from the page, the applications list and the add-applications dialog stay pending until
 * they are committed. Saving commits the copy through the settings manager and, unless the last
 * known state is disconnected, reconnects with the current location and profile. Cached connection
 * state and traffic leak prevention mode decide whether the kill switch counts as on, which
 * selects the confirmation shown before saving, toggling or leaving with pending edits. The
 * wrapper is rebuilt on activation and on external settings changes, and the applications list
 * view model is recreated each time so it edits the current wrapper.
 */
using System;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Settings.Services;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
    public sealed class SplitTunnelingSettingsViewModel : SettingsPageViewModelBase
    {
        /// <summary>
        /// Last connection state and leak prevention flag, read in the constructor and refreshed by
        /// OnConnectionStateChanged; IsKillSwitchEnabled and Reconnect read these cached values
        /// rather than querying the controller.
        /// </summary>
        private ConnectionState _currentState;
        private bool _trafficLeakPreventionMode;
        /// <summary>
        /// Replaced, not mutated, on activation without pending edits and on every external
        /// settings change, so anything holding the old instance stops seeing updates.
        /// </summary>
        private CommitableConfigurableValue<VpnClientSettings> _vpnClientSettings;

        private readonly IVpnConnectionController _vpnConnectionController;
        private readonly VpnConnectionEventsSubscription _vpnConnectionEventsSubscription;
        private readonly VpnClientSettingsManager _settingsManager;
        private readonly SplitTunnelingViewModelsFactory _splitTunnelingViewModelsFactory;

        public SplitTunnelingSettingsViewModel(
            VpnClientSettingsManager settingsManager,
            ISettingsNavigationController settingsNavigationController,
            IVpnConnectionController vpnConnectionController,
            NavigationControllers navigationControllers,
            VpnConnectionEventsSubscription vpnConnectionEventsSubscription,
            SplitTunnelingViewModelsFactory splitTunnelingViewModelsFactory)
            : base(navigationControllers, settingsNavigationController, TraceComponents.SplitTunneling)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(settingsNavigationController, nameof(settingsNavigationController));
            Guard.ArgumentIsNotNull(navigationControllers, nameof(navigationControllers));
            Guard.ArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
            Guard.ArgumentIsNotNull(splitTunnelingViewModelsFactory, nameof(splitTunnelingViewModelsFactory));

            _settingsManager = settingsManager;
            _vpnConnectionController = vpnConnectionController;
            _splitTunnelingViewModelsFactory = splitTunnelingViewModelsFactory;

            // Must follow the assignment of _settingsManager, because GetCurrentSettings reads its
            // Settings.
            _vpnClientSettings = GetCurrentSettings();

            _vpnConnectionEventsSubscription = vpnConnectionEventsSubscription;
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;

            var connectionInfo = _vpnConnectionController.GetConnectionInfo();
            _currentState = connectionInfo.State;
            _trafficLeakPreventionMode = connectionInfo.TrafficLeakPreventionMode;

            OpenHelpCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("SplitTunneling")));
            ApplyCommand = new DelegateCommand(SaveChanges);
            AddApplicationsDialogRequest = new InteractionRequest<SplitTunnelingAddApplicationsInteractionObject>();
            SaveChangesRequest = new SaveDataRequest();

            // The dialog view model gets the same settings wrapper as the page, and the completion
            // callback rebuilds the list so it reflects what the dialog changed.
            AddAppsCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Add applications dialog requested");

                var vm = new SplitTunnelingAddApplicationsInteractionObject(
                    splitTunnelingViewModelsFactory.CreateSplitTunnelingAddApplicationsViewModel(_vpnClientSettings));

                AddApplicationsDialogRequest.Raise(vm, () => UpdateSplitTunnelingViewModel());
            });

            UpdateSplitTunnelingViewModel();
        }

        public bool IsFeatureEnabled
        {
            get => _vpnClientSettings.Value.SplitTunnelingSettings.Enabled;
            set
            {
                if (_vpnClientSettings.Value.SplitTunnelingSettings.Enabled == value)
                {
                    return;
                }

                // Examples: turning off with pending edits and no kill switch gives
                // TurningOffSplitTunneling; turning on with no edits and the kill switch on gives
                // KillSwitchEnabled_TurningOnSplitTunneling; turning on with the kill switch off
                // gives null and the value is applied at once.
                ConfirmationReason? reason = GetChangeFeatureChangeConfirmationReason(value, _vpnClientSettings.HasChanges, IsKillSwitchEnabled());

                Tracer.TraceInformation($"Trying to change {nameof(IsFeatureEnabled)} to {value}, has changes = {_vpnClientSettings.HasChanges}, reason = {reason}");

                if (reason.HasValue)
                {
                    // The dialog type depends on the applications list's own uncommitted state,
                    // while the reason above depends on the whole wrapper's HasChanges.
                    var confirmationType = ApplicationsListViewModel.HasUncommitedChanges
                        ? ConfirmationType.UnsavedChanges
                        : ConfirmationType.Attention;

                    SaveChangesRequest.Raise(
                        new SaveChangesConfirmation(confirmationType, reason.Value, ConfirmationButtonReason.Simple),
                        () =>
                        {
                            Tracer.TraceInformation("Save and disable");
                            TrySetNewValue(value);
                        },
                        () =>
                        {
                            Tracer.TraceInformation("discard and disable");
                            _vpnClientSettings.Discard();
                        });
                }
                else
                {
                    TrySetNewValue(value);
                }

                // Raised on every path, including while the confirmation is pending, so the bound
                // control rereads the stored value.
                RaisePropertyChanged(nameof(IsFeatureEnabled));

                void TrySetNewValue(bool newValue)
                {
                    _vpnClientSettings.Value.SplitTunnelingSettings.Enabled = newValue;
                    // Toggling the feature is applied immediately: it commits all pending edits,
                    // including list changes, and may reconnect.
                    ApplyChanges();
                }

                ConfirmationReason? GetChangeFeatureChangeConfirmationReason(bool featureStatus, bool hasChanges, bool killSwitchEnabled)
                {
                    if (!featureStatus && hasChanges) return killSwitchEnabled ? ConfirmationReason.KillSwitchEnabled_TurningOffSplitTunneling : ConfirmationReason.TurningOffSplitTunneling;

                    if (killSwitchEnabled) return value ? ConfirmationReason.KillSwitchEnabled_TurningOnSplitTunneling : ConfirmationReason.KillSwitchEnabled_TurningOffSplitTunneling;

                    return null;
                }
            }
        }

        public TrafficBindMode TrafficBindMode
        {
            get => _vpnClientSettings.Value.SplitTunnelingSettings.Value.TrafficBindMode;
            set
            {
                // Only the pending copy changes here; nothing is committed until SaveChanges or
                // another apply path runs.
                _vpnClientSettings.Value.SplitTunnelingSettings.Value.TrafficBindMode = value;

                // The list is recreated against the updated settings before observers are told the
                // mode changed.
                UpdateSplitTunnelingViewModel();
                RaisePropertyChanged(nameof(TrafficBindMode));

                Tracer.TraceInformation($"{nameof(TrafficBindMode)} changed to {value}");
            }
        }

        public ApplicationsListViewModel ApplicationsListViewModel { get; private set; }

        public ICommand OpenHelpCommand { get; }
        public ICommand ApplyCommand { get; }
        public ICommand AddAppsCommand { get; }
        public InteractionRequest<SplitTunnelingAddApplicationsInteractionObject> AddApplicationsDialogRequest { get; }
        public SaveDataRequest SaveChangesRequest { get; }

        /// <summary>
        /// Bound to ApplyCommand. With the kill switch on the user must confirm first; rejecting
        /// leaves the pending edits in place.
        /// </summary>
        public void SaveChanges()
        {
            Tracer.TraceInformation("Apply new settings");

            if (IsKillSwitchEnabled())
            {
                SaveChangesRequest.Raise(
                    new SaveChangesConfirmation(
                        ConfirmationType.Attention,
                        ConfirmationReason.KillSwitchEnabled_SaveChanges,
                        ConfirmationButtonReason.Simple),
                    () =>
                    {
                        Tracer.TraceInformation("Apply changes confirmed");
                        ApplyChanges();
                    },
                    () =>
                    {
                        Tracer.TraceInformation("Apply changes rejected");
                    });

                return;
            }

            ApplyChanges();
        }

        /// <summary>
        /// Commit comes before reconnecting so the new connection is made after the settings reach
        /// the settings manager.
        /// </summary>
        private void ApplyChanges()
        {
            SaveSettings();
            Reconnect();
        }

        private void Reconnect()
        {
            // Uses the cached state, so any state other than Disconnected leads to a reconnect
            // attempt.
            if (_currentState is ConnectionState.Disconnected)
            {
                Tracer.TraceInformation("Reconnect not required");
                return;
            }

            var connectionInfo = _vpnConnectionController.GetConnectionInfo();

            // An optimal location or proxy location is passed as NativeConstants.OptimalLocationId
            // instead of the concrete location currently in use; profile and other details are
            // copied from the live connection info.
            var connectionSettings = new ConnectionSettings
            {
                Location = connectionInfo.IsOptimalLocation ? NativeConstants.OptimalLocationId : connectionInfo.Location,
                ProxyLocation = connectionInfo.IsOptimalProxyLocation
                    ? Option.FromReference(NativeConstants.OptimalLocationId)
                    : connectionInfo.ProxyLocation,
                Reason = ActionReason.ActionReasonChangeLocation,
                ReconnectCondition = ReconnectCondition.ReconnectConditionConnected,
                Profile = connectionInfo.Profile
            };

            // A failed reconnect is only traced; the committed settings stay saved.
            if (!_vpnConnectionController.Connect(connectionSettings))
            {
                Tracer.TraceWarning("Reconnect after SplitTunneling settings changing was unsuccessful");
            }
        }

        public override void Activate()
        {
            base.Activate();
            // Settings changes are observed only while the page is active; Deactivate removes this
            // handler.
            _settingsManager.Changed += OnSettingsChanged;
            // Reloads the settings and rebuilds the list on each activation because the settings may
            // have changed while the page was hidden; edits not yet applied are kept.
            if (!_vpnClientSettings.HasChanges)
            {
                _vpnClientSettings = GetCurrentSettings();
            }
            UpdateSplitTunnelingViewModel();
            RaiseAllPropertiesChanged();
        }

        public override void Deactivate()
        {
            _settingsManager.Changed -= OnSettingsChanged;
            base.Deactivate();
        }

        protected override void NavigateBack()
        {
            // Without pending edits the page navigates back directly; otherwise both dialog
            // outcomes end by navigating back, after either applying or discarding.
            if (_vpnClientSettings.HasChanges)
            {
                var confirmationReason = IsKillSwitchEnabled()
                    ? ConfirmationReason.KillSwitchEnabled_LeaveSplitTunneling
                    : ConfirmationReason.LeaveSplitTunneling;

                Tracer.TraceInformation($"Trying to navigate back with unsaved changes. Reason: {confirmationReason}");

                SaveChangesRequest.Raise(
                    new SaveChangesConfirmation(ConfirmationType.UnsavedChanges, confirmationReason, ConfirmationButtonReason.Leave),
                    () =>
                    {
                        Tracer.TraceInformation("Save and exit");
                        ApplyChanges();
                        base.NavigateBack();
                    },
                    () =>
                    {
                        Tracer.TraceInformation("Discard and exit");
                        _vpnClientSettings.Discard();
                        base.NavigateBack();
                    });

                return;
            }

            base.NavigateBack();
        }

        /// <summary>
        /// True only when the cached state is not Disconnected and leak prevention mode is on.
        /// </summary>
        private bool IsKillSwitchEnabled() => _currentState is not ConnectionState.Disconnected && _trafficLeakPreventionMode;

        private void UpdateSplitTunnelingViewModel()
        {
            Tracer.TraceInformation("Reload applications list");

            // Always creates a new list view model bound to the current wrapper, so it must run
            // after every replacement of _vpnClientSettings.
            ApplicationsListViewModel = _splitTunnelingViewModelsFactory.CreateApplicationsListViewModel(_vpnClientSettings);
            RaisePropertyChanged(nameof(ApplicationsListViewModel));
        }

        private void OnConnectionStateChanged(ConnectionState oldState, ConnectionInfo connectionInfo)
        {
            Tracer.TraceInformation($"Connection state changed, reason - {connectionInfo.ActionReason}");

            // Only the cache is updated; pending edits and the list are left as they are.
            _currentState = connectionInfo.State;
            _trafficLeakPreventionMode = connectionInfo.TrafficLeakPreventionMode;
        }

        private void SaveSettings()
        {
            Tracer.TraceInformation("Save settings");
            _vpnClientSettings.Commit();
        }

        private void OnSettingsChanged(object sender, EventArgs eventArgs)
        {
            Tracer.TraceInformation("Settings changed");

            // The whole wrapper is rebuilt from the manager's current settings, so pending edits
            // held in the previous wrapper are dropped here.
            _vpnClientSettings = GetCurrentSettings();

            UpdateSplitTunnelingViewModel();
            RaiseAllPropertiesChanged();
        }

        private CommitableConfigurableValue<VpnClientSettings> GetCurrentSettings()
        {
            // Wraps the manager's current settings with a callback that hands a settings object to
            // _settingsManager.Apply and a copier that deep-copies through EkaStructHelper.
            return new CommitableConfigurableValue<VpnClientSettings>(
                _settingsManager.Settings,
                settings => { _settingsManager.Apply(settings); },
                source => (VpnClientSettings)EkaStructHelper.DeepCopy(source));
        }
    }
}
