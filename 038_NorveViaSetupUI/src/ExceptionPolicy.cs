/*
 * Sends first-chance, unobserved-task and guard-failure exceptions through one handler. That
 * handler logs each exception with the current stack trace and asks the backend to write a dump
 * unless the exception is excluded. Init stores the backend and the exclusion config, then
 * subscribes the three handlers once; every handler reads those two static fields. Each source
 * passes its own exclusion check, and ManagementException is never dumped from any source.
 */
using System;
using System.Management;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Exceptions;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Setup.UI.Services;

namespace NorveVia.Setup.UI
{
  public static class ExceptionPolicy
  {
    private static IBackendSupport _backendSupport;
    private static IExceptionSignaturesConfig _config;

    public static void Init(IBackendSupport backendSupport, IExceptionSignaturesConfig config)
    {
      // The fields are assigned before the handlers are subscribed, so a handler never runs with
      // them null; a repeated Init replaces them but does not subscribe again.
      _backendSupport = Guard.EnsureArgumentIsNotNull(backendSupport);
      _config = Guard.EnsureArgumentIsNotNull(config);

      // This atomic 0-to-1 switch lets only the first call attach the handlers, even when calls
      // run concurrently.
      if (Interlocked.CompareExchange(ref _isInited, 1, 0) == 1)
      {
        return;
      }

      TaskScheduler.UnobservedTaskException += ProcessTaskException;
      AppDomain.CurrentDomain.FirstChanceException += ProcessFirstChanceException;
      Guard.GuardFailed += ProcessGuardException;
    }

    [SecurityCritical]
    private static void ProcessFirstChanceException(object sender, FirstChanceExceptionEventArgs e)
    {
      // First-chance exceptions can also be excluded by type alone, before the general exclusion
      // check runs.
      ProcessException(e.Exception, (exceptionInstance, stackTrace) => _config.IsFirstChanceExceptionExcludedFromDumpsByType(exceptionInstance) || IsExceptionExcludedFromDumps(exceptionInstance, stackTrace));
    }

    private static void ProcessTaskException(object sender, UnobservedTaskExceptionEventArgs e)
    {
      // Marking the exception observed keeps the runtime's escalation policy from treating it as
      // unhandled.
      e.SetObserved();
      ProcessException(e.Exception, IsExceptionExcludedFromDumps);
    }

    private static void ProcessGuardException(object sender, GuardFailedEventArgs e)
    {
      ProcessException(e.OriginalException, IsExceptionExcludedFromDumps);
    }

    private static void ProcessException(Exception exception, Func<Exception, string, bool> shouldSkipWritingDumpChecker)
    {
      CommonExceptionPolicy.LowLevelProcessException(exception);
      // The stack is taken in the handler, and the exclusion checks receive it together with the
      // exception.
      string stackTrace = Environment.StackTrace;
      bool shouldWriteDump = !shouldSkipWritingDumpChecker(exception, stackTrace);
      Tracer.TraceError($"First chance exception: {exception};{Environment.NewLine}current stacktrace: {stackTrace}, shouldWriteDump: {shouldWriteDump}");
      if (shouldWriteDump)
      {
        _backendSupport.WriteDump();
      }
    }

    private static bool IsExceptionExcludedFromDumps(Exception exception, string stackTrace)
    {
      if (exception is ManagementException)
      {
        return true;
      }

      return _config.IsExceptionExcludedFromDumps(exception, stackTrace);
    }

    /// <summary>
    /// This flag becomes 1 once Init has attached the handlers and is changed only through
    /// Interlocked.
    /// </summary>
    private static int _isInited = 0;
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UI, "ExceptionPolicy");
  }
}
