/*
 * Forwards Wi-Fi mock calls to a wrapped facade, checking each call's arguments and that the
 * wrapper is not yet disposed before passing the call on and returning the facade's boolean
 * result. Disposing the wrapper disposes the facade once. Any later call fails the disposed
 * assertion instead of reaching the facade.
 */
namespace NorveVia.Ksde.UI.Autotests
{
    using System;

    using NorveVia.Platform.NativeInterop.Eka.BlTestFacade;
    using NorveVia.UI.Framework.Guards;

    public sealed class WiFiMockFacadeWrapper
        : IDisposable
    {
        private bool _disposed;
        private IWifiMockFacade _wifiMockFacade;
        public WiFiMockFacadeWrapper(IWifiMockFacade wifiMockFacade)
        {
            Guard.ArgumentIsNotNull(wifiMockFacade, nameof(wifiMockFacade));

            _wifiMockFacade = wifiMockFacade;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public bool CreateNetwork(WifiNetwork network)
        {
            Guard.ArgumentIsNotNull(network, nameof(network));
            AssertNotDisposed();

            return _wifiMockFacade.CreateNetwork(network);
        }

        public bool NotifyConnected(string ssid, bool connected)
        {
            // The ssid must be non-null and contain more than whitespace. Arguments are checked
            // before the disposed state, so a bad argument is reported even on a disposed wrapper.
            Guard.ArgumentIsNotNullOrWhiteSpace(ssid, nameof(ssid));
            AssertNotDisposed();

            return _wifiMockFacade.NotifyConnected(ssid, connected);
        }

        public bool ClearNetworksInfo()
        {
            AssertNotDisposed();
            return _wifiMockFacade.ClearNetworksInfo();
        }

        private void AssertNotDisposed()
        {
            Guard.Assert(!_disposed, "WiFiMockFacadeWrapper instance is disposed");
        }

        private void Dispose(bool disposing)
        {
            // Only the first call does any work, so calling Dispose again is harmless.
            if (!_disposed)
            {
                if (disposing)
                {
                    _wifiMockFacade?.Dispose();
                }

                // The flag is set whether or not disposing was requested, so every public method
                // rejects calls from here on.
                _disposed = true;
            }
        }
    }
}
