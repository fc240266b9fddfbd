using System;

namespace NorveVia.UI.Framework.Extensions.Exceptions
{
    public static class ExceptionSuppressExtensions
    {
        /// <summary>
        /// For an exception that the caller catches and swallows: it is traced as suppressed, with
        /// the caller's message, and not rethrown.
        /// </summary>
        public static void SuppressException(this Exception exception, string message = null)
        {
            exception.TraceExceptionSuppressed(message);
        }
    }
}
