/*
 * Holds trace messages and exceptions in concurrent queues until FlushLogs marks the system ready,
 * then writes them, and every later call, to the "Performance" component tracer. FlushLogs sets
 * the ready flag before draining, so the drain and any concurrent callers write directly instead
 * of buffering again. After the flush both buffer references are set to null, and callers copy a
 * reference to a local before using it.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Platform.UI.Shell.Performance;

public sealed class EarlyTracer : IEarlyTracer
{
    private volatile ConcurrentQueue<(string message, TraceEventType eventType)> _earlyTraceBuffer = new();
    private volatile ConcurrentQueue<Exception> _earlyExceptionsBuffer = new();
    private volatile bool _isFlushed;
    private volatile bool _isSystemReadyForTracesAndErrors;
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Performance");

    public void TraceInfo(string message)
    {
        TraceEvent(TraceEventType.Information, message);
    }

    public void TraceError(string message)
    {
        TraceEvent(TraceEventType.Error, message);
    }

    /// <summary>
    /// Only Error and Information events are written; any other event type is dropped once the
    /// system is ready.
    /// </summary>
    private void TraceEvent(TraceEventType eventType, string message)
    {
        // The buffer is read before the readiness check; a message enqueued after a flush has
        // drained it is replayed by the enqueuing caller.
        var localEarlyTraceBuffer = _earlyTraceBuffer;
        if (_isSystemReadyForTracesAndErrors)
        {
            switch (eventType)
            {
                case TraceEventType.Error:
                    Trace.TraceError(message);
                    break;
                case TraceEventType.Information:
                    Trace.TraceInformation(message);
                    break;
            }
        }
        else
        {
            if (localEarlyTraceBuffer != null)
            {
                localEarlyTraceBuffer.Enqueue((message, eventType));
                // The readiness check is repeated after enqueuing, in case a flush began between
                // the first check and the enqueue.
                if (_isSystemReadyForTracesAndErrors)
                {
                    // Each record goes back through TraceEvent, which now takes the direct-write
                    // branch; ConcurrentQueue hands each record to only one dequeuer, so this loop
                    // and the flush's drain never write the same record twice.
                    while (localEarlyTraceBuffer.TryDequeue(out var record))
                    {
                        TraceEvent(record.eventType, record.message);
                    }
                }
            }
        }
    }

    public void WriteException(Exception exception)
    {
        if (_isSystemReadyForTracesAndErrors)
        {
            Trace.TraceError(exception.ToString());
        }
        else
        {
            var earlyExceptionsBuffer = _earlyExceptionsBuffer;
            if (earlyExceptionsBuffer != null)
            {
                earlyExceptionsBuffer.Enqueue(exception);
            }
        }
    }

    private void FlushOptimizationLogs()
    {
        if (_isFlushed)
            return;

        Trace.TraceInformation("Flush early trace buffer");
        // Ready is already true here, so each replayed record is written directly and is not
        // queued again.
        while (_earlyTraceBuffer.TryDequeue(out var record))
        {
            TraceEvent(record.eventType, record.message);
        }

        // Clearing the reference after draining makes later callers skip buffering; entries
        // enqueued during the drain are replayed by their callers.
        _earlyTraceBuffer = null;

        // Enumerating a ConcurrentQueue reads a snapshot without removing items; the reference is
        // then dropped.
        foreach (var exception in _earlyExceptionsBuffer)
        {
            Trace.TraceError(exception.ToString());
        }

        _earlyExceptionsBuffer = null;

        _isFlushed = true;
    }

    public void FlushLogs()
    {
        // The flag is set before the drain, so records replayed by the drain are written directly
        // and new calls stop buffering.
        _isSystemReadyForTracesAndErrors = true;
        FlushOptimizationLogs();
    }
}
