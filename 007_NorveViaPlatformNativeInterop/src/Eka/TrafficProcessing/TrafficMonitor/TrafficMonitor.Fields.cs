// The fields of the traffic monitor records (TrafficMonitor.cs and the exclusion views beside it) that their
// Equals compare and the TCP interceptor settings read and set, declared in another part of each partial
// class. The native layouts give the record sizes (src/traffic_processing/traffic_monitor) but no offsets:
// the offsets are inferred, each field after the one Equals reads before it, with a native text of 48 bytes
// and a native vector of 32 bytes, which the sizes fit exactly (TcpControlSettings 248, SslControlSettings
// 168, TcpInterceptorSettings 416 = 248 + 168, the views 104/120/168, ProtocolPorts 40, IpEndpointPair two
// endpoints of 32). In SslControlSettings the three flags after the early data limit share one word, so
// EnableAddingToCustomRootCA stands at 158, before the two limits. The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ConnectionInterceptor;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    public partial class TerminateQueueSettings
    {
        public unsafe ulong QueueSize
        {
            get
            {
                ulong result = *(ulong*)((byte*)GetNativeValue() + 8);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(ulong*)((byte*)GetNativeValue() + 8) = value;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class TcpControlSettings
    {
        public unsafe IList<PortView> Ports => new TrafficPortViewList(TrafficMonitorFields.At(this, 8));

        public bool ControlAllPortsForCriticalApplications
        {
            get => TrafficMonitorFields.GetFlag(this, 40);
            set => TrafficMonitorFields.SetFlag(this, 40, value);
        }

        public unsafe TerminateQueueSettings TerminateQueueSettings
        {
            get
            {
                TerminateQueueSettings result = new TerminateQueueSettings(m_holder, (byte*)GetNativeValue() + 48);
                GC.KeepAlive(this);
                return result;
            }
        }

        public IList<ApplicationExcludeView> ApplicationExcludes => new ApplicationExcludeViewList(TrafficMonitorFields.At(this, 64));

        public IList<ApplicationIncludeView> ApplicationIncludes => new ApplicationIncludeViewList(TrafficMonitorFields.At(this, 96));

        public IList<IpEndpointExcludeView> InboundEndpointExcludes => new IpEndpointExcludeViewList(TrafficMonitorFields.At(this, 128));

        public IList<IpEndpointExcludeView> OutboundEndpointExcludes => new IpEndpointExcludeViewList(TrafficMonitorFields.At(this, 160));

        public unsafe Limits Limits
        {
            get
            {
                Limits result = new Limits(m_holder, (byte*)GetNativeValue() + 192);
                GC.KeepAlive(this);
                return result;
            }
        }

        public bool TraceTraffic
        {
            get => TrafficMonitorFields.GetFlag(this, 208);
            set => TrafficMonitorFields.SetFlag(this, 208, value);
        }

        public bool BreakExistConnections
        {
            get => TrafficMonitorFields.GetFlag(this, 209);
            set => TrafficMonitorFields.SetFlag(this, 209, value);
        }

        public IList<ProtocolPorts> ProtocolsPorts => new ProtocolPortsList(TrafficMonitorFields.At(this, 216));
    }

    public partial class SslControlSettings
    {
        public bool EnableMitm
        {
            get => TrafficMonitorFields.GetFlag(this, 4);
            set => TrafficMonitorFields.SetFlag(this, 4, value);
        }

        public NorveVia.Platform.NativeInterop.Enums.TrafficMonitor.SslV2ProcessMode SslV2ProcessMode
        {
            get => (NorveVia.Platform.NativeInterop.Enums.TrafficMonitor.SslV2ProcessMode)TrafficMonitorFields.GetUInt32(this, 8);
            set => TrafficMonitorFields.SetUInt32(this, 8, (uint)value);
        }

        public uint MinimumSupportedVersion
        {
            get => TrafficMonitorFields.GetUInt32(this, 12);
            set => TrafficMonitorFields.SetUInt32(this, 12, value);
        }

        public bool TraceTraffic
        {
            get => TrafficMonitorFields.GetFlag(this, 16);
            set => TrafficMonitorFields.SetFlag(this, 16, value);
        }

        public IList<ApplicationExcludeView> ApplicationExcludes => new ApplicationExcludeViewList(TrafficMonitorFields.At(this, 24));

        public IList<DomainExcludeView> DomainExcludes => new DomainExcludeViewList(TrafficMonitorFields.At(this, 56));

        public IList<DomainExcludeView> CertificateVerifyExcludes => new DomainExcludeViewList(TrafficMonitorFields.At(this, 88));

        public IList<ushort> CipherSuiteExcludes => new UShortList(TrafficMonitorFields.At(this, 120));

        public uint ServerEarlyDataLimit
        {
            get => TrafficMonitorFields.GetUInt32(this, 152);
            set => TrafficMonitorFields.SetUInt32(this, 152, value);
        }

        public bool IsServerMode
        {
            get => TrafficMonitorFields.GetFlag(this, 156);
            set => TrafficMonitorFields.SetFlag(this, 156, value);
        }

        public bool SuperMitmTerminateOnError
        {
            get => TrafficMonitorFields.GetFlag(this, 157);
            set => TrafficMonitorFields.SetFlag(this, 157, value);
        }

        public bool EnableAddingToCustomRootCA
        {
            get => TrafficMonitorFields.GetFlag(this, 158);
            set => TrafficMonitorFields.SetFlag(this, 158, value);
        }

        public uint UncompressedCertificateLengthLimit
        {
            get => TrafficMonitorFields.GetUInt32(this, 160);
            set => TrafficMonitorFields.SetUInt32(this, 160, value);
        }

        public uint ClientHelloSizeLimit
        {
            get => TrafficMonitorFields.GetUInt32(this, 164);
            set => TrafficMonitorFields.SetUInt32(this, 164, value);
        }
    }

    public partial class TcpInterceptorSettings
    {
        /// <summary>
        /// A new native record of this struct (the service settings manager builds its settings so).
        /// </summary>
        public TcpInterceptorSettings()
            : this(NativePragueStruct.Create(899993334u))
        {
        }

        public unsafe SslControlSettings SslControlSettings
        {
            get
            {
                SslControlSettings result = new SslControlSettings(m_holder, (byte*)GetNativeValue() + 248);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class DomainExcludeView
    {
        public string Description
        {
            get => TrafficMonitorFields.GetText(this, 8);
            set => TrafficMonitorFields.SetText(this, 8, value);
        }

        public string Value
        {
            get => TrafficMonitorFields.GetText(this, 56);
            set => TrafficMonitorFields.SetText(this, 56, value);
        }
    }

    public partial class ApplicationExcludeView
    {
        public string Description
        {
            get => TrafficMonitorFields.GetText(this, 8);
            set => TrafficMonitorFields.SetText(this, 8, value);
        }

        public unsafe ApplicationExclude Value
        {
            get
            {
                ApplicationExclude result = new ApplicationExclude(m_holder, (byte*)GetNativeValue() + 56);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class ApplicationIncludeView
    {
        public string Description
        {
            get => TrafficMonitorFields.GetText(this, 8);
            set => TrafficMonitorFields.SetText(this, 8, value);
        }

        public unsafe ApplicationInclude Value
        {
            get
            {
                ApplicationInclude result = new ApplicationInclude(m_holder, (byte*)GetNativeValue() + 56);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class IpEndpointExcludeView
    {
        public string Description
        {
            get => TrafficMonitorFields.GetText(this, 8);
            set => TrafficMonitorFields.SetText(this, 8, value);
        }

        public unsafe IpEndpointPair Value
        {
            get
            {
                IpEndpointPair result = new IpEndpointPair(m_holder, (byte*)GetNativeValue() + 56);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class ApplicationExclude
    {
        public FieldByteBuffer Hash => new FieldByteBuffer(TrafficMonitorFields.At(this, 48), 32);

        public IList<Option<System.Net.IPEndPoint>> IpEndpoints => new OptionalIpEndPointList(TrafficMonitorFields.At(this, 80));
    }

    public partial class ProtocolPorts
    {
        public IList<ushort> Ports => new UShortList(TrafficMonitorFields.At(this, 8));
    }

    /// <summary>
    /// The plain field reads and writes of the traffic monitor records above, at a byte offset into the record.
    /// </summary>
    internal static class TrafficMonitorFields
    {
        public static unsafe IStructHolder At(EkaStruct record, int offset)
        {
            IStructHolder result = new StructHolderFieldReference(record.m_holder, (byte*)record.NativeValue + offset);
            GC.KeepAlive(record);
            return result;
        }

        public static unsafe bool GetFlag(EkaStruct record, int offset)
        {
            bool result = *((byte*)record.NativeValue + offset) != 0;
            GC.KeepAlive(record);
            return result;
        }

        public static unsafe void SetFlag(EkaStruct record, int offset, bool value)
        {
            *((byte*)record.NativeValue + offset) = value ? (byte)1 : (byte)0;
            GC.KeepAlive(record);
        }

        public static unsafe uint GetUInt32(EkaStruct record, int offset)
        {
            uint result = *(uint*)((byte*)record.NativeValue + offset);
            GC.KeepAlive(record);
            return result;
        }

        public static unsafe void SetUInt32(EkaStruct record, int offset, uint value)
        {
            *(uint*)((byte*)record.NativeValue + offset) = value;
            GC.KeepAlive(record);
        }

        public static unsafe string GetText(EkaStruct record, int offset)
        {
            string result = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)record.NativeValue + offset)));
            GC.KeepAlive(record);
            return result;
        }

        public static unsafe void SetText(EkaStruct record, int offset, string value)
        {
            global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)record.NativeValue + offset), value);
            GC.KeepAlive(record);
        }
    }

    /// <summary>
    /// The native helpers that TrafficMonitor.cs calls: the SSL decode mode is the record's first 4-byte word;
    /// the TCP control settings are copied by the native product (the destination first, the source second),
    /// declared as the other native assign helpers are.
    /// </summary>
    internal static class NativeMethods
    {
        public static unsafe uint ReadUInt32Block(global::NativeLayouts.Int32Block077* block) => *(uint*)block;

        public static unsafe void WriteUInt32Block(global::NativeLayouts.Int32Block077* block, uint value) => *(uint*)block = value;

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe void AssignTcpControlSettings(global::traffic_processing.traffic_monitor.TcpControlSettings* to, global::traffic_processing.traffic_monitor.TcpControlSettings* from);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ConnectionInterceptor
{
    public partial class IpEndpointPair
    {
        public unsafe Option<System.Net.IPEndPoint> LocalEndpoint
        {
            get
            {
                Option<System.Net.IPEndPoint> result = global::Module1.ReadIpEndpoint((global::NativeLayouts.ip_endpoint_t*)((byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
