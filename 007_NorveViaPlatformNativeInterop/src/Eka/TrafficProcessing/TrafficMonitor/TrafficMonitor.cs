/*
 * Wraps the native traffic-monitor settings structs: terminate queue, TCP control, domain-exclude
 * entry, SSL control, and a TCP interceptor whose TCP control part begins at its own address. Each
 * accessor reads or writes memory at GetNativeValue and then calls GC.KeepAlive so the wrapper
 * stays reachable until the access finishes. TcpInterceptorSettings returns a fresh
 * TcpControlSettings wrapper over its own pointer and holder, so nested reads and writes go to the
 * interceptor's memory. Each Equals rejects null or a foreign type, then compares fields in order
 * and stops at the first mismatch, using SequenceEqual for lists and Equals for nested members.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Services.Localization;
using NorveVia.Platform.NativeInterop.Details;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    [NativeStructInfo(Id = 3302460658)]
    public partial class TerminateQueueSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The holder-only and owner-plus-pointer constructors both pass the attribute's identifier
        /// to the base, and the protected pair takes one from a subclass, the same pattern every
        /// class here follows.
        /// </summary>
        internal TerminateQueueSettings(IStructHolder holder) : base(holder, 3302460658)
        {
        }

        internal unsafe TerminateQueueSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3302460658)
        {
        }

        protected unsafe TerminateQueueSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TerminateQueueSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.traffic_monitor.TerminateQueueSettings* ToNativePointer()
        {
            return (global::traffic_processing.traffic_monitor.TerminateQueueSettings*)GetNativeValue();
        }

        public unsafe uint TerminateDelay
        {
            get
            {
                // The delay is stored as a 32-bit signed int and reinterpreted, so the setter
                // turns 4294967295 into -1 in memory and the getter turns it back. No range is
                // enforced.
                var ret = (uint)*(int*)GetNativeValue();
                // Without this call the wrapper could be judged unreachable right after
                // GetNativeValue returns, while its pointer is still in use.
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as TerminateQueueSettings;
            if (ss == null)
                return false;
            var ret = TerminateDelay == ss.TerminateDelay && QueueSize == ss.QueueSize;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
    [NativeStructInfo(Id = 2564127199)]
    public partial class TcpControlSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal TcpControlSettings(IStructHolder holder) : base(holder, 2564127199)
        {
        }

        internal unsafe TcpControlSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2564127199)
        {
        }

        protected unsafe TcpControlSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TcpControlSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.traffic_monitor.TcpControlSettings* ToNativePointer()
        {
            return (global::traffic_processing.traffic_monitor.TcpControlSettings*)GetNativeValue();
        }

        public unsafe bool ControlAllPorts
        {
            // The flag is the first byte of the native TCP control struct. When this wrapper comes
            // from TcpInterceptorSettings, that byte is also the interceptor's first byte.
            get => *(bool*)GetNativeValue();
            set => *(bool*)GetNativeValue() = value;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as TcpControlSettings;
            if (ss == null)
                return false;
            // Ports and the include and exclude lists use order-sensitive SequenceEqual, so [80,
            // 443] and [443, 80] differ. TerminateQueueSettings and Limits go through Equals,
            // which for wrapper classes like those in this file compares fields rather than
            // references.
            var ret =
                ControlAllPorts == ss.ControlAllPorts &&
                Ports.SequenceEqual(ss.Ports) &&
                ControlAllPortsForCriticalApplications == ss.ControlAllPortsForCriticalApplications &&
                TerminateQueueSettings.Equals(ss.TerminateQueueSettings) &&
                ApplicationExcludes.SequenceEqual(ss.ApplicationExcludes) &&
                ApplicationIncludes.SequenceEqual(ss.ApplicationIncludes) &&
                InboundEndpointExcludes.SequenceEqual(ss.InboundEndpointExcludes) &&
                OutboundEndpointExcludes.SequenceEqual(ss.OutboundEndpointExcludes) &&
                Limits.Equals(ss.Limits) &&
                TraceTraffic == ss.TraceTraffic &&
                BreakExistConnections == ss.BreakExistConnections &&
                ProtocolsPorts.SequenceEqual(ss.ProtocolsPorts);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
    [NativeStructInfo(Id = 2788848472)]
    public partial class DomainExcludeView : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal DomainExcludeView(IStructHolder holder) : base(holder, 2788848472)
        {
        }

        internal unsafe DomainExcludeView(IStructHolder owner, void* pointer) : base(owner, pointer, 2788848472)
        {
        }

        protected unsafe DomainExcludeView(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected DomainExcludeView(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.traffic_monitor.DomainExcludeView* ToNativePointer()
        {
            return (global::traffic_processing.traffic_monitor.DomainExcludeView*)GetNativeValue();
        }

        public unsafe bool Enabled
        {
            // The enabled flag is read and written as the entry's first byte, directly in native
            // memory.
            get => *(bool*)GetNativeValue();
            set => *(bool*)GetNativeValue() = value;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as DomainExcludeView;
            if (ss == null)
                return false;
            // An entry that differs only in Enabled is not equal, so a disabled and an enabled
            // exclusion for the same Value count as different settings.
            var ret = Enabled == ss.Enabled &&
                Description == ss.Description &&
                Value == ss.Value;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
    [NativeStructInfo(Id = 1610026401)]
    public partial class SslControlSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal SslControlSettings(IStructHolder holder) : base(holder, 1610026401)
        {
        }

        internal unsafe SslControlSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 1610026401)
        {
        }

        protected unsafe SslControlSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SslControlSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.traffic_monitor.SslControlSettings* ToNativePointer()
        {
            return (global::traffic_processing.traffic_monitor.SslControlSettings*)GetNativeValue();
        }

        /// <summary>
        /// The value is fetched and stored through a block reader and writer rather than a plain
        /// pointer cast.
        /// </summary>
        public unsafe uint DecodeMode
        {
            get
            {
                // The block layout sits at offset zero, so DecodeMode is the struct's first field,
                // and the getter returns whatever ReadUInt32Block yields, unchanged.
                var ret = NativeMethods.ReadUInt32Block((global::NativeLayouts.Int32Block077*)GetNativeValue());
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                // The setter stores any uint without a check, and KeepAlive follows so the wrapper
                // lives through the native write.
                NativeMethods.WriteUInt32Block((global::NativeLayouts.Int32Block077*)GetNativeValue(), value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as SslControlSettings;
            if (ss == null)
                return false;
            // DecodeMode is compared first, so settings that differ in mode fail after a single
            // read. The application, domain, certificate-verify and cipher-suite exclude lists use
            // order-sensitive SequenceEqual.
            var ret =
                DecodeMode == ss.DecodeMode &&
                EnableMitm == ss.EnableMitm &&
                SslV2ProcessMode == ss.SslV2ProcessMode &&
                MinimumSupportedVersion == ss.MinimumSupportedVersion &&
                TraceTraffic == ss.TraceTraffic &&
                ApplicationExcludes.SequenceEqual(ss.ApplicationExcludes) &&
                DomainExcludes.SequenceEqual(ss.DomainExcludes) &&
                CertificateVerifyExcludes.SequenceEqual(ss.CertificateVerifyExcludes) &&
                CipherSuiteExcludes.SequenceEqual(ss.CipherSuiteExcludes) &&
                ServerEarlyDataLimit == ss.ServerEarlyDataLimit &&
                IsServerMode == ss.IsServerMode &&
                SuperMitmTerminateOnError == ss.SuperMitmTerminateOnError &&
                UncompressedCertificateLengthLimit == ss.UncompressedCertificateLengthLimit &&
                ClientHelloSizeLimit == ss.ClientHelloSizeLimit &&
                EnableAddingToCustomRootCA == ss.EnableAddingToCustomRootCA;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
    [NativeStructInfo(Id = 899993334)]
    public partial class TcpInterceptorSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal TcpInterceptorSettings(IStructHolder holder) : base(holder, 899993334)
        {
        }

        internal unsafe TcpInterceptorSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 899993334)
        {
        }

        protected unsafe TcpInterceptorSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TcpInterceptorSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.traffic_monitor.TcpInterceptorSettings* ToNativePointer()
        {
            return (global::traffic_processing.traffic_monitor.TcpInterceptorSettings*)GetNativeValue();
        }

        public unsafe TcpControlSettings TcpControlSettings
        {
            get
            {
                // The new wrapper is built from this object's holder and the interceptor's own
                // pointer, so the TCP control struct is read at offset zero. Each get returns a
                // different wrapper object, so compare results with Equals, not ==.
                var nativeStruct = GetNativeValue();
                var ret = new TcpControlSettings(m_holder, nativeStruct);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                // Reading NativeValue on a null value throws NullReferenceException before any
                // native call is made.
                var assignent = value.NativeValue;
                // The interceptor's embedded struct is the destination and the value's struct the
                // source, and the assignment itself happens inside
                // NativeMethods.AssignTcpControlSettings.
                NativeMethods.AssignTcpControlSettings((global::traffic_processing.traffic_monitor.TcpControlSettings*)GetNativeValue(), (global::traffic_processing.traffic_monitor.TcpControlSettings*)assignent);
                GC.KeepAlive(this);
                // The source is kept alive as well, because only its raw pointer was handed to the
                // native call.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as TcpInterceptorSettings;
            if (ss == null)
                return false;
            // Each side of this comparison builds fresh TcpControlSettings wrappers through the
            // getter and then compares them field by field. The SSL part is checked only when the
            // TCP part matches.
            var ret = TcpControlSettings.Equals(ss.TcpControlSettings) && SslControlSettings.Equals(ss.SslControlSettings);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
}
#pragma warning restore 1591
