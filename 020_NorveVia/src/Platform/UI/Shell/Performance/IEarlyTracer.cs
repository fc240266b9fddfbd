/*
 * Small tracing contract: info and error messages, plus writing an exception.
 */
using System;

namespace NorveVia.Platform.UI.Shell.Performance
{
    public interface IEarlyTracer
    {
        void TraceInfo(string message);
        void TraceError(string message);
        void WriteException(Exception exception);
    }
}
