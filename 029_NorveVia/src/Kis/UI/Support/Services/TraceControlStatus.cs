/*
 * Pairs whether tracing is on with the trace level to use.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using NorveVia.Platform.NativeInterop.Eka;

    public struct TraceControlStatus
    {
        public bool IsEnabled { get; set; }

        public TraceLevel TraceLevel { get; set; }
    }
}
