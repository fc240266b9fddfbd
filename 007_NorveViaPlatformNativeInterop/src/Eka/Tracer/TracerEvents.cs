/*
 * Declares one callback that reports tracing being enabled and returns a one-byte bool. It also
 * declares a 24-byte sequential struct marked as a native C++ class.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Tracer
{
    [Interface( Id = 1126075086U)]
    public interface ITracerEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTraceEnabled();
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct TracerEventsStub
    {
        /// <summary>
        /// Only 8 bytes are declared; Size = 24 sets the full length.
        /// </summary>
        private long agiz;
    }
}
