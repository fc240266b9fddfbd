using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Ucp.Services
{
    /// <summary>
    /// The one native request a controller has pending: the callback that may still complete it and the
    /// operation that cancels it. A newer request replaces the older one; an operation that arrives for a
    /// replaced callback is disposed at once, and a replaced callback's completion is ignored.
    /// </summary>
    internal sealed class PendingNativeRequest<TCallback> where TCallback : class
    {
        private readonly object _sync = new object();
        private TCallback _callback;
        private IAsyncOperationController _operation;

        public void Start(TCallback callback)
        {
            lock (_sync)
            {
                _callback = callback;
            }
        }

        public void Attach(TCallback callback, IAsyncOperationController operation)
        {
            lock (_sync)
            {
                if (_callback == callback)
                {
                    _operation = operation;
                    return;
                }
            }
            operation?.Dispose();
        }

        /// <summary>
        /// Ends the request when the callback is still the pending one; false for a replaced or cancelled one.
        /// </summary>
        public bool TryComplete(TCallback callback)
        {
            lock (_sync)
            {
                if (_callback != callback)
                {
                    return false;
                }
                _callback = null;
                _operation?.Dispose();
                _operation = null;
                return true;
            }
        }

        public void Cancel()
        {
            IAsyncOperationController operation;
            lock (_sync)
            {
                operation = _operation;
                _operation = null;
                _callback = null;
            }

            if (operation != null)
            {
                operation.Cancel();
                operation.Dispose();
            }
        }
    }
}
