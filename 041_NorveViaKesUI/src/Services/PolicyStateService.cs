/*
 * Tracks whether a management policy is active and tells listeners when that state changes. It
 * queries the provider once at construction and again on each change event from the subscription.
 * Listeners are then notified through PolicyStateChanged on a background task.
 */
namespace NorveVia.Kes.UI.Services
{
    using System;
    using System.Threading.Tasks;
    using NorveVia.Kis.UI.Services.Policy;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    public class PolicyStateService : IPolicyStateService
    {
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("KesPolicy");

        private readonly IPolicyStateProvider _policyStateProvider;
        private readonly PolicyStateEventsSubscription _policyStateEventsSubscription;

        public PolicyStateService(IPolicyStateProvider policyStateProvider, PolicyStateEventsSubscription policyStateEventsSubscription)
        {
            Guard.ArgumentIsNotNull(policyStateProvider, nameof(policyStateProvider));
            Guard.ArgumentIsNotNull(policyStateEventsSubscription, nameof(policyStateEventsSubscription));

            _policyStateProvider = policyStateProvider;
            _policyStateEventsSubscription = policyStateEventsSubscription;
            // The handler goes through WeakEventHandler.Wrap along with a lambda that detaches it,
            // so the subscription does not need explicit removal by this class.
            _policyStateEventsSubscription.OnChangeStateEvent += WeakEventHandler.Wrap<PolicyStateEvents.OnChangeStateHandler>(OnStateChanged,
                eh => _policyStateEventsSubscription.OnChangeStateEvent -= eh);
            // Runs after subscribing, so IsPolicyActive is set before the constructor returns and
            // no change can slip between query and subscription.
            UpdatePolicyState();
        }

        /// <summary>
        /// Starts with an empty delegate, so Invoke never meets a null event even without
        /// subscribers.
        /// </summary>
        public event Action PolicyStateChanged = () => { };

        public bool IsPolicyActive { get; private set; }

        /// <summary>
        /// The state passed in is only logged; the value used comes from a fresh GetState query.
        /// </summary>
        private void OnStateChanged(BlCancelPolicyState state)
        {
            Trace.TraceInformation($"OnChangeStateEvent raised. State '{state}'");
            UpdatePolicyState();

            // Listeners run on a thread-pool task, after IsPolicyActive is updated, so they read
            // the new value. Their exceptions do not reach the event source.
            Task.Factory.StartNew(() => PolicyStateChanged.Invoke());
        }

        private void UpdatePolicyState()
        {
            BlCancelPolicyState state = BlCancelPolicyState.EBlNoPolicy;

            NorveVia.Platform.NativeInterop.Eka.ResultCode res = _policyStateProvider.GetState(ref state);
            // On failure IsPolicyActive keeps its previous value, which is false if the first
            // query failed.
            if (res != ResultCode.sOk)
            {
                Trace.TraceError($"GetState failed with error '{res}'");
            }
            else
            {
                Trace.TraceInformation($"GetState completed with result '{state}'");
                // Only the EBlPolicyActive state counts as active; every other state reads as inactive.
                IsPolicyActive = state == BlCancelPolicyState.EBlPolicyActive;
            }
        }
    }
}
