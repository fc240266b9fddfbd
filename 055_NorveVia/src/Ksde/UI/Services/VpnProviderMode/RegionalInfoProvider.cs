/*
 * Fetches regional VPN provider settings from a native requester at construction and again on each
 * reset, stores the latest result in an Option and signals a manual-reset event when it arrives.
 * Synchronous queries read whatever has arrived so far and answer false before the first result.
 * GetRegionalInfoAsync starts a task that blocks on the event until a result is present and then
 * returns it. A reset clears the event before re-requesting, so later async callers wait for the
 * fresh result while the earlier value stays readable until it is replaced.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.VpnProviderMode
{
    public sealed class RegionalInfoProvider
    {
        public bool HasRegionalInfo => _regionalInfo.HasValue;

        public RegionalInfoProvider(IVpnProviderRegionalSettingsRequester vpnProviderRegionalSettingsRequester)
        {           
            _vpnProviderRegionalSettingsRequester = Guard
                .EnsureArgumentIsNotNull(vpnProviderRegionalSettingsRequester, nameof(vpnProviderRegionalSettingsRequester));
            _regionalInfo = Option<VpnProviderRegionalSettings>.None;

            RequestRegionalInfo();
        }

        /// <summary>
        /// Example: if the settings hold an item for this provider with IsFreeModeAllow true, the
        /// result is true. If no item matches, FirstOrDefault yields null, ?. gives null and "==
        /// true" gives false. Before any result arrives, HasRegionalInfo short-circuits to false.
        /// </summary>
        public bool IsProviderFreeModeEnabled(VpnProvider vpnProvider)
            => HasRegionalInfo && _regionalInfo.Value.Items.FirstOrDefault(providerSettings => providerSettings.Provider == vpnProvider)?.IsFreeModeAllow == true;

        /// <summary>
        /// This is also true while no regional info has arrived, since the enabled check returns
        /// false then.
        /// </summary>
        public bool IsProviderFreeModeDisabled(VpnProvider vpnProvider) => !IsProviderFreeModeEnabled(vpnProvider);

        public Task<VpnProviderRegionalSettings> GetRegionalInfoAsync()
            => GetRegionalInfoAsync(CancellationToken.None);

        public Task<VpnProviderRegionalSettings> GetRegionalInfoAsync(CancellationToken cancellationToken)
        {
            Func<VpnProviderRegionalSettings> getRegionalInfoFunc = () =>
                {
                    var result = WaitForRegionInfoSettings();
                    Tracer.TraceInformation($"Received promoted VPN info async: [{result.Dump()}]");
                    return result;
                };

            Tracer.TraceInformation("Request promoted VPN info async");
            // The token only prevents the task from starting; once it is running, the wait inside
            // WaitForRegionInfoSettings cannot be cancelled.
            return Task.Factory.StartNew(getRegionalInfoFunc, cancellationToken);
        }
        
        public void ResetRegonalInfo()
        {
            // The reset must come before the new request; if it came after, a callback that
            // completed quickly could have its Set undone, leaving waiters blocked.
            _requestCompletedEvent.Reset();
            RequestRegionalInfo();
        }

        private VpnProviderRegionalSettings WaitForRegionInfoSettings()
        {
            // There is no timeout here, so if the request never completes, the task never
            // finishes.
            _requestCompletedEvent.WaitOne();
            // This holds once the event is set, because the callback assigns the Option before
            // calling Set.
            Guard.Assert(HasRegionalInfo);

            return _regionalInfo.Value;
        }

        private void RequestRegionalInfo()
        {
            Tracer.TraceInformation("Request promoted VPN info");

            var callback = new PromotedProviderRequestCallback(result =>
            {
                Tracer.TraceInformation($"Received promoted VPN info: [{result.Dump()}]");
                // Assigned before Set, so any waiter woken by the event already sees the value.
                _regionalInfo = Option.Some(result);
                _requestCompletedEvent.Set();
            });

            _vpnProviderRegionalSettingsRequester.PerformRequest(callback);
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(Log.TraceComponents.VpnProvider);
        private readonly ManualResetEvent _requestCompletedEvent = new ManualResetEvent(false);

        private Option<VpnProviderRegionalSettings> _regionalInfo;
        private readonly IVpnProviderRegionalSettingsRequester _vpnProviderRegionalSettingsRequester;

        private sealed class PromotedProviderRequestCallback : 
            IVpnProviderRegionalSettingsRequestCallback, IUnknownInterface
        {
            public PromotedProviderRequestCallback(Action<VpnProviderRegionalSettings> onCompleted)
            {
                _onCompleted = Guard.EnsureArgumentIsNotNull(onCompleted, nameof(onCompleted));
            }

            bool IVpnProviderRegionalSettingsRequestCallback.OnComplete(VpnProviderRegionalSettings result)
            {
                // The result is checked for null before it is stored or passed on.
                Guard.ArgumentIsNotNull(result, nameof(result));

                _onCompleted(result);
                return true;
            }

            T IUnknownInterface.QueryInterface<T>()
            {
                throw new NotImplementedException();
            }

            private readonly Action<VpnProviderRegionalSettings> _onCompleted;
        }
    }
}
