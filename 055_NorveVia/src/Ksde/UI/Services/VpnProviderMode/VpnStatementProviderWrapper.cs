/*
 * Wraps the native statement provider and keeps a cached copy of the accepted VPN statement and
 * its provider. It raises VpnStatementsAcceptanceChanged when acceptance changes. The cache is
 * filled at construction, refreshed on each native acceptance event, and also set directly by
 * AcceptStatement. TryGetAcceptedVpnStatement and IsVpnStatementAcceptedForProvider query the
 * native provider each time instead of reading the cache. The native event is subscribed through a
 * weak handler wrapper.
 */
using System;
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.VpnProviderMode;
public sealed class VpnStatementProviderWrapper
{
  public event Action VpnStatementsAcceptanceChanged = delegate { };
 
  /// <summary>
  /// Cached: null when the last refresh found no accepted statement. DeclineStatement does not
  /// clear it by itself.
  /// </summary>
  public IVpnStatement? AcceptedVpnStatement { get; private set; }
 
  public VpnProvider? VpnProviderFromAcceptedStatement { get; private set; }

  public VpnStatementProviderWrapper(
    IVpnStatementProvider vpnStatementProvider,
    VpnStatementProviderEventsSubscription vpnStatementProviderEvents)
  {
    _tracer = ComponentTracer.Get(TraceComponents.VpnProvider, this);
    _vpnStatementProvider = vpnStatementProvider.EnsureArgumentIsNotNull();
    _vpnStatementProviderEvents = vpnStatementProviderEvents.EnsureArgumentIsNotNull();

    SubscribeOnAcceptanceStateChangedEvent(_vpnStatementProviderEvents);
    UpdateAcceptedVpnStatement();
  }
  
 
  /// <summary>
  /// Queries the native provider, not the cache; false when nothing is accepted or the accepted
  /// statement is for another provider.
  /// </summary>
  public bool IsVpnStatementAcceptedForProvider(VpnProvider provider) =>
    TryGetAcceptedVpnStatement(out var statement) && statement!.GetInfo().Config.VpnProvider == provider;
 
  public bool TryGetAcceptedVpnStatement(out IVpnStatement? statement)
  {
    _tracer.TraceInformation("Try to get accepted vpn statement.");
    var res = _vpnStatementProvider.GetAcceptedStatement(out statement);
    // sOk means a statement is accepted and sFalse means none; any other code is reported through
    // Guard.Assert. True is returned only for sOk.
    var isValidState = res.In(ResultCode.sOk, ResultCode.sFalse);
    Guard.Assert(isValidState, $"GetAcceptedStatement call failed, resultCode={res}");
    return res == ResultCode.sOk;
  }
  
 
  public IVpnStatement GetStatementForProvider(VpnProvider provider)
  {
    _tracer.TraceInformation($"Get statement for provider:{provider}");
    // The config carries only the provider.
    return _vpnStatementProvider.GetStatement(new VpnStatementConfig() { VpnProvider = provider });
  }
  
 
  public void AcceptStatement(IVpnStatement statement)
  {
    Guard.ArgumentIsNotNull(statement);
    _tracer.TraceInformation($"Accept statement for {statement.GetInfo().Config.VpnProvider} provider.");
    statement.SetAcceptanceState(true);
    // Native state is set before the cache, and the event is raised here directly rather than
    // waiting for the native acceptance event.
    AcceptedVpnStatement = statement;
    VpnProviderFromAcceptedStatement = statement.GetInfo().Config.VpnProvider;
    VpnStatementsAcceptanceChanged();
  }

 
  public void DeclineStatement(IVpnStatement statement)
  {
    Guard.ArgumentIsNotNull(statement);
    _tracer.TraceInformation($"Decline statement for {statement.GetInfo().Config.VpnProvider} provider.");
    // Only the native state changes; the cache and the event are left to the native acceptance
    // event.
    statement.SetAcceptanceState(false);
  }
  
  private void SubscribeOnAcceptanceStateChangedEvent(VpnStatementProviderEventsSubscription vpnStatementProviderEvents)
  {
    // The lambda gives the weak wrapper the way to detach itself from the native event.
    vpnStatementProviderEvents.OnAcceptanceStateChangedEvent +=
      WeakEventHandler.Wrap<VpnStatementProviderEvents.OnAcceptanceStateChangedHandler>(
        OnAcceptanceStateChangedEvent, (h) => vpnStatementProviderEvents.OnAcceptanceStateChangedEvent -= h);
  }
  
  private void OnAcceptanceStateChangedEvent(IVpnStatement statement)
  {
    _tracer.TraceInformation($"Recieved {nameof(OnAcceptanceStateChangedEvent)}. " +
                                $"Going to try to updated accepted vpn statement and call event.");
    // The cache is refreshed before raising the event, so handlers such as the GUI mode
    // calculation read the new AcceptedVpnStatement.
    UpdateAcceptedVpnStatement();
    VpnStatementsAcceptanceChanged();
  }

  private void UpdateAcceptedVpnStatement()
  {
    _tracer.TraceInformation("Start updating accepted vpn statement.");
    var res = TryGetAcceptedVpnStatement(out var statement);
    if (res)
    {
      _tracer.TraceInformation($"Successfully revcieved accepted vpn statement for provider: " +
                               $"{statement!.GetInfo().Config.VpnProvider}.");
      // Both cached fields are always set or cleared together, so the provider matches the stored
      // statement.
      AcceptedVpnStatement = statement;
      VpnProviderFromAcceptedStatement = statement.GetInfo().Config.VpnProvider;
    }
    else
    {
      _tracer.TraceInformation($"There is no accepted vpn statement.");
      AcceptedVpnStatement = null;
      VpnProviderFromAcceptedStatement = null;
    }
  }
  
  private readonly IVpnStatementProvider _vpnStatementProvider;
  private readonly VpnStatementProviderEventsSubscription _vpnStatementProviderEvents;
  private readonly ComponentTracer _tracer;
}
