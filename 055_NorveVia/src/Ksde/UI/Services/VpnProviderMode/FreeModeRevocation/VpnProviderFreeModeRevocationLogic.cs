/*
 * Tracks whether a VPN provider's free mode is being revoked, and whether the user has confirmed
 * the notice about it. The constructor first subscribes to the scenario's start and completion
 * events, then asks the detector once, so a revocation that is already under way shows up in
 * FreeModeRevocationInfo. The start event resets regional info, stores the revocation info and
 * raises RevocationStarted. The completion event clears the confirmation flag in user settings,
 * sets the info back to None and raises RevocationCompleted.
 * IsFreeModeRevocationInProgressAndNotConfirmed combines the stored info with the persisted flag,
 * and ConfirmFreeModeRevocation sets that flag.
 */
using System;
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Garratra;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.VpnProviderMode.FreeModeRevocation;

public sealed class VpnProviderFreeModeRevocationLogic
{
  /// <summary>
  /// Starts with an empty delegate, so raising the event needs no null check even when nothing is
  /// subscribed.
  /// </summary>
  public event Action RevocationStarted = delegate { };
 
  public event Action RevocationCompleted = delegate { };
 
  /// <summary>
  /// None when no revocation is known. It becomes Some either through detection in the constructor
  /// or through the started event, and stays Some until the completed event resets it.
  /// </summary>
  public Option<VpnProviderFreeModeRevocationInfo> FreeModeRevocationInfo { get; private set; } = Option.None<VpnProviderFreeModeRevocationInfo>();
  
  public VpnProviderFreeModeRevocationLogic(
    UserSettingsStorage userSettingsStorage,
    RegionalInfoProvider regionalInfoProvider,
    IVpnProviderFreeModeRevocationDetector vpnProviderFreeModeRevocationDetector,
    VpnProviderFreeModeRevocationScenarioEventsSubscription vpnProviderFreeModeRevocationScenarioEventsSubscription)
  {
    _userSettingsStorage = userSettingsStorage.EnsureArgumentIsNotNull();
    _regionalInfoProvider = regionalInfoProvider.EnsureArgumentIsNotNull();
    _vpnProviderFreeModeRevocationDetector = vpnProviderFreeModeRevocationDetector.EnsureArgumentIsNotNull();
    _vpnProviderFreeModeRevocationScenarioEventsSubscription = vpnProviderFreeModeRevocationScenarioEventsSubscription.EnsureArgumentIsNotNull();

    // Subscription comes before the one-off detection: detection covers a revocation that began
    // earlier, and the handlers cover those reported later.
    Subscribe();

    // Any result other than sOk leaves the info as None.
    if (TryDetectedFreeModeRevocation(out var freeModeRevocationInfo))
    {
      UpdateFreeModeRevocationInfo(freeModeRevocationInfo);
    }
  }
  
  public bool IsFreeModeRevocationInProgressAndNotConfirmed()
  {
    var inProgress = FreeModeRevocationInfo.HasValue;
    var confirmed = _userSettingsStorage.IsFreeModeRevocationConfirmed;
    _tracer.TraceInformation($"Vpn provider free mode revocation in progress: {inProgress} " +
                             $"and revocatrion notification was confirmed: {confirmed}.");
    // Example: with info Some and the flag false, this returns true. After
    // ConfirmFreeModeRevocation it returns false, until the completion event clears the flag
    // again.
    return inProgress && !confirmed;
  }
  
  public void ConfirmFreeModeRevocation()
  {
    _tracer.TraceInformation("Free mode revocation notification was confirmed. Setup a flag in the user registry.");
    // The flag stays true until OnRevocationCompletedEvent sets it back to false.
    _userSettingsStorage.IsFreeModeRevocationConfirmed = true;
  }
  
  private void Subscribe()
  {
    _vpnProviderFreeModeRevocationScenarioEventsSubscription.OnRevocationStartedEvent += OnRevocationStartedEvent;
    _vpnProviderFreeModeRevocationScenarioEventsSubscription.OnRevocationCompletedEvent += OnRevocationCompletedEvent;
  }

  private void OnRevocationStartedEvent(VpnProviderFreeModeRevocationInfo vpnProviderFreeModeRevocationInfo)
  {
    _tracer.TraceInformation($"Handle the {nameof(OnRevocationStartedEvent)} event. " +
                             $"Need to refresh regional settings, set {nameof(FreeModeRevocationInfo)} " +
                             $"and show free mode revocation notification.");
    // Regional info is reset first and the info is stored next, so handlers of RevocationStarted
    // already see FreeModeRevocationInfo as Some.
    _regionalInfoProvider.ResetRegonalInfo();
    UpdateFreeModeRevocationInfo(vpnProviderFreeModeRevocationInfo);
    RevocationStarted();
  }

  private void OnRevocationCompletedEvent()
  {
    _tracer.TraceInformation($"Handle the {nameof(OnRevocationCompletedEvent)} event. " +
                             $"Reset {nameof(FreeModeRevocationInfo)} to None.");
    // Clearing the flag means a later revocation is reported as not confirmed again.
    _userSettingsStorage.IsFreeModeRevocationConfirmed = false;
    FreeModeRevocationInfo = Option.None<VpnProviderFreeModeRevocationInfo>();
    RevocationCompleted();
  }

  private bool TryDetectedFreeModeRevocation(out VpnProviderFreeModeRevocationInfo vpnProviderFreeModeRevocationInfo)
  {
    var result = _vpnProviderFreeModeRevocationDetector.IsDetected(out vpnProviderFreeModeRevocationInfo);
    _tracer.TraceInformation($"{nameof(_vpnProviderFreeModeRevocationDetector.IsDetected)} returned the result: {result}.");
    // Every code other than sOk, failures included, counts as no revocation.
    return result == ResultCode.sOk;
  }

  private void UpdateFreeModeRevocationInfo(VpnProviderFreeModeRevocationInfo vpnProviderFreeModeRevocationInfo)
  {
    _tracer.TraceInformation("Updating vpn provider free mode revocation info. " +
                             $"The Revocation info is: {vpnProviderFreeModeRevocationInfo.Dump()}");
    FreeModeRevocationInfo = Option.Some(vpnProviderFreeModeRevocationInfo);
  }

  private readonly UserSettingsStorage _userSettingsStorage;
  private readonly IVpnProviderFreeModeRevocationDetector _vpnProviderFreeModeRevocationDetector;
  private readonly VpnProviderFreeModeRevocationScenarioEventsSubscription _vpnProviderFreeModeRevocationScenarioEventsSubscription;
  private readonly RegionalInfoProvider _regionalInfoProvider;
  
  private readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.VpnProviderFreeModeRevocation);
}
