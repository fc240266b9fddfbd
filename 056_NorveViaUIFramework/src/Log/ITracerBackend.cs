using System.Diagnostics;

namespace NorveVia.UI.Framework.Log
{
    /// <summary>
    /// Receives every trace line that passes <see cref="ComponentTracer.MaxTraceLevel"/>.
    /// </summary>
    public interface ITracerBackend
    {
        void Trace(string message, TraceEventType level);

        void Flush();
    }
}
