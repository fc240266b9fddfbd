/*
 * Holds one alert outcome in a one-shot TaskCompletionSource and raises three events: a user
 * decision, every attempt to set the result, and the first successful set. Reading RequestResult
 * blocks the caller until a result exists, so a thread that must not wait should check
 * IsRequestResultSet first.
 */
using System;
using System.Threading.Tasks;

using NorveVia.UI.Platform.Services;

namespace NorveVia.Pure.RestoreTool.Visuals.Alerts
{
    public class AlertContext : IAlertContext
    {
        private readonly TaskCompletionSource<RequestResult> _taskCompletionSource = new TaskCompletionSource<RequestResult>();

        public RequestResult RequestResult => _taskCompletionSource.Task.Result;

        public bool IsRequestResultSet => _taskCompletionSource.Task.IsCompleted;

        public event EventHandler UserDecidedEvent = (a, c) => { };

        public event EventHandler RequestResultSetEvent = (a, c) => { };

        public event EventHandler RequestResultTrySetEvent = (a, c) => { };

        public void RaiseUserDecidedEvent()
        {
            UserDecidedEvent(this, EventArgs.Empty);
        }

        public bool TrySetRequestResult(RequestResult requestResult)
        {
            // This fires before the set attempt, so listeners also see repeated attempts that
            // TrySetResult then rejects.
            RequestResultTrySetEvent(this, EventArgs.Empty);
            if (_taskCompletionSource.TrySetResult(requestResult) == false)
                return false;

            OnRequestResultSet();
            return true;
        }

        protected virtual void OnRequestResultSet()
        {
            RequestResultSetEvent(this, EventArgs.Empty);
        }
    }
}
