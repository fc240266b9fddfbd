namespace NorveVia.UI.Core.Eka;

using System;
using System.Diagnostics;
using System.Windows;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Provides method for handling exceptions in different contexts
/// </summary>
public static class CommonExceptionPolicy
{
    /// <summary>
    /// Performs any exception processing based on exception type
    /// </summary>
    /// <param name="exception">The exception.</param>
    /// <param name="messageToLog">additional info for logging.</param>
    public static void ProcessException(Exception exception, string messageToLog = null)
    {
        Guard.ArgumentIsNotNull(exception);
        // Critical exceptions leave here before logging, so only non-critical ones reach the trace
        // output.
        exception.ReThrowIfCritical();
        LowLevelProcessException(exception, messageToLog);
    }

    /// <summary>
    /// Performs any exception processing in views event handlers
    /// </summary>
    /// <param name="exception">The exception.</param>
    public static void ProcessExceptionInEventHandler(Exception exception)
    {
        // No null check or critical rethrow here: every exception raised in an event handler is
        // logged and swallowed.
        LowLevelProcessException(exception);
    }

    /// <summary>
    /// Performs exception logging without any additional action
    /// </summary>
    /// <param name="exception">The exception we are going to log.</param>
    /// <param name="messageToLog">additional info for logging.</param>
    public static void ProcessExceptionInLogger(Exception exception, string messageToLog)
    {
        Guard.ArgumentIsNotNull(exception);
        Guard.ArgumentIsNotNull(messageToLog);
        exception.ReThrowIfCritical();
        // Used when logging itself failed, so the error is shown to the user in a message box
        // instead of the trace.
        _ = MessageBox.Show($"{exception}\n\n{messageToLog}");
    }

    /// <summary>
    /// Performs exception processing for services applications.
    /// </summary>
    /// <param name="exception">The exception.</param>
    /// <param name="messageToLog">additional info for logging.</param>
    public static void ProcessExceptionInService(Exception exception, string messageToLog = null)
    {
        ProcessException(exception, messageToLog);
    }

    /// <summary>
    /// Performs view-specific exception processing.
    /// </summary>
    /// <param name="exception">The exception.</param>
    /// <param name="messageToLog">additional info for logging.</param>
    public static void ProcessExceptionInView(Exception exception, string messageToLog = null)
    {
        ProcessException(exception, messageToLog);
    }

    /// <summary>
    /// Performs low-level exception processing
    /// </summary>
    /// <param name="exception">The exception.</param>
    /// <param name="message">additional info for logging.</param>
    public static void LowLevelProcessException(Exception exception, string message = null)
    {
        Guard.ArgumentIsNotNull(exception);

        try
        {
            // A non-empty message comes first, then a newline and the full exception text; null or
            // empty logs only the exception.
            message = !string.IsNullOrEmpty(message) ? message + "\n" + exception : exception.ToString();

            Trace.TraceError(message);
        }
        catch (Exception e)
        {
            // Any failure while writing the trace is shown along with the original exception's
            // text; a critical failure is rethrown instead.
            ProcessExceptionInLogger(e, exception.ToString());
        }
    }
}
