/*
 * Per-channel trace control by ChannelId. EnableChannel also sets a uint level. GetChannelConfig
 * fills both the level and the enabled flag by ref, separate from its one-byte bool success
 * return. Flush takes no channel.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    [Interface ( Id = 0x84B9F702 )]
    public interface ITraceControl : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool EnableChannel ( ChannelId channelId, uint traceLevel );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool DisableChannel ( ChannelId channelId );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetChannelConfig ( ChannelId channelId, ref uint traceLevel, ref bool isEnabled );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool Flush();
    }
}
