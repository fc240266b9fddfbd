/*
 * Adapts an IEkaTracer to the framework's ITracerBackend. It turns each TraceEventType into an
 * EkaTraceLevel before passing the message on, and does no level filtering of its own.
 */
using System.Diagnostics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.Eka.Log
{
    public sealed class EkaTracerBackend : ITracerBackend
    {
        private readonly IEkaTracer _tracer;

        public EkaTracerBackend(IEkaTracer tracer)
        {
            tracer.ArgumentIsNotNull();
            _tracer = tracer;
        }

        public void Trace(string message, TraceEventType level)
        {
            message.ArgumentIsNotNull();
            _tracer.Trace(Eka.Log.EkaTraceLevelConverter.ConvertToTraceLevel(level), message);
        }

        public void Flush()
        {
            _tracer.Flush();
        }
    }
}
