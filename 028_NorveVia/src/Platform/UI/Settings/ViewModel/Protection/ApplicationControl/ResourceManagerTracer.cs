/*
 * Formats ResourceManager trace messages and writes them only when the matching trace level is
 * enabled.
 */
using NorveVia.UI.Framework.Log;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public static class ResourceManagerTracer
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("ResourceManager");

        public static void TraceInformation(string message, params object[] args)
        {
            if (ComponentTracer.CanTraceInfo)
            {
                // string.Format runs only inside the level check, so disabled levels do not pay
                // for formatting the arguments.
                Trace.TraceInformation(string.Format(message, args));
            }
        }

        public static void TraceWarning(string message, params object[] args)
        {
            if (ComponentTracer.CanTraceWarn)
            {
                Trace.TraceWarning(string.Format(message, args));
            }
        }
    }
}
