/*
 * Drives a timed alert that asks the user which action to apply to a detected object. The
 * constructor reads the timeout from the request and starts the base class's UI timer when the
 * value is in range. When the timer fires, OnTimeout applies the request's default action. It then
 * reports RequestResultOnTimeout, which this class sets to Decided.
 */
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Threats;
using System;
using Recognizer = NorveVia.Platform.NativeInterop.Enums.TaskManager;

namespace NorveVia.UI.Platform.Services.Alerts.ViewModel {
    public abstract class AskObjectActionAlertViewModelBase<T> : BaseAlertWithTimeoutViewModel<T> where T : AskObjectAction {
        protected AskObjectActionAlertViewModelBase( IParameterizedAlertContext<T> parameterizedAlertContext ) {
            Guard.ArgumentIsNotNull( parameterizedAlertContext );
            // This must be assigned before GetTimeout is called, because AskObjectAction reads the
            // request through this context.
            ParameterizedAlertContext = parameterizedAlertContext;
            // Reporting Decided fits a timeout here, because OnTimeout picks a concrete action
            // rather than leaving the request unanswered.
            RequestResultOnTimeout = RequestResult.Decided;

            TimeSpan timeout = AskObjectAction.GetTimeout();
            // With a zero or negative timeout no timer is started, so the alert waits for the
            // user.
            if (timeout.TotalMilliseconds > 0 && timeout <= TimeSpan.MaxValue) {
                AlertTracer.TraceProcessingInformation( AskObjectAction, "Timeout {0} seconds", timeout.TotalSeconds );
                // The value is clamped to int.MaxValue milliseconds, about 24.8 days. For example,
                // 30 days (2,592,000,000 ms) becomes 2,147,483,647 ms.
                if (timeout.TotalMilliseconds > int.MaxValue) {
                    timeout = TimeSpan.FromMilliseconds( (long)int.MaxValue );
                }
                CreateAndStartTimer( timeout );
            } else {
                AlertTracer.TraceProcessingError( AskObjectAction, "Timeout {0} seconds is out of range", timeout.TotalSeconds );
            }
        }

        protected override void OnTimeout() {
            T request = ParameterizedAlertContext.RequestParameter;
            // The request stores the default action as a number, and it is cast to ActionId here.
            Recognizer.ActionId defaultAction = (Recognizer.ActionId)request.DefaultAction;

            // When the default action is not allowed, nothing is selected and no result is set.
            // The timer has already been disposed, so the alert stays open until the user chooses.
            if (request.IsActionAllowed( defaultAction )) {
                AlertTracer.TraceProcessingInformation( request, "Timeout elapsed, select action {0}", defaultAction );
                request.SelectAction( defaultAction );
                ParameterizedAlertContext.TrySetRequestResult( RequestResultOnTimeout );
            } else {
                AlertTracer.TraceProcessingInformation( request, "Timeout elapsed, default action {0} is not allowed", defaultAction );
            }
        }

        protected T AskObjectAction {
            get {
                return ParameterizedAlertContext.RequestParameter;
            }
        }
    }
}
