/*
 * Wraps a native IWebBrowser2 so OLE commands can be sent to it through a shared ReentryGuard, and
 * traces each command before the call.
 */
namespace NorveVia.UI.Core.Browser.ComObjects
{
    using global::NorveVia.UI.Core.Browser.ComInterfaces;
    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Guards;
    using global::NorveVia.UI.Framework.Log;

    public class ComWebBrowser
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Ipm);

        private readonly IWebBrowser2 _comBrowser;
        private readonly ReentryGuard _reentryGuard;

        public ComWebBrowser(IWebBrowser2 comBrowser, ReentryGuard reentryGuard)
        {
            Guard.ArgumentIsNotNull(comBrowser);
            Guard.ArgumentIsNotNull(reentryGuard);

            _comBrowser = comBrowser;
            _reentryGuard = reentryGuard;
        }

        public void ExecCommand(OleCmdId cmd, OleCmdExecOptions options, object arg)
        {
            object output = null;
            Tracer.TraceInformation($"IWebBrowser2.ExecWB({cmd}, {options}, {arg})");
            // The output value from ExecWB is discarded, and arg is passed by reference to a local
            // copy, so nothing written back reaches the caller.
            _reentryGuard.SafeDo(() =>_comBrowser.ExecWB(cmd, options, ref arg, ref output));
        }
    }
}
