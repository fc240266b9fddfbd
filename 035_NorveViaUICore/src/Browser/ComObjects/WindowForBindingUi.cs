namespace NorveVia.UI.Core.Browser.ComObjects
{
    using System;
    using System.Windows.Forms;

    using global::NorveVia.UI.Core.Browser.ComInterfaces;
    using global::NorveVia.UI.Core.Browser.ComInterfaces.Constants;
    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Guards;
    using global::NorveVia.UI.Framework.Log;

    /// <summary>
    /// Answers the browser engine's binding requests for the hosting control: the dialogs of a
    /// binding are owned by the host's window, and security problems are left to the engine's own
    /// warning.
    /// </summary>
    public sealed class WindowForBindingUi : IWindowForBindingUI, IHttpSecurity
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        private readonly WebBrowser _host;

        public WindowForBindingUi(WebBrowser host)
        {
            Guard.ArgumentIsNotNull(host);

            _host = host;
        }

        public uint GetWindow(ref Guid rguidReason, out IntPtr phwnd)
        {
            phwnd = _host.Handle;
            return (uint)HResult.Ok;
        }

        /// <summary>
        /// No certificate or redirection problem is let through: S_FALSE asks the engine to warn the
        /// user as it does by default.
        /// </summary>
        public uint OnSecurityProblem(uint dwProblem)
        {
            Trace.TraceWarning($"Security problem: {dwProblem}");
            return (uint)HResult.False;
        }
    }
}
