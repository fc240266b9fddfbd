/*
 * Keeps a cached copy of the native VPN controller's connection info and republishes its state
 * changes to UI subscribers. The constructor subscribes to the native events and reads the
 * starting info while holding the same lock the event callback takes. An event that fires during
 * construction therefore waits and then overwrites the snapshot with newer data. Connect and
 * disconnect calls go straight to the native controller.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Services.VpnConnectionController
{
    public sealed class VpnConnectionControllerWrapper : IVpnConnectionControllerWrapper
    {
        private ConnectionInfo _connectionInfo;
        private readonly IVpnConnectionController _vpnConnectionController;
        private readonly VpnConnectionEventsSubscription _vpnConnectionEventsSubscription;
        public event EventHandler<ConnectionInfo> ConnectionStateChangedEvent = (object sender, ConnectionInfo args) => { };
        private readonly object _initSync = new object();
        private readonly LimitedThreadPoolExecutor _limitedThreadPoolExecutor = new LimitedThreadPoolExecutor(1);

        public VpnConnectionControllerWrapper(IVpnConnectionController vpnConnectionController,
            VpnConnectionEventsSubscription vpnConnectionEventsSubscription)
        {
            _vpnConnectionController = Guard.EnsureArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
            _vpnConnectionEventsSubscription = Guard.EnsureArgumentIsNotNull(vpnConnectionEventsSubscription, nameof(vpnConnectionEventsSubscription));

            lock (_initSync)
            {
                SubscribeOnOnConnectionStateChanged(vpnConnectionEventsSubscription);
                _connectionInfo = _vpnConnectionController.GetConnectionInfo();
            }
        }

        public ResultCode ConnectAsync(ConnectionSettings settings)
        {
            return _vpnConnectionController.ConnectAsync(settings);
        }

        public bool Disconnect(DisconnectionSettings settings)
        {
            return _vpnConnectionController.Disconnect(settings);
        }

        public ConnectionInfo GetConnectionInfo()
        {
            // Returns the cached snapshot without querying the native controller, so it can lag
            // behind a change whose callback is still queued on the executor.
            return _connectionInfo;
        }

        private void SubscribeOnOnConnectionStateChanged(VpnConnectionEventsSubscription vpnConnectionEventsSubscription)
        {
            // The second lambda tells the weak wrapper how to remove itself from the event, so it
            // can unsubscribe once this instance is no longer alive.
            vpnConnectionEventsSubscription.OnConnectionStateChangedEvent += WeakEventHandler.Wrap<VpnConnectionEvents.OnConnectionStateChangedHandler>(OnConnectionStateChanged, eventHandler => vpnConnectionEventsSubscription.OnConnectionStateChangedEvent -= eventHandler);
        }

        private void OnConnectionStateChanged(NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionState connectionState, ConnectionInfo connectionInfo)
        {
            // Hands the update to the executor so the native callback thread returns without
            // waiting on _initSync or on subscribers.
            _limitedThreadPoolExecutor.ExecuteAsync(() =>
            {
                lock (_initSync)
                {
                    _connectionInfo = connectionInfo;
                    // Raising inside the lock keeps the cached value and the order of
                    // notifications in step when updates arrive back to back.
                    ConnectionStateChangedEvent(this, connectionInfo);
                }
            });
        }
    }
}
