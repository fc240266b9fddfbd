/*
 * Writes activation log messages through one tracer obtained for the "Activation" component, after
 * checking each message with Guard.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Activation.Services
{
    /// <summary>
    /// Provides logging for KES activation.
    /// </summary>
    public static class KesActivationTracer
    {
        #region static fields

        /// <summary>
        /// Obtained once when the type initializes and shared by both methods.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Activation");

        #endregion

        #region static methods

        public static void TraceInformation(string message)
        {
            // A null, empty or whitespace-only message is checked here before anything is traced.
            Guard.ArgumentIsNotNullOrWhiteSpace(message, null, nameof(message));

            Trace.TraceInformation(message);
        }

        public static void TraceError(string message)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(message, null, nameof(message));

            Trace.TraceError(message);
        }

        #endregion
    }
}
