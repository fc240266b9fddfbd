using System;
using System.Diagnostics;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Traces how long each startup stage or step takes.
    /// </summary>
    public static class BootstrapperTrace
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Bootstrapper");

        public static void DoAndTraceExecutionTime(Action action, string name)
        {
            Tracer.TraceInformation($"{name} started");
            var stopwatch = Stopwatch.StartNew();
            try
            {
                action();
            }
            finally
            {
                Tracer.TraceInformation($"{name} finished in {stopwatch.ElapsedMilliseconds} ms");
            }
        }
    }
}
