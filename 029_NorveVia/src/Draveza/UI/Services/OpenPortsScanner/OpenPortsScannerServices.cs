/*
 * Lets the UI mark a device in a network as ignored or not ignored for open-port scanning, logging
 * each request and its boolean outcome. When the events feature is available at construction, it
 * attaches a weak handler to the scanner's change event and re-raises it as OpenPortsInfoChanged;
 * otherwise that event never fires. Both ignore methods assert that the scanner feature is
 * available.
 */
#region

using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

#endregion

namespace NorveVia.Kis.UI.Services.OpenPortsScanner
{
    public sealed class OpenPortsScannerServices
    {
        // Constructor

        public OpenPortsScannerServices(
            FeatureControlledService<IOpenPortsScanner> openPortsScanner,
            FeatureControlledService<OpenPortsScannerEventsSubscription> openPortsScannerEvents)
        {
            Guard.EnsureArgumentIsNotNull(openPortsScanner);

            _openPortsScanner = openPortsScanner;

            // Availability is checked only once here, so an instance built while the events
            // feature is unavailable stays unsubscribed.
            if (openPortsScannerEvents.IsAvailable)
            {
                _openPortsScannerEventsSubscription = openPortsScannerEvents.ServiceInstance;

                Subscribe(openPortsScannerEvents.ServiceInstance);
            }
        }

        // Public methods

        public void IgnoreOpenPorts(string networkId, string deviceId)
        {
            Guard.Assert(_openPortsScanner.IsAvailable, @"_openPortsScanner.IsAvailable");

            Trace.TraceInformation($@"Set device {deviceId} in network {networkId} ignored for scannig open ports");

            // Passing true marks the device ignored; the returned flag only feeds the log line
            // below, so callers never learn whether it failed.
            var result = _openPortsScanner.ServiceInstance.SetDeviceIgnored(networkId, deviceId, true);

            Trace.TraceInformation($@"Ignoring the device was {(result ? @"" : @"not ")}successful");
        }

        public void DoNotIgnoreOpenPorts(string networkId, string deviceId)
        {
            Guard.Assert(_openPortsScanner.IsAvailable, @"_openPortsScanner.IsAvailable");

            Trace.TraceInformation($@"Set device {deviceId} in network {networkId} not ignored for scannig open ports");

            // Same call with false, which clears the ignored mark for this device in this network.
            var result = _openPortsScanner.ServiceInstance.SetDeviceIgnored(networkId, deviceId, false);

            Trace.TraceInformation($@"Not ignoring the device was {(result ? @"" : @"not ")}successful");
        }

        // Events

        public event OpenPortsScannerEvents.OpenPortsInfoChangedHandler? OpenPortsInfoChanged;

        // Private methods

        private void Subscribe(OpenPortsScannerEventsSubscription openPortsScannerEventsSubscription)
        {
            // The second argument gives the wrapper a way to remove its handler from this same
            // subscription; this class keeps no reference to the wrapped delegate.
            openPortsScannerEventsSubscription.OpenPortsInfoChangedEvent +=
                WeakEventHandler.Wrap<OpenPortsScannerEvents.OpenPortsInfoChangedHandler>(
                    OnOpenPortsInfoChangedHandler,
                    h => openPortsScannerEventsSubscription.OpenPortsInfoChangedEvent -= h);
        }

        private void OnOpenPortsInfoChangedHandler()
        {
            Trace.TraceInformation(@"Open ports info changed");

            // With no UI listener attached, the change is only logged.
            OpenPortsInfoChanged?.Invoke();
        }

        // Trace

        private static readonly ComponentTracer Trace = ComponentTracer.Get(@"OpenPortsScanner");

        private readonly FeatureControlledService<IOpenPortsScanner> _openPortsScanner;
        /// <summary>
        /// Stays null when the events feature was unavailable at construction.
        /// </summary>
        private readonly OpenPortsScannerEventsSubscription _openPortsScannerEventsSubscription;
    }
}
