/*
 * Declares the callbacks for a trace channel being enabled, with a trace level, or disabled, and
 * for a tracer configuration update. Each returns a bool marshalled as one byte. A 24-byte
 * sequential struct is marked as a native C++ class.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    [Interface( Id = 1706151286U)]
    public interface ITraceControlEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnChannelEnabled(ChannelId channelId, uint traceLevel);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnChannelDisabled(ChannelId channelId);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnUpdateTracerConfig();
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct TraceControlEventsStub
    {
        /// <summary>
        /// Only 8 bytes are declared here; Size = 24 sets the full length, so editing the field
        /// leaves the size unchanged.
        /// </summary>
        private long agdc;
    }
}
