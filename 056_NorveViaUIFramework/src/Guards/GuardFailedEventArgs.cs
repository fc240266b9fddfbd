using System;

namespace NorveVia.UI.Framework.Guards
{
    /// <summary>
    /// Carries the exception of a failed guard to <see cref="Guard.GuardFailed"/> listeners.
    /// </summary>
    public sealed class GuardFailedEventArgs : EventArgs
    {
        public GuardFailedEventArgs(Exception originalException)
        {
            OriginalException = originalException;
        }

        public Exception OriginalException { get; }
    }
}
