using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Exceptions;
using NorveVia.UI.Core.Extensions;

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

    private static IExceptionSignaturesConfig _config;
    private static int _handlersInited;

    /// <summary>The signatures that tell a known, harmless exception from one that ends the application.</summary>
    public static void InitExceptionSignaturesConfig(IExceptionSignaturesConfig config)
        => _config = Guard.EnsureArgumentIsNotNull(config);

    /// <summary>Subscribes once to unobserved task exceptions and failed guards.</summary>
    public static void InitHandlers()
    {
        if (Interlocked.CompareExchange(ref _handlersInited, 1, 0) == 1)
        {
            return;
        }

        TaskScheduler.UnobservedTaskException += (_, e) =>
        {
            e.SetObserved();
            CommonExceptionPolicy.LowLevelProcessException(e.Exception, "Unobserved task exception");
        };
        Guard.GuardFailed += (_, e) => CommonExceptionPolicy.LowLevelProcessException(e.OriginalException, "Guard failed");
    }

    /// <summary>A failure while the application starts: logged, never swallowed by a critical rethrow.</summary>
    public static void ProcessExceptionOnStartApplication(Exception exception, string messageToLog = null)
        => CommonExceptionPolicy.LowLevelProcessException(exception, messageToLog ?? "Exception on application start");

    /// <summary>
    /// An exception that reached the dispatcher. One the signatures config knows as harmless is handled quietly;
    /// a critical one sets <paramref name="isFatal"/> and is not handled; any other is logged and handled.
    /// </summary>
    public static bool TryProcessApplicationException(Exception exception, ref bool isFatal)
    {
        if (_config != null && _config.IsExceptionExcludedFromDumps(exception, exception.StackTrace))
        {
            return true;
        }

        CommonExceptionPolicy.LowLevelProcessException(exception, "Unhandled application exception");
        if (exception.IsCritical())
        {
            isFatal = true;
            return false;
        }

        return true;
    }

    /// <summary>Processes the exception with the localization key and scope of the message it stands for.</summary>
    public static void ProcessExceptionWithMessage(Exception exception, string messageKey, string scope)
        => CommonExceptionPolicy.ProcessException(exception, $"{scope}/{messageKey}");
}
