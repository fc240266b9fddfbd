/*
 * Buffers trace messages until FlushLogs marks the sink ready, then forwards them straight to the
 * delegate given by SetTracer. SetTracer must be called before FlushLogs, because both the drain
 * and every later trace call _trace without a null check.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;

namespace NorveVia.Setup.UI.InteropLayer
{
    public sealed class EarlyTracer
    {
        private Action<TraceEventType, string> _trace;
        private volatile ConcurrentQueue<Tuple<string, TraceEventType>> _earlyTraceBuffer = new ConcurrentQueue<Tuple<string, TraceEventType>>();
        private volatile bool _isSystemReadyForTracesAndErrors;
        private volatile bool _isFlushed = false;

        public void TraceInfo(string message)
        {
            this.TraceEvent(TraceEventType.Information, message);
        }

        public void TraceError(string message)
        {
            this.TraceEvent(TraceEventType.Error, message);
        }

        public void FlushLogs()
        {
            _isSystemReadyForTracesAndErrors = true;
            // The ready flag is set before draining so that new messages go straight to the sink.
            // A second call finds _isFlushed set and only sets the flag again.
            if (_isFlushed)
            {
                return;
            }

            while (_earlyTraceBuffer.TryDequeue(out var t))
            {
                _trace(t.Item2, t.Item1);
            }
            _earlyTraceBuffer = null;
            _isFlushed = true;
        }

        public void SetTracer(Action<TraceEventType, string> trace)
        {
            _trace = trace;
        }

        private void TraceEvent(TraceEventType eventType, string message)
        {
            // The field is read once, so this call keeps a usable queue even if a concurrent flush
            // sets the field to null.
            var buffer = _earlyTraceBuffer;
            if (_isSystemReadyForTracesAndErrors)
            {
                _trace(eventType, message);
            }
            else if (buffer != null)
            {
                buffer.Enqueue(new Tuple<string, TraceEventType>(message, eventType));
                // A flush that began meanwhile may have drained the buffer already; replay what it left.
                if (_isSystemReadyForTracesAndErrors)
                {
                    while (buffer.TryDequeue(out var t))
                    {
                        _trace(t.Item2, t.Item1);
                    }
                }
            }
        }
    }
}
