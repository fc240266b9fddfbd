/*
 * Runs a short UI flow after the native layer reports a forced VPN provider switch. Switch info
 * comes from the detector at startup or from the subscription's started and updated events, and
 * UpdateSwitchInfoAndStartLogicIfNeeded picks an initial step from the two licenses and the live
 * connection. The flow advances only while the main window is activated. Each MoveToNextStep call,
 * from window activation, notification closing or statement acceptance, goes NotStarted, then the
 * initial step, then completion, raising the step event on real changes and disconnecting the VPN
 * on entering the statement step. Once completed, the flow stays blocked until a new
 * switch-started event arrives.
 */
using System;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange
{
    public sealed class VpnProviderEmergencyChangeLogic
    {
        /// <summary>
        /// When false, a newly activated flow stays Active at NotStarted until
        /// OnMainWindowActivated moves it on.
        /// </summary>
        private bool _isMainWindowActivated;
        /// <summary>
        /// Chosen by HasInitialStepFromInfo. MoveToNextStep jumps here from NotStarted, including
        /// after a window-close rollback.
        /// </summary>
        private VpnProviderEmergencyChangeLogicStep _initialStep;
        private readonly VpnProviderForcedSwitchScenarioEventsSubscription _vpnProviderForcedSwitchEventsSubscription;
        private readonly IVpnConnectionController _vpnConnectionController;
        private readonly RegionalInfoProvider _regionalInfoProvider;
        public event Action<VpnProviderEmergencyChangeLogicStep, Option<VpnProviderForcedSwitchInfo>> VpnProviderEmergencyChangeLogicStepChanged = (VpnProviderEmergencyChangeLogicStep step, Option< VpnProviderForcedSwitchInfo> info) => { };

        public Option<VpnProviderForcedSwitchInfo> LastSwitchInfo { get; private set; } = Option<VpnProviderForcedSwitchInfo>.None;

        /// <summary>
        /// Latch that makes UpdateSwitchInfoAndStartLogicIfNeeded ignore further info. It is set by
        /// CompleteUiScenario and cleared only by the switch-started event.
        /// </summary>
        private bool _uiScenarioCompleted = false;
        private readonly object _logicSyncer = new object();

        public VpnProviderEmergencyChangeLogic(IVpnProviderForcedSwitchDetector vpnProviderForcedSwitchDetector, VpnProviderForcedSwitchScenarioEventsSubscription vpnProviderForcedSwitchEventsSubscription,
            IVpnConnectionController vpnConnectionController, RegionalInfoProvider regionalInfoProvider)
        {
            Guard.ArgumentIsNotNull(vpnProviderForcedSwitchDetector, nameof(vpnProviderForcedSwitchDetector));

            _vpnProviderForcedSwitchEventsSubscription = Guard.EnsureArgumentIsNotNull(vpnProviderForcedSwitchEventsSubscription, nameof(vpnProviderForcedSwitchEventsSubscription));
            _vpnConnectionController = Guard.EnsureArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
            _regionalInfoProvider = Guard.EnsureArgumentIsNotNull(regionalInfoProvider, nameof(regionalInfoProvider));
            Initialize(vpnProviderForcedSwitchDetector);
        }

        public VpnProviderEmergencyChangeLogicStep Step { get; private set; }
        public VpnProviderEmergencyChangeLogicState State { get; private set; }

        public void UpdateSwitchInfoAndStartLogicIfNeeded(VpnProviderForcedSwitchInfo info)
        {
            // Every MoveToNextStep caller holds this lock, and CompleteUiScenario re-enters it;
            // Monitor locks are re-entrant, so this is allowed on the same thread.
            lock (_logicSyncer)
            {
                Trace.TraceInformation($"New VPN provider switch info.\nOld license info: {info.OldProviderLicense.Dump()},\nNew license info: {info.NewProviderLicense.Dump()}");

                if (_uiScenarioCompleted)
                {
                    Trace.TraceWarning("VPN provider change logic ui scenario already completed, skip activating");
                    return;
                }

                // Updated info during an active flow changes neither the initial step nor
                // LastSwitchInfo.
                if (State != VpnProviderEmergencyChangeLogicState.Inactive)
                {
                    Trace.TraceWarning("VPN provider change logic already active, skip activating");
                    return;
                }

                _regionalInfoProvider.ResetRegonalInfo();

                if (HasInitialStepFromInfo(info, out VpnProviderEmergencyChangeLogicStep initialStep))
                {
                    _initialStep = initialStep;
                    Trace.TraceInformation($"VPN provider switch detected, activate logic with initial step={_initialStep}, main window activated={_isMainWindowActivated}");
                    State = VpnProviderEmergencyChangeLogicState.Active;
                    LastSwitchInfo = Option.Some(info);

                    // If the window is not active, the flow waits as Active with Step at
                    // NotStarted, and OnMainWindowActivated starts it later.
                    if (_isMainWindowActivated)
                    {
                        Trace.TraceInformation("Start VPN provider emergency switch logic on trigger");
                        MoveToNextStep();
                    }
                }
                else
                {
                    Trace.TraceInformation("VPN provider switch detected, but no matching scenario was found, complete logic");
                    // Step is still NotStarted here, so completing sets the same step and raises
                    // no step event; subscribers see nothing, only the disconnect happens.
                    DisconnectVpnConnection();
                    CompleteUiScenario();
                }
            }
        }

        /// <summary>
        /// Recognises one scenario: the old license is in Protected traffic mode and the new one is
        /// Premium but unavailable because of NotAvailableInRegion. With the kill switch on and the
        /// VPN connected or connecting, it starts at the kill-switch notification. With the kill
        /// switch off, or on while disconnected, it goes straight to the VPN statement. On false,
        /// step stays NotStarted.
        /// </summary>
        public bool HasInitialStepFromInfo(VpnProviderForcedSwitchInfo info, out VpnProviderEmergencyChangeLogicStep step)
        {
            LicenseInfo oldProviderLicense = info.OldProviderLicense;
            LicenseInfo newProviderLicense = info.NewProviderLicense;
            // Read live from the native controller, so the chosen step reflects the connection at
            // the moment the info arrives.
            ConnectionInfo connectionInfo = _vpnConnectionController.GetConnectionInfo();
            bool isKillSwitchOn = connectionInfo.TrafficLeakPreventionMode;
            bool isConnectedOrConnecting = connectionInfo.IsConnectedOrConnecting();

            Trace.TraceInformation($"Trying to define VPN provider emergency change logic scenario. Parameters: KillSwitch is on={isKillSwitchOn}, is connected or connecting={isConnectedOrConnecting}");

            step = VpnProviderEmergencyChangeLogicStep.NotStarted;

            if (oldProviderLicense.TrafficMode == TrafficMode.Protected && newProviderLicense.LicenseMode == LicenseMode.Premium &&
                newProviderLicense.UnavailableLicenseModeInfo.HasValue && newProviderLicense.UnavailableLicenseModeInfo.Value.Reason == UnavailableLicenseModeReason.NotAvailableInRegion)
            {
                if (isKillSwitchOn && isConnectedOrConnecting)
                {
                    step = VpnProviderEmergencyChangeLogicStep.PremiumToPremiumWithKillSwitchOnNotification;
                }
                else
                {
                    step = VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement;
                }

                return true;
            }

            Trace.TraceWarning("Unknown VPN provider emergency change logic scenario");
            return false;
        }

        public void OnMainWindowActivated()
        {
            lock (_logicSyncer)
            {
                _isMainWindowActivated = true;

                // The Step check keeps a reactivated window from restarting a flow that is already
                // showing a step.
                if (State == VpnProviderEmergencyChangeLogicState.Active && Step == VpnProviderEmergencyChangeLogicStep.NotStarted)
                {
                    Trace.TraceInformation("Start VPN provider emergency switch logic on main window activated");
                    MoveToNextStep();
                }
            }
        }

        public void OnMainWindowDeactivated()
        {
            lock (_logicSyncer)
            {
                _isMainWindowActivated = false;
            }
        }

        public void OnMainWindowClosed()
        {
            lock (_logicSyncer)
            {
                if (State == VpnProviderEmergencyChangeLogicState.Active)
                {
                    Trace.TraceInformation("Rollback VPN provider emergency switch logic on main window closed");
                    // The rollback raises no event and does not disconnect. State stays Active, so
                    // the next activation replays the flow from _initialStep.
                    SetCurrentStepSilently(VpnProviderEmergencyChangeLogicStep.NotStarted);
                }
            }
        }

        /// <summary>
        /// These callbacks take _logicSyncer around the step change. MoveToNextStep relies on the State
        /// check to ignore calls after the flow is done.
        /// </summary>
        public void OnEmergencyNotificationClosed()
        {
            Trace.TraceInformation("Emergency notification closed");
            lock (_logicSyncer)
            {
                MoveToNextStep();
            }
        }

        public void OnVpnStatementAccepted()
        {
            Trace.TraceInformation("VPN statement accepted");
            lock (_logicSyncer)
            {
                MoveToNextStep();
            }
        }

        private void Initialize(IVpnProviderForcedSwitchDetector vpnProviderForcedSwitchDetector)
        {
            Trace.TraceInformation("Initialize VPN provider emergency change logic");
            _vpnProviderForcedSwitchEventsSubscription.OnSwitchStartedEvent += OnVpnProviderSwitchStartedEvent;
            _vpnProviderForcedSwitchEventsSubscription.OnSwitchInfoUpdatedEvent += OnVpnProviderSwitchInfoUpdatedEvent;
            _vpnProviderForcedSwitchEventsSubscription.OnSwitchCompletedEvent += OnVpnProviderSwitchCompletedEvent;

            ResultCode resultCode = vpnProviderForcedSwitchDetector.IsDetected(out VpnProviderForcedSwitchInfo info);

            // ResultWarning is not logged as a failure but does not start the flow either; only
            // sOk passes the detected info on.
            if (resultCode.NotIn(ResultCode.sOk, ResultCode.ResultWarning))
            {
                Trace.TraceError($"IVpnProviderForcedSwitchDetector::IsDetected call failed, err={resultCode} (0x{(int)resultCode:X})");
            }
            else if (resultCode == ResultCode.sOk)
            {
                UpdateSwitchInfoAndStartLogicIfNeeded(info);
            }
        }

        private void OnVpnProviderSwitchStartedEvent(VpnProviderForcedSwitchInfo info)
        {
            Trace.TraceInformation("On VPN provider switch started event");
            // Clearing the latch lets a new switch run even after an earlier flow completed;
            // updated-info events do not clear it.
            _uiScenarioCompleted = false;
            UpdateSwitchInfoAndStartLogicIfNeeded(info);
        }

        private void OnVpnProviderSwitchInfoUpdatedEvent(VpnProviderForcedSwitchInfo info)
        {
            Trace.TraceInformation("On VPN provider switch info updated event");
            UpdateSwitchInfoAndStartLogicIfNeeded(info);
        }

        private void OnVpnProviderSwitchCompletedEvent()
        {
            Trace.TraceInformation("On VPN provider switch completed event");
            // LastSwitchInfo is cleared only after completion, so the step event raised inside
            // CompleteUiScenario still carries the old info.
            CompleteUiScenario();
            LastSwitchInfo = Option<VpnProviderForcedSwitchInfo>.None;
        }

        private void MoveToNextStep()
        {
            // Makes late notification or statement callbacks harmless after completion, because
            // CompleteUiScenario marks the state Inactive first.
            if (State == VpnProviderEmergencyChangeLogicState.Inactive)
            {
                Trace.TraceWarning("Logic is innactive, skip moving to next step");
                return;
            }

            // Kill-switch path: NotStarted goes to the notification, closing it goes to the
            // statement, and accepting it completes. Otherwise NotStarted goes to the statement,
            // and accepting it completes. Any other step is only logged.
            switch (Step)
            {
                case VpnProviderEmergencyChangeLogicStep.NotStarted:
                    SetCurrentStep(_initialStep);
                    break;
                case VpnProviderEmergencyChangeLogicStep.PremiumToPremiumWithKillSwitchOnNotification:
                    SetCurrentStep(VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement);
                    break;
                case VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement:
                    CompleteUiScenario();
                    break;
                default:
                    Trace.TraceError($"Cannot move to next step in logic, current step={Step}");
                    break;
            }
        }

        private void CompleteUiScenario()
        {
            Trace.TraceInformation("Complete VPN provider change logic ui scenario");

            // The lock is released before SetCurrentStep. When called from the switch-completed
            // event, which holds no lock, the step change and its event therefore run unlocked.
            lock (_logicSyncer)
            {
                if (_uiScenarioCompleted)
                {
                    Trace.TraceWarning("Ui scenario already completed, skip completion");
                    return;
                }

                _uiScenarioCompleted = true;
                // State becomes Inactive before the step reset, so MoveToNextStep calls that
                // arrive afterwards return early.
                State = VpnProviderEmergencyChangeLogicState.Inactive;
            }

            SetCurrentStep(VpnProviderEmergencyChangeLogicStep.NotStarted);
        }

        private void SetCurrentStep(VpnProviderEmergencyChangeLogicStep step)
        {
            VpnProviderEmergencyChangeLogicStep oldStep = Step;
            Step = step;

            Trace.TraceInformation($"VPN provider emergency switch logic step changed: old={oldStep}, new={step}");

            if (step == VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement)
            {
                // The disconnect, tagged with the SwitchProvider reason, happens before
                // subscribers are told about the statement step.
                DisconnectVpnConnection();
            }

            // The event fires only on a real change, so completing a flow that never left
            // NotStarted notifies no one.
            if (oldStep != step)
            {
                VpnProviderEmergencyChangeLogicStepChanged.Invoke(step, LastSwitchInfo);
            }
        }

        private void SetCurrentStepSilently(VpnProviderEmergencyChangeLogicStep step)
        {
            Trace.TraceInformation($"VPN provider emergency switch logic step changed silently: old={Step}, new={step}");
            // Unlike SetCurrentStep, this neither raises the step event nor disconnects.
            Step = step;
        }

        private void DisconnectVpnConnection()
        {
            Trace.TraceInformation("Disconnect VPN");

            var disconnectionSettings = new DisconnectionSettings { ActionReason = ActionReason.SwitchProvider };
            _vpnConnectionController.Disconnect(disconnectionSettings);
        }

        /// <summary>
        /// One tracer shared by all instances, tagged with the emergency-change component.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.VpnProviderEmergencyChange);
    }
}
