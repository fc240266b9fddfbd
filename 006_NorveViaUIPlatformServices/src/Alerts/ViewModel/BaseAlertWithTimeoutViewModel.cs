/*
 * Runs a one-shot UI-thread timer for an alert. A tick disposes the timer and calls the derived
 * OnTimeout. Setting a request result first disposes the timer, so OnTimeout no longer runs.
 * RequestResultOnTimeout defaults to Timeout.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Threading.Timers;
using System;
using System.Windows.Threading;

namespace NorveVia.UI.Platform.Services.Alerts.ViewModel {
    public abstract class BaseAlertWithTimeoutViewModel<T> : BaseAlertViewModel where T : PragueStruct {
        protected abstract void OnTimeout();

        protected IParameterizedAlertContext<T> ParameterizedAlertContext {
            get;
            init;
        }

        protected RequestResult RequestResultOnTimeout {
            get;
            init;
        } = RequestResult.Timeout;

        protected void CreateAndStartTimer(TimeSpan timeout) {
            ITimer timer = TimerFactory.CreateOnUi( null, null, DispatcherPriority.Background, TimerOptions.NoHangByDispatcher );
            timer.Tick += OnTimerTick;
            timer.Start( timeout );
            // Any result, whether from the user or from OnTimeout, stops the timer.
            ParameterizedAlertContext.RequestResultSetEvent += (o, e) => { timer.Dispose(); };
        }

        private void OnTimerTick( ITimer timer ) {
            // Disposing before OnTimeout means the handler runs once per timer.
            timer.Dispose();
            OnTimeout();
        }
    }
}
