using System.Diagnostics;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.Log
{
    /// <summary>
    /// Installs the backend that all <see cref="ComponentTracer"/> instances write to. Until a backend
    /// is installed, trace lines go to <see cref="System.Diagnostics.Trace"/>.
    /// </summary>
    public static class TracerInstaller
    {
        private static volatile ITracerBackend _backend = new DiagnosticsTracerBackend();

        public static bool IsReleaseMode { get; private set; }

        internal static ITracerBackend Backend => _backend;

        public static void InstallTracer(bool isReleaseMode, ITracerBackend backend)
        {
            Guard.ArgumentIsNotNull(backend);

            IsReleaseMode = isReleaseMode;
            _backend = backend;
        }

        private sealed class DiagnosticsTracerBackend : ITracerBackend
        {
            public void Trace(string message, TraceEventType level)
            {
                System.Diagnostics.Trace.WriteLine(message, level.ToString());
            }

            public void Flush()
            {
                System.Diagnostics.Trace.Flush();
            }
        }
    }
}
