/*
 * Caches one router admin-page lookup per network name in a concurrent dictionary and raises
 * AdminPageDetected when a lookup ends. The first DetectAdminPage call for a name stores None and
 * runs the lookup on a thread-pool task, which also raises the event there. Later calls raise the
 * event at once on the caller's thread, even while the lookup is still running, so handlers should
 * read the result through TryGetAdminPage.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.Services
{
    public sealed class RouterAdminPageDetector : IRouterAdminPageDetector
    {
        public RouterAdminPageDetector(HdpBrowserUrlsCommandsProvider homeNetworkService)
        {
            _homeNetworkService = Guard.EnsureArgumentIsNotNull(homeNetworkService, nameof(homeNetworkService));
            _tracer = ComponentTracer.Get("WiFiAnalyzer", this);
        }

        public event EventHandler<AdminPageDetectedEventArgs>? AdminPageDetected;

        /// <summary>
        /// Gives None for names never requested, for lookups still pending and for failed lookups
        /// alike.
        /// </summary>
        public Option<string> TryGetAdminPage(string ssid) => 
            _ssidToUri.TryGetValue(ssid, out var uri) ? uri : Option<string>.None;

        public void DetectAdminPage(string ssid)
        {
            // TryAdd is atomic, so only one caller per name starts a lookup task, even under
            // concurrent calls.
            if (_ssidToUri.TryAdd(ssid, Option<string>.None))
            {
                Task.Run(() =>
                {
                    _tracer.TraceInformation($"Detecting admin page task for ssid={ssid} was started");

                    var adminPageUri = _homeNetworkService.GetOptionalRouterAdminPage(ssid);
                    if (adminPageUri.HasValue)
                    {
                        _tracer.TraceInformation($"Admin page was found at {adminPageUri.Value}");
                        // The swap succeeds only while the stored value is still None, and the
                        // event fires only then.
                        if (_ssidToUri.TryUpdate(ssid, Option.Some(adminPageUri.Value), Option<string>.None))
                        {
                            RaiseAdminPageDetected(ssid);
                        }
                    }
                    else
                    {
                        // A failed lookup leaves None cached, so later calls for this name raise
                        // the event without retrying.
                        _tracer.TraceInformation("Url of admin page could not be detected");
                        RaiseAdminPageDetected(ssid);
                    }
                });
            }
            else
            {
                RaiseAdminPageDetected(ssid);
            }
        }

        private void RaiseAdminPageDetected(string ssid)
        {
            AdminPageDetected?.Invoke(this, new AdminPageDetectedEventArgs(ssid));
        }

        private readonly ConcurrentDictionary<string, Option<string>> _ssidToUri =
            new ConcurrentDictionary<string, Option<string>>();

        private readonly ComponentTracer _tracer;
        private readonly HdpBrowserUrlsCommandsProvider _homeNetworkService;
    }
}
