/*
 * Forwards every trace message to the backend support's TraceEvent. Activity events (Start, Stop,
 * Suspend, Resume and Transfer) get their event name as a prefix, while all other types pass
 * through unchanged. Flush does nothing because no messages are buffered here.
 */
using System.Diagnostics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Setup.UI.Services.Log
{
    /// <summary>
    /// UI tracer backend
    /// </summary>
    internal sealed class SetupTracerBackend : ITracerBackend
    {
        private readonly IBackendSupport _backendSupport;

        public SetupTracerBackend(IBackendSupport backendSupport)
        {
            Guard.ArgumentIsNotNull(backendSupport, nameof(backendSupport));
            _backendSupport = backendSupport;
        }

        public void Trace(string message, TraceEventType eventType)
        {
            message = FormatMessage(eventType, message);

            _backendSupport.TraceEvent(eventType, message);
        }

        public void Flush()
        {
        }

        /// <summary>
        /// For example, Start with "Loading" yields "Start: Loading", while Error with "Loading"
        /// stays "Loading".
        /// </summary>
        private string FormatMessage(TraceEventType eventType, string format)
        {
            var message = format;
            switch (eventType)
            {
                case TraceEventType.Start:
                case TraceEventType.Stop:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                    message = eventType + ": " + message;
                    break;

                default:
                    break;
            }

            return message;
        }
    }
}
