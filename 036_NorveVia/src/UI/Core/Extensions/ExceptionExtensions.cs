using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Проверяет - относится ли данный эксепшен к критической ошибке (OutOfMemaryException) 
        /// или ошибке по доступу к памяти процесса (AccessViolationException)
        /// </summary>
        public static bool IsCritical(this Exception exception)
        {
            Guard.ArgumentIsNotNull(exception);
            // Only these two types count as critical; derived types also match through the "is"
            // checks.
            return exception is OutOfMemoryException || exception is AccessViolationException;
        }

        /// <summary>
        /// Если полученый эксепшен относится к критической ошибке - перебросить его дальше
        /// </summary>
        public static void ReThrowIfCritical(this Exception exception)
        {
            Guard.ArgumentIsNotNull(exception);
            if (IsCritical(exception))
                throw exception;
        }
    }
}
