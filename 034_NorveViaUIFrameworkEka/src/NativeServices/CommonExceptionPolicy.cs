using System;
using NorveVia.UI.Framework.Extensions.Exceptions;

namespace NorveVia.UI.Framework.Eka.NativeServices
{
    /// <summary>
    /// Exception handling for the native interop layer, which sits below the UI core's policy.
    /// </summary>
    public static class CommonExceptionPolicy
    {
        /// <summary>
        /// An exception raised in a native event handler is traced as an error and swallowed, as the
        /// UI core's policy does for event handlers.
        /// </summary>
        public static void ProcessExceptionInEventHandler(Exception exception)
        {
            exception.TraceException("Exception in native event handler");
        }
    }
}
