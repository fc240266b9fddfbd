/*
 * Writes exceptions to the trace log. ProcessException and its Service and View wrappers rethrow
 * OutOfMemoryException and AccessViolationException first. The event-handler variant skips that
 * check. If tracing itself throws, that exception and the original one are shown together in a
 * message box.
 */
using System;
using System.Diagnostics;
using System.Windows;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Eka
{
    /// <summary>
    /// Политика обработки исключений
    /// </summary>
    public static class CommonExceptionPolicy
    {
        public static void ProcessException(Exception exception, string messageToLog = null)
        {
            Guard.ArgumentIsNotNull(exception);

            //если произошла критическая ошибка то перебрасываем исклюючение дальше
            exception.ReThrowIfCritical();
            LowLevelProcessException(exception, messageToLog);
        }

        /// <summary>
        /// Unlike ProcessException, this does not rethrow critical exceptions, so they are traced
        /// like any other.
        /// </summary>
        public static void ProcessExceptionInEventHandler(Exception exception)
        {
            LowLevelProcessException(exception);
        }

        public static void ProcessExceptionInLogger(Exception exception, string messageToLog)
        {
            Guard.ArgumentIsNotNull(exception);
            Guard.ArgumentIsNotNull(messageToLog);

            //если произошла критическая ошибка то перебрасываем исклюючение дальше
            exception.ReThrowIfCritical();

            // Shows the logger's exception first, then a blank line, then the text of the original
            // exception.
            MessageBox.Show(string.Format("{0}\n\n{1}", exception, messageToLog));
        }

        public static void ProcessExceptionInService(Exception exception, string messageToLog = null)
        {
            ProcessException(exception, messageToLog);
        }

        public static void ProcessExceptionInView(Exception exception, string messageToLog = null)
        {
            ProcessException(exception, messageToLog);
        }

        public static void LowLevelProcessException(Exception exception, string message = null)
        {
            Guard.ArgumentIsNotNull(exception);
            // Any failure while building or tracing the message goes to ProcessExceptionInLogger,
            // which can rethrow a critical failure.
            try
            {
                // For example, with message "Save failed" the log text is "Save failed", a
                // newline, then exception.ToString(). A null or empty message logs the exception
                // text alone.
                message = !string.IsNullOrEmpty(message) ? message + "\n" + exception : exception.ToString();

                Trace.TraceError(message);
            }
            catch (Exception e)
            {
                // Логгер не сработал - покажем этот эксепшен из логгера
                ProcessExceptionInLogger(e, exception.ToString());
            }
        }
    }
}
