/*
 * Declares trace-channel control and its event interface. The control enables a ChannelId at a
 * trace level, disables it, reads its configuration and flushes. The events interface receives
 * matching enable and disable notifications, plus a config update with no parameters.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2226779906u)]
    public interface ITraceControl: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool EnableChannel(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId channelId, System.UInt32 traceLevel);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool DisableChannel(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId channelId);
        /// <summary>
        /// GetChannelConfig returns a bool status and writes the level and the enabled flag through
        /// two ref arguments. Both must be assigned before the call.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetChannelConfig(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId channelId, ref System.UInt32 traceLevel, ref System.Boolean isEnabled);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Flush();
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1706151286u)]
    public interface ITraceControlEvents: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// OnChannelEnabled takes the same ChannelId and level pair that EnableChannel accepts.
        /// OnUpdateTracerConfig carries no data, so a receiver has to read the configuration
        /// through GetChannelConfig.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnChannelEnabled(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId channelId, System.UInt32 traceLevel);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnChannelDisabled(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId channelId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnUpdateTracerConfig();
    }
}
