/*
 * Holds the state of one started activation scenario: the callback that receives its state changes
 * and the handle that cancels it. The launcher creates it only after the business layer reports a
 * successful start. UI code then attaches the callback to a dispatcher on the UI thread. It ends
 * the scenario with DetachAndCancel or DetachAndComplete, and each of these detaches the observer
 * if one is attached and then clears the state through Reset. Reset leaves the cancel flag as it
 * is, so IsReadyToAttachObserver stays false for this instance once the scenario has been
 * canceled.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    public sealed class LicenseActivationContext
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Activation");

        /// <summary>
        /// Used to avoid race condition when cancel occurs before subscription on bl events
        /// </summary>
        private bool _isScenarioCanceled = false;

        public LicenseActivationContext(ActivationStateChangedCallback callback, ICancellable cancellable)
        {
            Guard.ArgumentIsNotNull(callback, nameof(callback));
            Guard.ArgumentIsNotNull(cancellable, nameof(cancellable));

            Callback = callback;
            CancellableScenario = cancellable;
            // Set at construction because an instance stands for a scenario that has already
            // started; only Reset clears it.
            IsScenarioStarted = true;
        }

        public ICancellable CancellableScenario { get; private set; }

        public bool IsScenarioStarted { get; private set; }

        public ActivationStateChangedCallback Callback { get; private set; }

        /// <summary>
        /// Becomes false after Reset or after any cancel, and the cancel flag is never cleared.
        /// </summary>
        public bool IsReadyToAttachObserver => IsScenarioStarted && !_isScenarioCanceled;

        public void DetachAndCancel(IActivationStateChangeDispatcher dispatcher)
        {
            Trace.TraceInformation("Detach and cancel");
            // The observer is detached first, then the scenario is canceled, then the fields are
            // cleared; Reset must come last because both earlier steps read Callback or
            // CancellableScenario.
            DetachObserver(dispatcher);
            CancelScenario();
            Reset();
        }

        public void DetachAndComplete(IActivationStateChangeDispatcher dispatcher)
        {
            Trace.TraceInformation("Detach and complete");
            DetachObserver(dispatcher);
            Reset();
        }

        public void CancelScenario()
        {
            // A repeated cancel is a no-op, so the scenario's Cancel is called at most once per
            // context.
            if (_isScenarioCanceled)
            {
                Trace.TraceInformation("Scenario is already canceled");
                return;
            }

            Trace.TraceInformation("Canceling scenario");
            _isScenarioCanceled = true;

            // The handle can already be null after DetachAndComplete has run Reset; the flag is
            // still set in that case.
            CancellableScenario?.Cancel();
            CancellableScenario = null;
        }

        public void AttachObserver(IActivationStateChangeDispatcher dispatcher)
        {
            // Must run on the UI thread, needs a live Callback (it is null after Reset), must not
            // be attached twice, and must not follow a cancel.
            Guard.AssertIsUiThread();

            Guard.ArgumentIsNotNull(dispatcher, nameof(dispatcher));
            Guard.IsNotNull(Callback, "Callback must be set before attaching observer");
            Guard.Assert(!Callback.IsObserverAttached, "Observer is already attached");
            Guard.Assert(!_isScenarioCanceled, "Scenario is canceled");

            Callback.AttachObserver(dispatcher);
            Trace.TraceInformation("Observer attached");
        }

        private void DetachObserver(IActivationStateChangeDispatcher dispatcher)
        {
            Guard.AssertIsUiThread();
            Guard.ArgumentIsNotNull(dispatcher, nameof(dispatcher));

            // Callback is null after Reset, and null or not attached both count as nothing to
            // detach, so detaching twice is harmless.
            if (Callback?.IsObserverAttached != true)
            {
                Trace.TraceInformation("Skip observer detach due it's not attached yet");
                return;
            }

            Callback.DetachObserver(dispatcher);
            Trace.TraceInformation("Observer detached");
        }

        private void Reset()
        {
            // Clears everything except _isScenarioCanceled.
            Callback = null;
            CancellableScenario = null;
            IsScenarioStarted = false;
            Trace.TraceInformation($"{nameof(LicenseActivationContext)} was reset");
        }
    }
}
