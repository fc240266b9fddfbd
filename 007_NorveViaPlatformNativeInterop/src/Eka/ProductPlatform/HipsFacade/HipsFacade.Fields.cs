// The fields of the HIPS facade's records (SelfStartPermission.cs, Settings.cs, RuleFilter.cs, FirewallRule.cs,
// FirewallRuleTemplate.cs and the *Change.cs records) that their Equals and the application control views read
// and set, and the record lists they hand out. The native layouts give no offsets: inferred, each field laid
// out after the ones the files already read, in the order Equals reads them, at its natural alignment (texts
// and nested records 32 bytes, lists 16). Types follow the callers and the facade's own enums.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    // ApplicationId is the 8-byte id at 0.
    public partial class SelfStartPermission
    {
        public SelfStartPermission() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0xA04835C5u))
        {
        }

        public unsafe bool Log
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 8)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 8)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool Inherited
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 9)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 9)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.HipsApplicationStartStatus Status
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.HipsApplicationStartStatus)(*((uint*)((byte*)GetNativeValue() + 12))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 12)) = (uint)value; GC.KeepAlive(this); }
        }
    }

    // Id is the 8-byte id at 0.
    public partial class Application
    {
        public unsafe ulong ParentId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 8)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 8)) = value; GC.KeepAlive(this); }
        }

        public unsafe bool IsGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 16)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 16)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe string Name
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 24))); GC.KeepAlive(this); return value; }
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 24), value); GC.KeepAlive(this); }
        }

        public unsafe ulong Flags
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 56)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 56)) = value; GC.KeepAlive(this); }
        }

        public unsafe uint RestrictionGroup
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 64)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 64)) = value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.CategorizationVerdict CategorizationVerdict
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.CategorizationVerdict)(*((uint*)((byte*)GetNativeValue() + 68))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 68)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe IList<ulong> LaunchChain
        {
            get { var value = new UInt64VectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 72)); GC.KeepAlive(this); return value; }
        }

        public unsafe string NativePath
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 88))); GC.KeepAlive(this); return value; }
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 88), value); GC.KeepAlive(this); }
        }
    }

    // ApplicationId is the 8-byte id at 0.
    public partial class Permission
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public Permission()
        {
        }

        // A resource id is the 4-byte Resource.Id (the callers key permissions by it).
        public unsafe uint ResourceId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 8)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = value; GC.KeepAlive(this); }
        }

        public unsafe uint AccessMask
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 16)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 16)) = value; GC.KeepAlive(this); }
        }
    }

    public partial class Address
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public Address()
        {
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.AddressType Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.AddressType)(*((uint*)((byte*)GetNativeValue() + 0))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe string AddressProperty
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.WellKnownAddress Wellknown
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.WellKnownAddress)(*((uint*)((byte*)GetNativeValue() + 40))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 40)) = (uint)value; GC.KeepAlive(this); }
        }
    }

    // RemoteAddresses is the list at 0.
    public partial class AddressesSet
    {
        public unsafe IList<Address> LocalAddresses
        {
            get { var value = new HipsAddressList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16)); GC.KeepAlive(this); return value; }
        }
    }

    // PortLo is the 2-byte port at 0.
    public partial class PortRange
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public PortRange()
        {
        }

        public unsafe ushort PortHi
        {
            get { var value = *((ushort*)((byte*)GetNativeValue() + 2)); GC.KeepAlive(this); return value; }
            set { *((ushort*)((byte*)GetNativeValue() + 2)) = value; GC.KeepAlive(this); }
        }
    }

    // Address is the 8-byte buffer at 0.
    public partial class MacAddress
    {
        public unsafe FieldByteBuffer RangeMask
        {
            get { var value = new FieldByteBuffer(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8), 8); GC.KeepAlive(this); return value; }
        }

        public unsafe uint Type
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 16)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 16)) = value; GC.KeepAlive(this); }
        }
    }

    // AdapterName is the text at 0.
    public partial class NetworkAdapterBinding
    {
        public unsafe uint InterfaceType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 32)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 32)) = value; GC.KeepAlive(this); }
        }

        public unsafe IList<MacAddress> MacAddresses
        {
            get { var value = new MacAddressList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40)); GC.KeepAlive(this); return value; }
        }

        public unsafe IList<Address> IpAddresses
        {
            get { var value = new HipsAddressList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 56)); GC.KeepAlive(this); return value; }
        }
    }

    public partial class PacketMatchSpecification
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public PacketMatchSpecification()
        {
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.NetworkProtocol Protocol
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.NetworkProtocol)(*((uint*)((byte*)GetNativeValue() + 0))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Direction Direction
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Direction)(*((uint*)((byte*)GetNativeValue() + 4))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IcmpTypes IcmpType
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IcmpTypes)(*((uint*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Icmpv6Types Icmpv6Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Icmpv6Types)(*((uint*)((byte*)GetNativeValue() + 12))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 12)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe bool UseIcmpCode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 16)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 16)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe byte IcmpCode
        {
            get { var value = *((byte*)((byte*)GetNativeValue() + 17)); GC.KeepAlive(this); return value; }
            set { *((byte*)((byte*)GetNativeValue() + 17)) = value; GC.KeepAlive(this); }
        }

        public unsafe IList<PortRange> RemotePorts
        {
            get { var value = new PortRangeList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24)); GC.KeepAlive(this); return value; }
        }

        public unsafe IList<PortRange> LocalPorts
        {
            get { var value = new PortRangeList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40)); GC.KeepAlive(this); return value; }
        }

        public unsafe bool UseTtl
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 56)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 56)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe byte Ttl
        {
            get { var value = *((byte*)((byte*)GetNativeValue() + 57)); GC.KeepAlive(this); return value; }
            set { *((byte*)((byte*)GetNativeValue() + 57)) = value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Addresses AddressType
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Addresses)(*((uint*)((byte*)GetNativeValue() + 60))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 60)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.SubnetType Subnet
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.SubnetType)(*((uint*)((byte*)GetNativeValue() + 64))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 64)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe AddressesSet Addresses
        {
            get { var value = new AddressesSet(m_holder, (byte*)GetNativeValue() + 72); GC.KeepAlive(this); return value; }
        }

        public unsafe IList<NetworkAdapterBinding> AdapterBindings
        {
            get { var value = new NetworkAdapterBindingList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 104)); GC.KeepAlive(this); return value; }
        }
    }

    // Id is the 4-byte id at 0.
    public partial class FirewallPacketRule
    {
        public unsafe string Name
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); GC.KeepAlive(this); }
        }

        public unsafe bool IsDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 40)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 40)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 41)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 41)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.RuleAction Action
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.RuleAction)(*((uint*)((byte*)GetNativeValue() + 44))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 44)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe bool WriteLog
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 48)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 48)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe PacketMatchSpecification Specification
        {
            get { var value = new PacketMatchSpecification(m_holder, (byte*)GetNativeValue() + 56); GC.KeepAlive(this); return value; }
        }
    }

    // Id is the 4-byte id at 0.
    public partial class FirewallRule
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public FirewallRule()
        {
        }

        public unsafe string Name
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); GC.KeepAlive(this); }
        }

        public unsafe bool IsInherited
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 40)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 40)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe ulong ApplicationId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 48)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 48)) = value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.RuleAction Action
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.RuleAction)(*((uint*)((byte*)GetNativeValue() + 56))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 56)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe bool WriteLog
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 60)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 60)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe PacketMatchSpecification Specification
        {
            get { var value = new PacketMatchSpecification(m_holder, (byte*)GetNativeValue() + 64); GC.KeepAlive(this); return value; }
            // The nested record holds native lists: writing one over it is a stand-in for the native product.
            set { throw new NotSupportedException("Writing a native record needs the native product."); }
        }
    }

    // Name is the text at 0.
    public partial class FirewallRuleTemplate
    {
        public unsafe PacketMatchSpecification Specification
        {
            get { var value = new PacketMatchSpecification(m_holder, (byte*)GetNativeValue() + 32); GC.KeepAlive(this); return value; }
        }
    }

    // Path is the text at 0.
    public partial class FileResource
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public FileResource()
        {
        }
    }

    // KeyPath is the text at 0.
    public partial class RegistryResource
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public RegistryResource()
        {
        }

        public unsafe string ValueName
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32))); GC.KeepAlive(this); return value; }
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value); GC.KeepAlive(this); }
        }

        public unsafe bool UseValueName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 64)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 64)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }

    // Id is the 4-byte id at 0. Data is an any-struct field (16 bytes, as BalloonData's) holding a
    // FileResource or a RegistryResource.
    public partial class Resource
    {
        /// <summary>A new native record, filled through the setters.</summary>
        public Resource()
        {
        }

        public unsafe uint ParentId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ResourceType Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ResourceType)(*((uint*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe uint Flags
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 12)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 12)) = value; GC.KeepAlive(this); }
        }

        public unsafe string Name
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 16))); GC.KeepAlive(this); return value; }
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 16), value); GC.KeepAlive(this); }
        }

        /// <summary>A copy of the resource's data. On false, value is null.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetDataCopy(out EkaStruct value)
        {
            var field = (global::eka.ck*)((byte*)GetNativeValue() + 48);
            bool present = Module1.aaui(field);
            value = present ? Module1.rtj(field) : null;
            GC.KeepAlive(this);
            return present;
        }

        // Writing a struct into the native any-struct field is a stand-in for the native product.
        public void SetData(EkaStruct value)
        {
            throw new NotSupportedException("Writing a native any-struct field needs the native product.");
        }
    }

    // Id is the 4-byte id at 0.
    public partial class Rule
    {
        public unsafe uint State
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.RuleType Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.RuleType)(*((uint*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe ulong ApplicationId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 16)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 16)) = value; GC.KeepAlive(this); }
        }

        public unsafe ulong ResourceId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 24)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 24)) = value; GC.KeepAlive(this); }
        }

        public unsafe ulong AdditionalResourceId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 32)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 32)) = value; GC.KeepAlive(this); }
        }

        public unsafe uint AccessMask
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 40)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 40)) = value; GC.KeepAlive(this); }
        }

        public unsafe bool IsCustom
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 44)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 44)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }

    public partial class RuleChange
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change)(*((uint*)((byte*)GetNativeValue() + 0))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe Rule Rule
        {
            get { var value = new Rule(m_holder, (byte*)GetNativeValue() + 8); GC.KeepAlive(this); return value; }
        }
    }

    public partial class ResourceChange
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change)(*((uint*)((byte*)GetNativeValue() + 0))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe Resource Resource
        {
            get { var value = new Resource(m_holder, (byte*)GetNativeValue() + 8); GC.KeepAlive(this); return value; }
        }
    }

    public partial class ApplicationChange
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change)(*((uint*)((byte*)GetNativeValue() + 0))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe Application Application
        {
            get { var value = new Application(m_holder, (byte*)GetNativeValue() + 8); GC.KeepAlive(this); return value; }
        }
    }

    public partial class FirewallRuleChange
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change)(*((uint*)((byte*)GetNativeValue() + 0))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe FirewallRule Rule
        {
            get { var value = new FirewallRule(m_holder, (byte*)GetNativeValue() + 8); GC.KeepAlive(this); return value; }
        }

        public unsafe uint MoveBefore
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 40)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 40)) = value; GC.KeepAlive(this); }
        }
    }

    public partial class FirewallPacketRuleChange
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change Type
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Change)(*((uint*)((byte*)GetNativeValue() + 0))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe FirewallPacketRule Rule
        {
            get { var value = new FirewallPacketRule(m_holder, (byte*)GetNativeValue() + 8); GC.KeepAlive(this); return value; }
        }

        public unsafe uint MoveBefore
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 40)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 40)) = value; GC.KeepAlive(this); }
        }
    }

    // AppId is the 8-byte id at 0.
    public partial class RuleFilter
    {
        public unsafe ulong ParentAppId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 8)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 8)) = value; GC.KeepAlive(this); }
        }

        public unsafe ulong ResourceId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 16)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 16)) = value; GC.KeepAlive(this); }
        }

        public unsafe ulong ParentResourceId
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 24)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 24)) = value; GC.KeepAlive(this); }
        }
    }

    // UnknownApplicationGroupId is the 8-byte id at 0.
    public partial class Settings
    {
        /// <summary>An optional id: a presence flag, then the value 8 bytes on.</summary>
        public unsafe ulong? UncategorizedGroupId
        {
            get { ulong? value = *((byte*)((byte*)GetNativeValue() + 8)) != 0 ? *((ulong*)((byte*)GetNativeValue() + 16)) : (ulong?)null; GC.KeepAlive(this); return value; }
            set
            {
                *((byte*)((byte*)GetNativeValue() + 8)) = value.HasValue ? (byte)1 : (byte)0;
                *((ulong*)((byte*)GetNativeValue() + 16)) = value.GetValueOrDefault();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseClearExistingApp
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 24)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 24)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        // A period in ticks (the settings page reads and writes it through TimeSpan ticks).
        public unsafe long ClearExistingApp
        {
            get { var value = *((long*)((byte*)GetNativeValue() + 32)); GC.KeepAlive(this); return value; }
            set { *((long*)((byte*)GetNativeValue() + 32)) = value; GC.KeepAlive(this); }
        }

        public unsafe bool TrustDigitallySignedApplications
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 40)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 40)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool LoadRulesFromKSN
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 41)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 41)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool NotifyOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 42)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 42)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool DefaultDeny
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 43)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 43)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool VideoCamControlled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 44)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 44)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MediaDeviceAccessControlMode VideoCamAccessControlMode
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MediaDeviceAccessControlMode)(*((uint*)((byte*)GetNativeValue() + 48))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 48)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe bool AudioMicControlled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 52)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 52)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MediaDeviceAccessControlMode AudioMicAccessControlMode
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MediaDeviceAccessControlMode)(*((uint*)((byte*)GetNativeValue() + 56))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 56)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.FirewallWorkingMode FirewallWorkingMode
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.FirewallWorkingMode)(*((uint*)((byte*)GetNativeValue() + 60))); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 60)) = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe uint FirewallFlags
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 64)); GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 64)) = value; GC.KeepAlive(this); }
        }

        public unsafe ulong PolicyMandatoriedFields
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 72)); GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 72)) = value; GC.KeepAlive(this); }
        }

        public unsafe bool AiAgentsCategorizationEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 80)) != 0; GC.KeepAlive(this); return value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 80)) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }

    // The list over a native vector of Address records, as the other record lists are made.
    internal sealed class HipsAddressList : VectorWrapperBase<Address>
    {
        public HipsAddressList(IStructHolder holder) : base(holder) { }

        public override void Add(Address item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Address item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    // The list over a native vector of MacAddress records, as the other record lists are made.
    internal sealed class MacAddressList : VectorWrapperBase<MacAddress>
    {
        public MacAddressList(IStructHolder holder) : base(holder) { }

        public override void Add(MacAddress item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, MacAddress item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    // The list over a native vector of PortRange records, as the other record lists are made.
    internal sealed class PortRangeList : VectorWrapperBase<PortRange>
    {
        public PortRangeList(IStructHolder holder) : base(holder) { }

        public override void Add(PortRange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, PortRange item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    // The list over a native vector of NetworkAdapterBinding records, as the other record lists are made.
    internal sealed class NetworkAdapterBindingList : VectorWrapperBase<NetworkAdapterBinding>
    {
        public NetworkAdapterBindingList(IStructHolder holder) : base(holder) { }

        public override void Add(NetworkAdapterBinding item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NetworkAdapterBinding item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
