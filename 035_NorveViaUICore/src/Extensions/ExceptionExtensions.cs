namespace NorveVia.UI.Core.Extensions;

using System;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Extension methods for <see cref="Exception"/>.
/// </summary>
public static class ExceptionExtensions
{
    /// <summary>
    /// Is exception critical.
    /// </summary>
    /// <param name="exception">The exception.</param>
    /// <returns>true, if exception is critical, otherwise false.</returns>
    public static bool IsCritical(this Exception exception)
    {
        // Only these two types count as critical; all other exceptions, including
        // StackOverflowException, return false.
        Guard.ArgumentIsNotNull(exception);
        return exception is OutOfMemoryException || exception is AccessViolationException;
    }

    /// <summary>
    /// Rethrows exception if it is critical.
    /// </summary>
    /// <param name="exception">The exception.</param>
    public static void ReThrowIfCritical(this Exception exception)
    {
        Guard.ArgumentIsNotNull(exception);
        if (IsCritical(exception))
        {
            // "throw exception" resets the stack trace to this method; the original trace survives
            // only in the exception's ToString output captured earlier.
            throw exception;
        }
    }
}
