using System;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.Extensions.Exceptions
{
    public static class ExceptionExtensions
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Exceptions");

        /// <summary>
        /// Traces an exception that the caller handles and does not rethrow.
        /// </summary>
        public static void TraceExceptionSuppressed(this Exception exception, string message = null)
        {
            _tracer.TraceWarning($"{message ?? "Exception suppressed"}: {exception}");
        }

        /// <summary>
        /// Traces an exception as an error.
        /// </summary>
        public static void TraceException(this Exception exception, string message = null)
        {
            _tracer.TraceError($"{message ?? "Exception"}: {exception}");
        }
    }
}
