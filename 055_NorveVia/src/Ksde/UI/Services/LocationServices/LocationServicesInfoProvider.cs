/*
 * Caches two platform states for UI code: the reason WLAN access is limited, used as the
 * location-services state, and the Wi-Fi protection state. Each is read once at construction and
 * then replaced by values pushed through the two event subscriptions. Each push updates the cached
 * field first and then raises the matching public event with the new value. Readers poll through
 * the two getters or listen to the events.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;
using CoreResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.Ksde.UI.Services.LocationServices;

public sealed class LocationServicesInfoProvider
{
    public LocationServicesInfoProvider(
        OptionalService<IWiFiProtectionStateController> wiFiProtectionStateController,
        WiFiProtectionStateEventsSubscription wiFiProtectionStateEventsSubscription,
        IWlanAccessLimitationStatus wlanAccessLimitationStatus,
        WlanAccessLimitationStatusEventsSubscription wlanAccessLimitationStatusEventsSubscription)
    {
        _wiFiProtectionStateController = wiFiProtectionStateController.EnsureArgumentIsNotNull();
        _wiFiProtectionStateEventsSubscription = wiFiProtectionStateEventsSubscription.EnsureArgumentIsNotNull();
        _wlanAccessLimitationStatus = wlanAccessLimitationStatus.EnsureArgumentIsNotNull();
        _wlanAccessLimitationStatusEventsSubscription = wlanAccessLimitationStatusEventsSubscription.EnsureArgumentIsNotNull();

        // Both handlers are attached before the initial values are read, and the handlers only
        // overwrite the cached fields.
        _wiFiProtectionStateEventsSubscription.OnStateChangedEvent +=
            OnProtectionStateChangedEvent;
        _wlanAccessLimitationStatusEventsSubscription.OnFunctionalityLimitationReasonChangedEvent +=
            OnFunctionalityLimitationReasonChangedEvent;

        _locationServicesState = InitializeLocationServicesState();
        _protectionState = InitializeProtectionState();
    }

    /// <summary>
    /// A null cache means the initial query was rejected and no change event has arrived yet; that
    /// case is reported as NoLocationPermission.
    /// </summary>
    public WlanAccessLimitationReason GetLocationServicesState()
    {
        return _locationServicesState ?? WlanAccessLimitationReason.NoLocationPermission;
    }

    public WifiProtectionState GetWifiProtectionState()
    {
        return _protectionState;
    }

    public event DataEventHandler<WlanAccessLimitationReason>? LocationServicesStateChanged;

    public event DataEventHandler<WifiProtectionState>? ProtectionStateChanged;

    private void OnFunctionalityLimitationReasonChangedEvent(WlanAccessLimitationReason stateReason)
    {
        _tracer.TraceInformation($"{nameof(OnFunctionalityLimitationReasonChangedEvent)}: new state - {stateReason}");
        // Once set from an event, the field is never null again, which keeps the assertion in
        // NotifyLocationServicesStateChanged true.
        _locationServicesState = stateReason;
        NotifyLocationServicesStateChanged();
    }

    private void OnProtectionStateChangedEvent(WiFiProtectionState state)
    {
        _tracer.TraceInformation($"{nameof(WiFiProtectionStateEvents.OnStateChangedEvent)}: new protection state - {state}");
        // Only the inner State value is kept; the rest of the event payload is discarded.
        _protectionState = state.State;
        ProtectionStateChanged?.Invoke(this, new(_protectionState));
    }

    private WlanAccessLimitationReason? InitializeLocationServicesState()
    {
        WlanAccessLimitationReason state = default;
        var resultCode = _wlanAccessLimitationStatus.GetFunctionalityLimitationReason(out state);

        _tracer.TraceInformation($"{nameof(IWlanAccessLimitationStatus.GetFunctionalityLimitationReason)} resultCode - {resultCode}, state - {state}");

        // Only sOk and AllowSilentSituationRepair make the output state usable; any other result
        // code yields null.
        if (resultCode.In(CoreResultCode.sOk, CoreResultCode.AllowSilentSituationRepair))
            return state;
        return null;
    }

    private WifiProtectionState InitializeProtectionState()
    {
        // Without the optional controller, the state starts as UNDEFINED and changes only when a
        // protection event arrives.
        return _wiFiProtectionStateController.IsAvailable
            ? _wiFiProtectionStateController.ServiceInstance.GetProtectionState().State
            : WifiProtectionState.UNDEFINED;
    }

    private void NotifyLocationServicesStateChanged()
    {
        Guard.Assert(_locationServicesState.HasValue);
        LocationServicesStateChanged?.Invoke(this, new(_locationServicesState.Value));
    }

    /// <summary>
    /// Null stands for unknown and is mapped by GetLocationServicesState.
    /// </summary>
    private WlanAccessLimitationReason? _locationServicesState;

    private WifiProtectionState _protectionState;

    private readonly OptionalService<IWiFiProtectionStateController> _wiFiProtectionStateController;

    private readonly WiFiProtectionStateEventsSubscription _wiFiProtectionStateEventsSubscription;

    private readonly IWlanAccessLimitationStatus _wlanAccessLimitationStatus;

    private readonly WlanAccessLimitationStatusEventsSubscription _wlanAccessLimitationStatusEventsSubscription;

    private readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.WiFiNetwork);
}
