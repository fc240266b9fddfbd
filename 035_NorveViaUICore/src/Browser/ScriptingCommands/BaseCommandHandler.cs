namespace NorveVia.UI.Core.Browser.ScriptingCommands {
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Services;

    /// <summary>
    /// Base class for script external implementations.
    /// This class contains all external functions that are implemented at framework core level
    /// </summary>
    [ComVisibleAttribute(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class BaseCommandHandler {

        /// <summary>
        /// Raised on window.external.invokeScript
        /// </summary>
        public event DataEventHandler<string> InvokeScript = EmptyDelegate.For<DataEventHandler<string>>();

        /// <summary>
        /// Raised on window.external.refresh
        /// </summary>
        public event EventHandler RefreshPage = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Raised on window.external.cancel()
        /// </summary>
        public event EventHandler StopNavigation = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Raised on window.external.setBuzy()
        /// </summary>
        public event DataEventHandler<bool> BuzyChanged = EmptyDelegate.For<DataEventHandler<bool>>();

        /// <summary>
        /// Raised on window.external.closeWindow()
        /// </summary>
        public event EventHandler WindowClosed = EmptyDelegate.For<EventHandler>();

        // ReSharper disable once InconsistentNaming
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.JavaScript);

        /// <summary>
        /// External call to close the current browser. Raise <see cref="WindowClosed"/> event.
        /// </summary>
        public void closeWindow() {
            Trace.TraceInformation("Window.external.closeWindow()");
            // Subscribers run synchronously on the thread that made the script call, which may not
            // be the UI thread.
            WindowClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Standard JavaScript-C# interop function for log JavaScript messages
        /// </summary>
        public void trace(string message) {
            // The runtime type name is used, so messages from derived handlers can be told apart.
            Trace.TraceInformation($"{GetType().Name}: {message}");
        }

        /// <summary>
        /// Performs refresh current browser page
        /// </summary>
        public void refresh() {
            Trace.TraceInformation("Refresh current page");
            RefreshPage(this, EventArgs.Empty);
        }

        /// <summary>
        /// Makes browser buzy
        /// </summary>
        public void setBuzy(bool isBuzy) {        
            Trace.TraceInformation($"Webpage buzy: {isBuzy}");
            // true marks the page busy, false clears it. The value is passed through unchanged.
            BuzyChanged(this, new DataEventArgs<bool>(isBuzy));
        }

        /// <summary>
        /// Perform cancel of any web-request
        /// </summary>
        public void cancel() {
            Trace.TraceInformation("Request abort navigation");
            StopNavigation(this, EventArgs.Empty);
        }
    }
}
