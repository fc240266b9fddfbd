/*
 * Passes native tier-request state changes on to attached ITrialOrFreeSaasActivationCallback
 * observers. The constructor registers one lambda per RequestTierState, and each lambda calls the
 * matching observer method. The error, time-sync and success states also hand the observer the
 * state's handler, typed as a specific handler interface. OnStateChanged, the native entry point,
 * forwards to the base class. The launcher creates a new instance for each activation.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Activation.TrySaas.Services
{
    /// <summary>
    /// Mapping from native interface <see cref="IRequestTierStateChangedCallback"/> to outter <see cref="ITrialOrFreeSaasActivationCallback"/>.
    /// </summary>
    public class TrialOrFreeSaasActivationCallback : BaseStateChangeCallback<ITrialOrFreeSaasActivationCallback, IRequestTierHandler, RequestTierState>, IRequestTierStateChangedCallback
    {
        public TrialOrFreeSaasActivationCallback()
        {
            Trace = ComponentTracer.Get("TrialOrFreeSaasActivation");

            //state
            MapStateToHandler(state: RequestTierState.NotStarted, callback: (observer) => observer.OnNotStarted());
            // RequestingExistingCodes and RequestingCode both call OnRequestingCode, so observers
            // cannot tell these two states apart.
            MapStateToHandler(state: RequestTierState.RequestingExistingCodes, callback: (observer) => observer.OnRequestingCode());
            MapStateToHandler(state: RequestTierState.RequestingCode, callback: (observer) => observer.OnRequestingCode());
            MapStateToHandler(state: RequestTierState.Activating, callback: (observer) => observer.OnActivating());

            // The generic overload passes the state's handler as the named interface, so the
            // observer can act on the connection error through it.
            MapStateToHandler<IRequestTierConnectionErrorHandler>(state: RequestTierState.ConnectionError, callback: (callback, handler) => callback.OnConnectionError(handler));
            MapStateToHandler<IRequestTierErrorHandler>(state: RequestTierState.ActivationError, callback: (callback, handler) => callback.OnActivationError(handler));
            
            MapStateToHandler<IRequestTierMachineTimeNotSynchronizedHandler>(state: RequestTierState.MachineTimeIsNotSynchronized, callback: (callback, handler) => callback.OnMachineTimeIsNotSynchronized(handler));
            MapStateToHandler<IRequestTierSuccessHandler>(state: RequestTierState.Success, callback: (callback, handler) => callback.OnSuccess(handler));

            MapStateToHandler(state: RequestTierState.Canceled, callback: (observer) => observer.OnCanceled());
        }

        /// <summary>
        /// The handler is passed to the base by value, so the base cannot change the caller's ref
        /// handler.
        /// </summary>
        public bool OnStateChanged(RequestTierState state, ref IRequestTierHandler handler)
        {
            return base.OnStateChanged(state, handler);
        }
    }
}
