/*
 * Starts an in-app request for the Personal, Family or Free tier through IRequestTierController
 * and shows the activation wizard. The availability properties ask the controller on every read. A
 * failed query is logged, and the property returns whatever value is left in the local.
 * StartActivation checks the tier first. If the holder already has a running scenario, it only
 * shows the wizard again. Otherwise it creates a new callback, starts the controller, stores the
 * callback, initial handler, cancellation and tier in the holder, and then navigates.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


namespace NorveVia.Kis.UI.Activation.TrySaas.Services
{
    /// <summary>
    /// Request TRY or FREE tier with EKA in-app activation flow.
    /// </summary>
    public sealed class TrialOrFreeSaasActivationLauncher
    {
        /// <summary>
        /// Same tracer category as the other trial/free activation and downgrade classes.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("TrialOrFreeSaasActivation");     
        
        private readonly IRequestTierController _controller;
        private readonly TrialOrFreeSaasActivationHolder _holder;
        private readonly IViewNavigator _navigation;
        
        public TrialOrFreeSaasActivationLauncher(
            IRequestTierController controller,
            TrialOrFreeSaasActivationHolder holder,
            IViewNavigator navigation)
        {
            Guard.ArgumentIsNotNull(controller, "controller");
            Guard.ArgumentIsNotNull(holder, "holder");
            Guard.ArgumentIsNotNull(navigation, "navigation");

            _controller = controller;
            _holder = holder;
            _navigation = navigation;
        }
        
        public bool IsFamilyTrialAvailable
        {
            get
            {
                // Starts as false, so when the controller call fails without writing it, the
                // property reports false.
                bool isAvailable = false;
                if (!_controller.IsRequestAvailable(RequestTier.Family, ref isAvailable))
                {
                    Trace.TraceError("Fail _controller.IsTrialAvailable(RequestTier.Family, ref isAvailable)");
                }
                Trace.TraceInformation($"Check IsFamilyTrialAvailable = {isAvailable}");
                return isAvailable;
            }
        }
        
        public bool IsPersonalTrialAvailable
        {
            get
            {
                bool isAvailable = false;
                if (!_controller.IsRequestAvailable(RequestTier.Personal, ref isAvailable))
                {
                    Trace.TraceError("Fail _controller.IsTrialAvailable(RequestTier.Personal, ref isAvailable)");
                }
                Trace.TraceInformation($"Check IsPersonalTrialAvailable = {isAvailable}");
                return isAvailable;
            }
        }

        public void StartActivation(RequestTier requestTier)
        {
            // Personal and Family assert that a trial is available, and Free needs no check. Any
            // other value throws UnexpectedValueException before the holder or controller is
            // touched.
            switch (requestTier)
            {
                case RequestTier.Personal:
                    Guard.Assert(IsPersonalTrialAvailable, $"{nameof(IsPersonalTrialAvailable)} must be true");
                    break;
                case RequestTier.Family:
                    Guard.Assert(IsFamilyTrialAvailable, $"{nameof(IsFamilyTrialAvailable)} must be true");
                    break;
                case RequestTier.Free:
                    break;
                default:
                    throw new UnexpectedValueException(requestTier, valueName: nameof(requestTier));
            }

            // An activation that is already running is reused even when the requested tier differs
            // from the holder's RequestedTier. The new tier is only logged.
            if (_holder.IsRunning)
            {
                Trace.TraceInformation($"Activation already running for tier {requestTier}");
                _navigation.ShowTrialOrFreeSaasActivationWizard();
                return;
            }
            
            Trace.TraceInformation($"Prepare activation for request tier {requestTier}");
            // A new callback for each run means observers attached to an earlier run's callback
            // get no states from this one.
            TrialOrFreeSaasActivationCallback callback = new TrialOrFreeSaasActivationCallback();
            RequestTierState  initialState = default;
            IRequestTierHandler initialHandler = default;
            ICancellable cancelation = default;
            // The initial state is only logged here. The initial handler and the cancellation are
            // kept in the holder.
            _controller.StartActivation(requestTier, callback, out initialState, out initialHandler, out cancelation);
            Trace.TraceInformation($"Activation started. Initial state {initialState}");

            // The holder is filled before the wizard is shown, so IsRunning is already true by
            // then. Activate asserts the holder is empty, which the IsRunning check above ensures.
            _holder.Activate(callback, initialHandler, cancelation, requestTier);
            
            _navigation.ShowTrialOrFreeSaasActivationWizard();
        }
    }
}
