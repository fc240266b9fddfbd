/*
 * Runs an action and rethrows, unchanged, any exception the filter accepts. The filter is
 * evaluated before the stack unwinds, and exceptions it rejects propagate without being caught.
 */
using System;

namespace NorveVia.UI.Common;

public static class ExceptionsProcessor
{
    public static void ExecuteActionWithExceptionFilter(Action action, Func<Exception, bool> exceptionFilter)
    {
        try
        {
            action();
        }
        catch (Exception ex) when (exceptionFilter(ex))
        {
            throw;
        }
    }
}
