using NorveVia.UI.Core.Eka;

namespace NorveVia.UI.Core;

/// <summary>
/// The exception handling of services, views and view models, as its callers name it; each form
/// hands on to <see cref="CommonExceptionPolicy"/>.
/// </summary>
public static class ExceptionPolicy
{
    public static void ProcessException(Exception exception, string messageToLog = null)
        => CommonExceptionPolicy.ProcessException(exception, messageToLog);

    public static void ProcessExceptionInService(this Exception exception, string messageToLog = null)
        => CommonExceptionPolicy.ProcessExceptionInService(exception, messageToLog);

    public static void ProcessExceptionInView(this Exception exception, string messageToLog = null)
        => CommonExceptionPolicy.ProcessExceptionInView(exception, messageToLog);

    public static void ProcessExceptionInViewModel(this Exception exception, string messageToLog = null)
        => CommonExceptionPolicy.ProcessExceptionInView(exception, messageToLog);
}
