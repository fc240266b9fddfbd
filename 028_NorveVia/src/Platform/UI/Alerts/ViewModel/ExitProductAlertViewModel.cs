/*
 * View model for the exit-product alert. RebootCommand resolves the alert through AlertCommand and
 * traces the confirmation. If no one answers, a timer built from the request's AskUserTimeoutInMs
 * resolves it with RequestResultOnTimeout.
 */
using System;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Platform.UI.Alerts.ViewModel
{
    public sealed class ExitProductAlertViewModel : BaseAlertWithTimeoutViewModel<ExitProductAlert>
    {
        public ExitProductAlertViewModel(IParameterizedAlertContext<ExitProductAlert> parameterizedAlertContext)        
        {
            ParameterizedAlertContext = Guard.EnsureArgumentIsNotNull(parameterizedAlertContext);
            RebootCommand = new AlertCommand(ParameterizedAlertContext, () => {
                                                                               AlertTracer.TraceInformation( "User confirmed exit product" );                                                                               
                                                                           });

            var alert = parameterizedAlertContext.RequestParameter;
            uint inMs = alert.AskUserTimeoutInMs;
            // 0 and uint.MaxValue are left out. For example, 30000 gives a 30 second timer, while
            // 0 only traces an error and starts no timer, so the alert waits for the user.
            if (inMs > 0 && inMs < uint.MaxValue)
            {
                var timeSpan = TimeSpan.FromMilliseconds(inMs);
                AlertTracer.TraceProcessingInformation(alert, $"Timeout {timeSpan.TotalSeconds} seconds");

                CreateAndStartTimer(timeSpan);
            }
            else
            {
                AlertTracer.TraceProcessingError(alert, $"Timeout {inMs} ms is out of range");
            }

        }

        /// <summary>
        /// Called by the base timer when the timeout elapses, and sets the timeout result on the
        /// shared context.
        /// </summary>
        protected override void OnTimeout()
        {
            AlertTracer.TraceProcessingWarning(base.ParameterizedAlertContext.RequestParameter, "Set timeout elapsed request result");
            ParameterizedAlertContext.TrySetRequestResult(RequestResultOnTimeout);
        }

        public ICommand RebootCommand { get; }
    }
}
