namespace NorveVia.UI.Core.Browser {
    using System;
    using NorveVia.UI.Core.Eka;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Reentry guard to avoid code recursion calls. Can be used in events handlers which allows usage of synchronous logic such as dialogs inside javascript events handling
    /// NOTE1: Handlers may be called from different threads - not only from the UI thread
    /// NOTE2: Some events may be raised from browser-owned thread or handlers may be called from browser-owned thread. Never calls any network request or user interaction from this thread!
    /// </summary>
    public sealed class ReentryGuard {

        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);
        private bool _isReenteredGuard;
        private readonly object _guardLock = new object();

        /// <summary>
        /// Try to safe run action    
        /// </summary>
        public void SafeDo(Action action) {
            // Only one call runs at a time. A nested call made while the action is still running
            // is logged and dropped, not queued.
            bool isReentered;
            lock (_guardLock) {
                isReentered = _isReenteredGuard;
                _isReenteredGuard = true;
            }
            if (isReentered) {
                Trace.TraceWarning("[GUARD]Recursion reentered browser routine. Subsequent call will not executed");
            }
            else {
                try {
                    // Exceptions are routed to the view policy rather than rethrown, so an event
                    // handler does not fail the browser's own call.
                    action();
                }
                catch (Exception ex) {
                    CommonExceptionPolicy.ProcessExceptionInView(ex);
                }

                lock (_guardLock) {
                    _isReenteredGuard = false;
                }
            }
        }

        /// <summary>
        /// Try to safe run function and return it results
        /// </summary>
        public Option<T> SafeGet<T>(Func<T> getter) where T : class {
            // A re-entered call returns None, so callers cannot tell it apart from a getter that
            // returned null.
            bool isReentered;
            lock (_guardLock) {
                isReentered = _isReenteredGuard;
                _isReenteredGuard = true;
            }
            if (isReentered) {
                Trace.TraceWarning("[GUARD]Recursion reentered browser routine. Subsequent call will not executed");       
                return Option<T>.None;
            }

            try {
                // A null result becomes None. Unlike SafeDo, exceptions are not caught here and
                // reach the caller.
                return Option.FromReference(getter());
            }
            finally {
                lock (_guardLock) {
                    _isReenteredGuard = false;
                }
            }            
        }
    }
}
