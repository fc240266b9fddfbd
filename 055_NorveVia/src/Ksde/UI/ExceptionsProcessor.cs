/*
 * Runs an action and hands any exception it throws to a filter that runs before the stack unwinds;
 * the exception then propagates either way.
 */
namespace NorveVia.Ksde.UI {
    using System;

    internal static class ExceptionsProcessor {
        public static void ExecuteActionWithExceptionFilter(Action action, Func<Exception, bool> exceptionFilter) {
            try {
                action.Invoke();
            }
            catch (Exception e) when (exceptionFilter.Invoke(e)) {
#pragma warning disable ERP081
                throw;
#pragma warning restore ERP081
            }
        }
    }
}
