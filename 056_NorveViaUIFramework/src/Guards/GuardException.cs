using System;

namespace NorveVia.UI.Framework.Guards
{
    /// <summary>
    /// Raised when a guarded condition that is no argument check fails.
    /// </summary>
    [Serializable]
    public class GuardException : Exception
    {
        public GuardException()
        {
        }

        public GuardException(string message) : base(message)
        {
        }

        public GuardException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
