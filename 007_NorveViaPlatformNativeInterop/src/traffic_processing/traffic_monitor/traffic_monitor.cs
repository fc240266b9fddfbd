/*
 * Declares opaque value types whose byte sizes match native C++ types, so they can be embedded in
 * other layouts or passed by pointer. Each holds one private field that only fixes the alignment,
 * and the Size attribute pads out the rest. The types marked UnsafeValueType are flagged as
 * holding unmanaged data that might overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace traffic_processing.traffic_monitor
{
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ApplicationExclude
    {
        /// <summary>
        /// 112 bytes is 14 longs, a multiple of the 8-byte alignment, so arrays of this struct pack
        /// with no padding between elements.
        /// </summary>
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 168)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ApplicationExcludeView
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ApplicationInclude
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ApplicationIncludeView
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct DomainExcludeView
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct EnabledUrl
    {
        private long storage;
    }

    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 120)]
    internal struct IpEndpointExcludeView
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct Limits
    {
        /// <summary>
        /// Sixteen bytes: the long field fills the first eight, and the layout size adds the other
        /// eight as opaque space.
        /// </summary>
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PortView
    {
        private long storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ProtocolPorts
    {
        private long storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 168)]
    internal struct SslControlSettings
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 248)]
    [NativeCppClass]
    internal struct TcpControlSettings
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 416)]
    [NativeCppClass]
    internal struct TcpInterceptorSettings
    {
        /// <summary>
        /// The field covers just the first eight of the 416 bytes; the remaining bytes have no
        /// managed name.
        /// </summary>
        private long storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct TerminateQueueSettings
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct TrustedUrlsSettings
    {
        private long storage;
    }
}
