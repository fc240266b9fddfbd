/*
 * Caches remaining-traffic information and exposes it as byte counts and a reset time once the
 * service is initialized. Data arrives by two routes: a poll through RefreshTrafficInfo, which
 * base initialization reaches via TryInitializationCore, or a pushed traffic-changed event. Both
 * routes store the info, log it and call SetInitialized. Only the pushed route raises
 * TrafficInfoChanged, and it does so on the UI thread. Every public property asserts IsInitialized
 * before it reads the cache.
 */
using System;
using NorveVia.Ksde.UI.Services.RequireInitialization;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class TrafficStateService : BaseRequireInitializationService
    {
        /// <summary>
        /// No-op default handlers allow invocation without null checks.
        /// </summary>
        public event Action Initialized = () => { };
        public event Action TrafficInfoChanged = () => { };

        private readonly ITrafficProvider _trafficInfoInterface;
        private readonly TrafficEventsSubscription _trafficEventsSubscription;
        private RemainingTrafficInfo _trafficInfo;

        public TrafficStateService(ITrafficProvider trafficInfoInterface, TrafficEventsSubscription trafficEventsSubscription)
            : base(TraceComponents.Traffic)
        {
            Guard.ArgumentIsNotNull(trafficInfoInterface, nameof(trafficInfoInterface));
            Guard.ArgumentIsNotNull(trafficEventsSubscription, nameof(trafficEventsSubscription));

            _trafficInfoInterface = trafficInfoInterface;
            _trafficEventsSubscription = trafficEventsSubscription;

            // Subscribing in the constructor lets a pushed event initialize the service even
            // before any poll succeeds.
            _trafficEventsSubscription.OnTrafficChangedEvent += OnTrafficChangedEvent;
        }

        public ulong RemainingTrafficBytes
        {
            get
            {
                Guard.Assert(IsInitialized, "Must be initialized");
                return TrafficInfo.TrafficRemainBytes;
            }
        }

        public ulong TrafficLimitBytes
        {
            get
            {
                Guard.Assert(IsInitialized, "Must be initialized");
                return TrafficInfo.TrafficLimitBytes;
            }
        }

        public ulong SpentTrafficBytes
        {
            get
            {
                Guard.Assert(IsInitialized, "Must be initialized");
                // Spent traffic is derived from the two other properties, each of which asserts
                // again. For example, a limit of 500 bytes and a remainder of 200 gives 300 bytes
                // spent.
                return TrafficLimitBytes - RemainingTrafficBytes;
            }
        }

        public DateTime TrafficResetTime
        {
            get
            {
                Guard.Assert(IsInitialized, "Must be initialized");
                return TrafficInfo.TrafficRemainBytesResetTime;
            }
        }

        public void RefreshTrafficInfo()
        {
            Tracer.TraceInformation("Force traffic refresh");

            // sOk stores the info and marks the service initialized. sFalse means no info was
            // available and leaves the previous state unchanged. Any other code is logged and then
            // asserted as unexpected.
            var result = _trafficInfoInterface.GetTrafficInfo(out var resultTrafficInfo);

            if (result == ResultCode.sOk)
            {
                TrafficInfo = resultTrafficInfo;
                SetInitialized();
            }
            else
            {
                Tracer.TraceWarning(() => $"Did not receive traffic info: resultCode = {result}");
                Guard.Assert(result == ResultCode.sFalse, () => $"Unexpected result code {result}");
            }
        }

        protected override void TryInitializationCore()
        {
            // Initialization succeeds only if this poll returns sOk, because only then is
            // SetInitialized called.
            RefreshTrafficInfo();
        }

        private void OnTrafficChangedEvent(RemainingTrafficInfo remainingTrafficInfo)
        {
            Tracer.TraceInformation("Traffic info changed");
            TrafficInfo = remainingTrafficInfo;
            SetInitialized();
            // Subscribers are notified asynchronously on the UI thread. A manual refresh does not
            // raise this event.
            Executers.InUiAsync(TrafficInfoChanged);
        }

        private void TraceTrafficInfo()
        {
            Tracer.TraceInformation(() => "{RemainingTrafficInfo" +
                " TrafficLimitBytes " + _trafficInfo.TrafficLimitBytes +
                ", TrafficRemainBytes " + _trafficInfo.TrafficRemainBytes +
                ", TrafficRemainBytesResetTime " + _trafficInfo.TrafficRemainBytesResetTime + "}");
        }

        /// <summary>
        /// Every assignment through this setter also writes the new values to the trace log.
        /// </summary>
        private RemainingTrafficInfo TrafficInfo
        {
            get => _trafficInfo;
            set
            {
                _trafficInfo = value;
                TraceTrafficInfo();
            }
        }
    }
}
