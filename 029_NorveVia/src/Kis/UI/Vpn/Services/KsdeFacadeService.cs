/*
 * Wraps the KSDE facade from a provider to expose VPN connection state, remaining traffic and
 * subscription URLs as Option values, giving None when the facade cannot be reached. When the
 * facade connects, the service refetches the VPN events subscription interface and the state. When
 * it disconnects, the service drops them and reports a Disconnected state. Native VPN state events
 * are subscribed only while at least one VpnConnectionStateChanged handler is registered.
 */
namespace NorveVia.Kis.UI.Vpn.Services;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using VpnStatus = NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.ConnectionState;

public sealed class KsdeFacadeService
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("VpnIntegration");

    private readonly NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeProvider _ksdeUiFacadeProvider;
    private readonly KsdeFacadeConnectionEventsSubscription _ksdeFacadeConnectionEventsSubscription;
    /// <summary>
    /// Registered handlers. The list is also the lock object, so the first-add and last-remove
    /// checks and the matching native subscription change happen together.
    /// </summary>
    private readonly List<Action<Option<VpnConectionState>>> _vpnConnectionStateChangedEventHandlers =
        new List<Action<Option<VpnConectionState>>>();

    /// <summary>
    /// Interface from the facade for subscribing to VPN state events; it is None while the facade
    /// is unavailable.
    /// </summary>
    private Option<IKsdeVpnConnectionEventsSubscription> _vpnStateEventsSubscription = Option<IKsdeVpnConnectionEventsSubscription>.None;
    private Option<KsdeVpnConnectionEvents> _vpnStateEvents = Option<KsdeVpnConnectionEvents>.None;

    public event Action<Option<VpnConectionState>> VpnConnectionStateChanged
    {
        add
        {
            lock (_vpnConnectionStateChangedEventHandlers)
            {
                // The first handler triggers the native subscription, so no native events are
                // listened to while nobody is interested.
                if (_vpnConnectionStateChangedEventHandlers.None())
                {
                    Subscribe();
                }

                _vpnConnectionStateChangedEventHandlers.Add(value);
            }
        }

        remove
        {
            lock (_vpnConnectionStateChangedEventHandlers)
            {
                _vpnConnectionStateChangedEventHandlers.Remove(value);

                // Removing the last handler releases the native subscription; when nothing was
                // subscribed, Unsubscribe only traces and resets state.
                if (_vpnConnectionStateChangedEventHandlers.None())
                {
                    Unsubscribe();
                }
            }
        }
    }

    public KsdeFacadeService(
        IKsdeFacadeProvider ksdeUiFacadeProvider,
        KsdeFacadeConnectionEventsSubscription ksdeFacadeConnectionEventsSubscription)
    {
        Guard.ArgumentIsNotNull(ksdeUiFacadeProvider);
        Guard.ArgumentIsNotNull(ksdeFacadeConnectionEventsSubscription);

        _ksdeUiFacadeProvider = ksdeUiFacadeProvider;
        _ksdeFacadeConnectionEventsSubscription = ksdeFacadeConnectionEventsSubscription;

        // Fetched up front so a handler added later can subscribe at once; if the facade is not
        // available yet, this stays None until OnFacadeConnected refetches it.
        _vpnStateEventsSubscription = GetVpnChangeStateSubscriptionInterface();

        _ksdeFacadeConnectionEventsSubscription.OnFacadeConnectedEvent += OnFacadeConnected;
        _ksdeFacadeConnectionEventsSubscription.OnFacadeDisconnectedEvent += OnFacadeDisconnected;

        ConnectionState = GetVpnState();
    }

    public Option<VpnConectionState> ConnectionState { get; private set; }

    public Option<RemainingTrafficInfo> GetTrafficInfo()
    {
        if (!TryGetFacade(out IKsdeFacadeAdapter facade))
        {
            return Option.None<RemainingTrafficInfo>();
        }

        RemainingTrafficInfo trafficInfo = default;
        ResultCode result = facade.GetTrafficInfo(out trafficInfo);

        // On failure the out value is discarded and None is returned.
        if (result != ResultCode.sOk)
        {
            Tracer.TraceError($"Can't get traffic info, code={result}");

            return Option.None<RemainingTrafficInfo>();
        }

        return Option.FromReference(trafficInfo);
    }

    public Option<string> GetSubscriptionUrl(string controlItem)
    {
        if (!TryGetFacade(out IKsdeFacadeAdapter facade))
        {
            return Option.None<string>();
        }

        string subscriptionUrl = default;
        ResultCode result = facade.GetSubscriptionUrl(controlItem, out subscriptionUrl);

        // Unlike GetTrafficInfo, a failed call is only traced, and the result is still wrapped
        // from whatever the out parameter holds.
        if (result != ResultCode.sOk)
        {
            Tracer.TraceError($"Can't get VPN subscription URL, code={result}");
        }

        return Option.FromReference(subscriptionUrl);
    }

    private Option<VpnConectionState> GetVpnState()
    {
        if (!TryGetFacade(out IKsdeFacadeAdapter facade))
        {
            return Option.None<VpnConectionState>();
        }

        VpnConectionState connectionState = default;
        ResultCode result = facade.GetVpnState(out connectionState);

        if (result != ResultCode.sOk)
        {
            Tracer.TraceError($"Can't get VPN state, code={result}");
        }

        return Option.FromReference(connectionState);
    }

    private Option<IKsdeVpnConnectionEventsSubscription> GetVpnChangeStateSubscriptionInterface()
    {
        if (!TryGetFacade(out IKsdeFacadeAdapter facade))
        {
            return Option.None<IKsdeVpnConnectionEventsSubscription>();
        }

        IKsdeVpnConnectionEventsSubscription vpnConnectionEventsSubscription = default;
        ResultCode result = facade.GetVpnConnectionEventsSubscription(out vpnConnectionEventsSubscription);

        if (result != ResultCode.sOk)
        {
            Tracer.TraceError($"Can't get VPN state change subscription, code={result}");
        }

        return Option.FromReference(vpnConnectionEventsSubscription);
    }

    /// <summary>
    /// Every facade access goes through here, so each call asks the provider for the current facade
    /// instead of caching it; a non-success code is traced and yields false.
    /// </summary>
    private bool TryGetFacade(out IKsdeFacadeAdapter facade)
    {
        ResultCode result = _ksdeUiFacadeProvider.GetFacade(out facade);

        if (result != ResultCode.sOk)
        {
            Tracer.TraceError($"Can't get KSDE facade, code={result}");
        }

        return result == ResultCode.sOk;
    }

    private void Subscribe()
    {
        Tracer.TraceInformation("Try to subscribe to ksde facade events");

        // Lift maps the subscription interface, if present, to the events object returned by its
        // Subscribe. With no interface the events stay None, and handlers are kept without native
        // notifications.
        _vpnStateEvents = _vpnStateEventsSubscription.Lift(subscription => subscription.Subscribe());
        _vpnStateEvents.Do(events =>
        {
            events.OnConnectionStateChangedEvent += OnConnectionStateChanged;
            Tracer.TraceInformation("Subscribed to ksde facade events");
        });
    }

    private void Unsubscribe()
    {
        Tracer.TraceInformation("Try to unsubscribe from ksde facade events");

        _vpnStateEvents.Do(events =>
        {
            // The native subscription is released with the same events object that Subscribe
            // returned, and then the local handler is detached.
            _vpnStateEventsSubscription.Do(subscription => subscription.Unsubscribe(events));
            events.OnConnectionStateChangedEvent -= OnConnectionStateChanged;
            Tracer.TraceInformation("Unsubscribed from ksde facade events");
        });
        _vpnStateEvents = Option<KsdeVpnConnectionEvents>.None;
    }

    private void OnFacadeConnected(IKsdeFacadeAdapter ksdeFacade)
    {
        Tracer.TraceInformation("Ksde facade connected");

        // The previous interface belongs to the lost facade connection, so a fresh one is fetched
        // before resubscribing.
        _vpnStateEventsSubscription = GetVpnChangeStateSubscriptionInterface();

        lock (_vpnConnectionStateChangedEventHandlers)
        {
            if (_vpnConnectionStateChangedEventHandlers.Count > 0)
            {
                Subscribe();
            }
        }

        ConnectionState = GetVpnState();
        // Handlers get the freshly read state, which is None if the facade cannot be obtained.
        RaiseVpnConnectionStateChanged(ConnectionState);
    }

    private void OnFacadeDisconnected()
    {
        Tracer.TraceInformation("Ksde facade disconnected");

        lock (_vpnConnectionStateChangedEventHandlers)
        {
            // Taken under the handler lock so it cannot interleave with an add or remove that
            // changes the subscription.
            Unsubscribe();
        }

        _vpnStateEventsSubscription = Option.None<IKsdeVpnConnectionEventsSubscription>();
        _vpnStateEvents = Option<KsdeVpnConnectionEvents>.None;

        // Handlers are told the VPN is disconnected, since no state can be read without the
        // facade.
        OnDisconnected();
    }

    private void OnConnectionStateChanged(VpnConectionState connectionState)
    {
        // Only Connected and Disconnected are acted on; any other status leaves ConnectionState
        // unchanged and raises nothing.
        if (connectionState.Status == VpnStatus.Connected)
        {
            OnConnected(connectionState);
        }
        else if (connectionState.Status == VpnStatus.Disconnected)
        {
            OnDisconnected();
        }
    }

    private void OnConnected(VpnConectionState connectionState)
    {
        Guard.ArgumentIsNotNull(connectionState);

        ConnectionState = Option.FromReference(connectionState);
        RaiseVpnConnectionStateChanged(ConnectionState);
    }

    private void OnDisconnected()
    {
        // Builds a state carrying only the Disconnected status and reuses OnConnected to store it
        // and notify handlers.
        OnConnected(new VpnConectionState { Status = VpnStatus.Disconnected });
    }

    private void RaiseVpnConnectionStateChanged(Option<VpnConectionState> connectionState)
    {
        Guard.ArgumentIsNotNull(connectionState);

        Action<Option<VpnConectionState>>[] handlers;
        lock (_vpnConnectionStateChangedEventHandlers)
        {
            // Handlers are copied under the lock and invoked outside it. A handler that adds or
            // removes itself then does not change the list being enumerated.
            handlers = _vpnConnectionStateChangedEventHandlers.ToArray();
        }

        foreach (Action<Option<VpnConectionState>> handler in handlers)
        {
            handler(connectionState);
        }
    }
}
