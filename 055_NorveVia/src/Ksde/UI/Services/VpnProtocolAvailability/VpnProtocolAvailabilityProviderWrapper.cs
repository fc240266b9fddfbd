/*
 * Keeps an immutable cached list of available VPN protocols. The list is filled from the native
 * provider at construction, then replaced either by a forced fetch or by the native subscription's
 * change event. Every read and write of the cache goes through _sync. The change event is raised
 * after the lock is released and carries the same array that was just stored, so subscribers do
 * not need to call GetProtocols again.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Ksde.UI.Services.VpnProtocolAvailability
{
    public sealed class VpnProtocolAvailabilityProviderWrapper : IVpnProtocolAvailabilityProviderWrapper
    {
        private readonly ComponentTracer _tracer;
        private readonly IVpnProtocolAvailabilityProvider _vpnProtocolAvailabilityProvider;
        private readonly VpnProtocolAvailabilityEventsSubscription _vpnProtocolAvailabilitySubscription;

        public event DataEventHandler<ImmutableArray<VpnProtocol>> AvailableVpnProtocolsChanged = EmptyDelegate.For<DataEventHandler<ImmutableArray<VpnProtocol>>>();

        private ImmutableArray<VpnProtocol> _protocols = ImmutableArray<VpnProtocol>.Empty;
        private readonly object _sync = new object();

        public VpnProtocolAvailabilityProviderWrapper(IVpnProtocolAvailabilityProvider vpnProtocolAvailabilityProvider, VpnProtocolAvailabilityEventsSubscription vpnProtocolAvailabilitySubscription)
        {
            _vpnProtocolAvailabilityProvider = Guard.EnsureArgumentIsNotNull(vpnProtocolAvailabilityProvider, nameof(vpnProtocolAvailabilityProvider));
            _vpnProtocolAvailabilitySubscription = Guard.EnsureArgumentIsNotNull(vpnProtocolAvailabilitySubscription, nameof(vpnProtocolAvailabilitySubscription));
            _tracer = ComponentTracer.Get(TraceComponents.VpnProtocols, this, includeInstanceAddress: false);

            // Subscribing before the first fetch means no change is lost. An event that arrives
            // during the locked fetch blocks on _sync, then replaces the fetched list with its own
            // data.
            _vpnProtocolAvailabilitySubscription.OnAvailableVpnProtocolsChangedEvent += OnAvailableVpnProtocolsChangedEventHandler;

            lock (_sync)
            {
                _protocols = FetchProtocols();
            }
        }

        public ImmutableArray<VpnProtocol> GetProtocols(bool forceUpdate = false)
        {
            _tracer.TraceMethodCall(nameof(GetProtocols));

            lock (_sync)
            {
                // Only a forced update asks the native provider again; otherwise the last list
                // stored by the constructor, a previous forced fetch or a change event is
                // returned.
                if (forceUpdate)
                {
                    _protocols = FetchProtocols();
                }

                return _protocols;
            }
        }

        private void OnAvailableVpnProtocolsChangedEventHandler(IList<VpnProtocol> eventData)
        {
            _tracer.TraceInformation($"Recieved an {nameof(_vpnProtocolAvailabilitySubscription.OnAvailableVpnProtocolsChangedEvent)} event. Going to update cahce");

            // Copying into an immutable array outside the lock keeps the lock short, and later
            // changes to the caller's list cannot reach the cache.
            ImmutableArray<VpnProtocol> protocols = eventData.ToImmutableArray();

            lock (_sync)
            {
                _protocols = protocols;
            }

            // Raised outside the lock so slow subscribers do not block GetProtocols callers on
            // other threads.
            AvailableVpnProtocolsChanged(this, new DataEventArgs<ImmutableArray<VpnProtocol>>(protocols));
        }

        private ImmutableArray<VpnProtocol> FetchProtocols()
        {
            return _vpnProtocolAvailabilityProvider.GetProtocols().ToImmutableArray();
        }
    }
}
