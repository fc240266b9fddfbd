// The fields of the DNS interceptor settings after BreakOnError, which its Equals compares and the network settings
// pages read and set. The native layout gives no offsets: inferred in the order Equals reads them, after the one-byte
// flag the file reads at 0 (flags one byte, lists 16-byte native vectors at 8-byte boundaries, the mode four bytes).
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns
{
    public partial class Settings
    {
        public unsafe bool DohEnable
        {
            get { var value = *((byte*)GetNativeValue() + 1) != 0; GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe IList<EnabledUrl> DohUrls
        {
            get { var value = new DnsEnabledUrlList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8)); GC.KeepAlive(this); return value; }
        }

        public unsafe bool TcpEnableOnAllPorts
        {
            get { var value = *((byte*)GetNativeValue() + 24) != 0; GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 24) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe IList<ushort> TcpAdditionalPorts
        {
            get { var value = new DnsPortList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32)); GC.KeepAlive(this); return value; }
        }

        public unsafe bool TcpHoldingDetectForStandardPorts
        {
            get { var value = *((byte*)GetNativeValue() + 48) != 0; GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 48) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe SignatureDetectorMode TcpSignatureDetectorMode
        {
            get { var value = (SignatureDetectorMode)(*(uint*)((byte*)GetNativeValue() + 52)); GC.KeepAlive(this); return value; }
            set { *(uint*)((byte*)GetNativeValue() + 52) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe bool UdpEnableOnAllPorts
        {
            get { var value = *((byte*)GetNativeValue() + 56) != 0; GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 56) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe IList<ushort> UdpAdditionalPorts
        {
            get { var value = new DnsPortList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 64)); GC.KeepAlive(this); return value; }
        }
    }

    // The list over a native vector of EnabledUrl records, as the other record lists are made (Details/CSVectorWrappers.js.cs
    // holds an EnabledUrlList too, left out: when it builds, these two lists are one).
    internal sealed class DnsEnabledUrlList : VectorWrapperBase<EnabledUrl>
    {
        public DnsEnabledUrlList(IStructHolder holder) : base(holder) { }

        public override void Add(EnabledUrl item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, EnabledUrl item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    // The list over a native vector of port numbers (Details/CSVectorWrappers.js.cs holds a UShortList too, left out).
    internal sealed class DnsPortList : VectorWrapperBase<ushort>
    {
        public DnsPortList(IStructHolder holder) : base(holder) { }

        public override void Add(ushort item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ushort item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
