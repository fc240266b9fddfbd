using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Activation.TrySaas.Services
{
    /// <summary>
    /// Keeper of current <see cref="TrialOrFreeSaasActivationCallback"/> state.
    /// Only one scenario can be run in one time.
    /// </summary>
    public class TrialOrFreeSaasActivationHolder
    {
        private TrialOrFreeSaasActivationCallback _callback;
        private IRequestTierHandler _handler;
        private ICancellable _cancelation;
        private RequestTier _requestTier;
        
        /// <summary>
        /// True if scenario is runnng now.
        /// </summary>
        public bool IsRunning => _callback != null;

        public ICancellable Cancellable => _cancelation;
        public RequestTier RequestedTier => _requestTier;

        public void Activate(TrialOrFreeSaasActivationCallback callback, IRequestTierHandler handler, ICancellable cancelation, RequestTier requestTier)
        {
            // Only one scenario may run at a time: a second Activate without Deactivate in between
            // trips this assert.
            Guard.Assert(_callback == null && _handler == null && _cancelation == null, "TrialSaasActivationHolder must be Deactivated before Activated");

            _callback = callback;
            _handler = handler;
            _cancelation = cancelation;
            _requestTier = requestTier;
        }

        /// <summary>
        /// Clears everything but _requestTier, so RequestedTier still reports the last requested
        /// tier after the scenario ends; IsRunning turns false because _callback is null.
        /// </summary>
        public void Deactivate()
        {
            _callback = null;
            _handler = null;
            _cancelation = null;
        }

        /// <summary>
        /// Attach observer to current scenario.
        /// </summary>
        public void AttachObserver(ITrialOrFreeSaasActivationCallback observer)
        {
            // Observers can only be attached while a scenario runs; detach after Deactivate also
            // fails this guard.
            Guard.IsNotNull(_callback, "TrialSaasActivationHolder must be activated");
            _callback.AttachObserver(observer);
        }

        /// <summary>
        /// Detach observer to current scenario.
        /// </summary>
        public void DetachObserver(ITrialOrFreeSaasActivationCallback observer)
        {
            Guard.IsNotNull(_callback, "TrialSaasActivationHolder must be activated");
            _callback.DetachObserver(observer);
        }
    }
}
