using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Wireless
{
    /// <summary>
    /// A wireless network as IWirelessNetworkInfoProvider and IWirelessNetworkInfoEvents hand it over:
    /// its descriptor and its reputation, read by 055's NetworkInfoProvider. Ids from the interop's factory
    /// table (ContructFactory.cs). Inferred layout (no native layout is here): the descriptor at 0 (32 bytes,
    /// its name text), the reputation at 32.
    /// </summary>
    [NativeStructInfo(Id = 197891071u)]
    public class WirelessNetworkInfo : EkaStruct, IUnknownStruct
    {
        public WirelessNetworkInfo() { }

        internal WirelessNetworkInfo(IStructHolder holder) : base(holder, 197891071u)
        {
        }

        internal unsafe WirelessNetworkInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 197891071u)
        {
        }

        public unsafe WirelessNetworkDescriptor Descriptor
        {
            get
            {
                var result = new WirelessNetworkDescriptor(m_holder, (byte*)m_holder.GetValue()); GC.KeepAlive(this); return result;
            }
        }

        public unsafe WirelessNetworkReputation Reputation
        {
            get
            {
                var result = new WirelessNetworkReputation(m_holder, (byte*)m_holder.GetValue() + 32); GC.KeepAlive(this); return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as WirelessNetworkInfo;
            var result = other != null && Descriptor.Equals(other.Descriptor) && Reputation.Equals(other.Reputation);
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }

    /// <summary>
    /// What names a wireless network. Inferred layout: the name text at 0.
    /// </summary>
    [NativeStructInfo(Id = 1552428929u)]
    public class WirelessNetworkDescriptor : EkaStruct, IUnknownStruct
    {
        internal WirelessNetworkDescriptor(IStructHolder holder) : base(holder, 1552428929u)
        {
        }

        internal unsafe WirelessNetworkDescriptor(IStructHolder owner, void* pointer) : base(owner, pointer, 1552428929u)
        {
        }

        public unsafe String Name
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) m_holder.GetValue())); GC.KeepAlive(this); return nativeValue;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as WirelessNetworkDescriptor;
            var result = other != null && Name == other.Name;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }

    /// <summary>
    /// How safe a wireless network is. Inferred layout: the securing type at 0.
    /// </summary>
    [NativeStructInfo(Id = 2500666334u)]
    public class WirelessNetworkReputation : EkaStruct, IUnknownStruct
    {
        internal WirelessNetworkReputation(IStructHolder holder) : base(holder, 2500666334u)
        {
        }

        internal unsafe WirelessNetworkReputation(IStructHolder owner, void* pointer) : base(owner, pointer, 2500666334u)
        {
        }

        public unsafe WifiProtection.SecuringType SecuringType
        {
            get
            {
                var result = (WifiProtection.SecuringType)(*(uint*)m_holder.GetValue()); GC.KeepAlive(this); return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as WirelessNetworkReputation;
            var result = other != null && SecuringType == other.SecuringType;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }
}
