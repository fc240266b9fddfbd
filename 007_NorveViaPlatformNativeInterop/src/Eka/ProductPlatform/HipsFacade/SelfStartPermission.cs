/*
 * Wraps native hips_facade structures as managed classes that read and write fields directly
 * through the pointer that GetNativeValue on the EkaStruct base returns. Each wrapper gets that
 * pointer either from an IStructHolder alone or from an owner plus a raw pointer. Scalar
 * properties reinterpret the bytes at that address as a fixed-width integer and cast it to the
 * public type. String properties go through Module1.ReadNativeChars and WriteNativeChars, and list
 * or buffer properties return a new view bound to the same holder. Each Equals override compares
 * field by field, using Equals for single fields, ordinal == for strings and SequenceEqual for
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;


namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{

/// <summary>
/// Native struct "hips_facade.SelfStartPermission"
/// </summary>
[NativeStructInfo( Id = 0xA04835C5 /* 2689086917U */ )]
	public partial class SelfStartPermission: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds the wrapper to a struct supplied by the holder, passing the base the same type id
		/// that the NativeStructInfo attribute on this class declares.
		/// </summary>
		internal SelfStartPermission(IStructHolder holder) : base(holder, 0xA04835C5 /* 2689086917U */)
        {
        }
		/// <summary>
		/// Wraps a native struct that already exists at pointer, with owner as its holder; this
		/// constructor does not check the pointer, so any problem with it shows only when a
		/// property dereferences it.
		/// </summary>
		internal unsafe SelfStartPermission(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA04835C5 /* 2689086917U */)
        {
        }
		/// <summary>
		/// Lets a derived class wrap an existing pointer under its own type id instead of the
		/// SelfStartPermission id.
		/// </summary>
		protected unsafe SelfStartPermission(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		/// <summary>
		/// Holder-only counterpart of the protected pointer constructor, again taking the type id
		/// from the derived class.
		/// </summary>
		protected SelfStartPermission(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		/// <summary>
		/// Casts the base pointer to the native layout type so internal callers can hand it to
		/// native code; it is the same address GetNativeValue returns, only retyped.
		/// </summary>
		internal unsafe product_platform.hips_facade.SelfStartPermission* ToNativePointer()
        {
            return (product_platform.hips_facade.SelfStartPermission*)GetNativeValue();
        }

		/// <summary>
		/// Stored natively as a signed 64-bit value at the start of the struct and exposed as
		/// unsigned by reinterpreting the bits: in the default unchecked context a stored -1 reads
		/// back as 18446744073709551615, and setting that value writes -1 again.
		/// </summary>
		public unsafe ulong ApplicationId
        {
            get
            {
                // Dereferences the struct's base address directly, so this field is the one at
                // offset zero of the native layout.
                var __ret = (*((System.Int64*)(GetNativeValue())));

                // Keeps the wrapper reachable until after the read, so the collector cannot
                // reclaim it while its native memory is still being accessed.
                GC.KeepAlive(this);
                return (ulong)__ret;
            }

            // Writes straight into native memory with no range check; every ulong fits because the
            // cast to Int64 only reinterprets the bits.
            set
            {
                (*((System.Int64*)(GetNativeValue()))) = (System.Int64)(value);
                GC.KeepAlive(this);
            }
        }

		/// <summary>
		/// If the method is marshaled to native code, the bool result is passed as one byte;
		/// managed callers see an ordinary bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null is never equal to a wrapper, so the comparison ends here without touching
            // native memory.
            if (obj == null)
            {
                return false;
            }

            // The as cast gives null for any object that is neither a SelfStartPermission nor
            // derived from one, and such objects compare unequal below.
            var otherSelfStartPermission = obj as SelfStartPermission;

            if (otherSelfStartPermission == null)
            {
                return false;
            }

            // Fields are compared in this order and && stops at the first difference, so later
            // native fields are not read once one differs.
            var result = this.ApplicationId.Equals(otherSelfStartPermission.ApplicationId)
                    && this.Log.Equals(otherSelfStartPermission.Log)
                    && this.Inherited.Equals(otherSelfStartPermission.Inherited)
                    && this.Status.Equals(otherSelfStartPermission.Status)
                ;

            // Keeps both wrappers reachable until the comparison is done, because every property
            // read above went through their native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.Application"
/// </summary>
[NativeStructInfo( Id = 0xB87521B0 /* 3094684080U */ )]
	public partial class Application: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds an Application wrapper to its holder's struct under the Application type id; the
		/// other constructors follow the same pattern as the other wrappers.
		/// </summary>
		internal Application(IStructHolder holder) : base(holder, 0xB87521B0 /* 3094684080U */)
        {
        }
		internal unsafe Application(IStructHolder owner, void* pointer) : base(owner, pointer, 0xB87521B0 /* 3094684080U */)
        {
        }
		protected unsafe Application(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected Application(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		/// <summary>
		/// Returns the base address typed as the native Application layout, without copying the
		/// struct.
		/// </summary>
		internal unsafe product_platform.hips_facade.Application* ToNativePointer()
        {
            return (product_platform.hips_facade.Application*)GetNativeValue();
        }

		/// <summary>
		/// Reads the first eight bytes as Int64 and returns them as ulong; for example
		/// 9223372036854775808 is stored as long.MinValue and comes back unchanged.
		/// </summary>
		public unsafe ulong Id
        {
            get
            {
                var __ret = (*((System.Int64*)(GetNativeValue())));

                // Holds the wrapper alive past the raw pointer read.
                GC.KeepAlive(this);
                return (ulong)__ret;
            }

            set
            {
                (*((System.Int64*)(GetNativeValue()))) = (System.Int64)(value);
                GC.KeepAlive(this);
            }
        }

		/// <summary>
		/// Marshals the bool result as a single byte at a native boundary.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Objects of other types fall through to false, since as yields null for them.
            var otherApplication = obj as Application;

            if (otherApplication == null)
            {
                return false;
            }

            // Name and NativePath use string ==, which is ordinal and treats two nulls as equal.
            // LaunchChain uses SequenceEqual, so both chains need the same count and equal
            // elements in the same order; the same entries in a different order make the
            // applications unequal.
            var result = this.Id.Equals(otherApplication.Id)
                    && this.ParentId.Equals(otherApplication.ParentId)
                    && this.IsGroup.Equals(otherApplication.IsGroup)
                    && this.Name == otherApplication.Name
                    && this.Flags.Equals(otherApplication.Flags)
                    && this.RestrictionGroup.Equals(otherApplication.RestrictionGroup)
                    && this.CategorizationVerdict.Equals(otherApplication.CategorizationVerdict)
                    && this.LaunchChain.SequenceEqual(otherApplication.LaunchChain)
                    && this.NativePath == otherApplication.NativePath
                ;

            // Keeps both wrappers reachable until every native-backed property has been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.Permission"
/// </summary>
[NativeStructInfo( Id = 0xA2D481FB /* 2731835899U */ )]
	public partial class Permission: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a Permission wrapper to its holder's struct under the Permission type id.
		/// </summary>
		internal Permission(IStructHolder holder) : base(holder, 0xA2D481FB /* 2731835899U */)
        {
        }
		internal unsafe Permission(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA2D481FB /* 2731835899U */)
        {
        }
		protected unsafe Permission(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected Permission(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		/// <summary>
		/// Gives internal callers the typed native pointer, the same address GetNativeValue
		/// returns.
		/// </summary>
		internal unsafe product_platform.hips_facade.Permission* ToNativePointer()
        {
            return (product_platform.hips_facade.Permission*)GetNativeValue();
        }

		/// <summary>
		/// Like the other 64-bit ids, the field sits at offset zero and is reinterpreted between
		/// Int64 and ulong, so a stored -2 reads as 18446744073709551614.
		/// </summary>
		public unsafe ulong ApplicationId
        {
            get
            {
                var __ret = (*((System.Int64*)(GetNativeValue())));

                GC.KeepAlive(this);
                return (ulong)__ret;
            }

            set
            {
                (*((System.Int64*)(GetNativeValue()))) = (System.Int64)(value);
                GC.KeepAlive(this);
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A non-Permission argument yields null here and so compares unequal.
            var otherPermission = obj as Permission;

            if (otherPermission == null)
            {
                return false;
            }

            // Three fields decide equality, so two permissions for the same application and
            // resource that differ only in AccessMask are unequal.
            var result = this.ApplicationId.Equals(otherPermission.ApplicationId)
                    && this.ResourceId.Equals(otherPermission.ResourceId)
                    && this.AccessMask.Equals(otherPermission.AccessMask)
                ;

            // Keeps both operands alive until the comparison has finished reading native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.Address"
/// </summary>
[NativeStructInfo( Id = 0x422F580D /* 1110398989U */ )]
	public partial class Address: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds an Address wrapper to its holder's struct under the Address type id.
		/// </summary>
		internal Address(IStructHolder holder) : base(holder, 0x422F580D /* 1110398989U */)
        {
        }
		internal unsafe Address(IStructHolder owner, void* pointer) : base(owner, pointer, 0x422F580D /* 1110398989U */)
        {
        }
		protected unsafe Address(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected Address(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		/// <summary>
		/// Retypes the base pointer as the native Address layout for internal native calls.
		/// </summary>
		internal unsafe product_platform.hips_facade.Address* ToNativePointer()
        {
            return (product_platform.hips_facade.Address*)GetNativeValue();
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Anything that is not an Address, or a type derived from it, becomes null here and
            // compares unequal.
            var otherAddress = obj as Address;

            if (otherAddress == null)
            {
                return false;
            }

            // AddressProperty carries that name because C# forbids a member named like its
            // enclosing class Address; it is compared with ordinal == while Type and Wellknown use
            // Equals.
            var result = this.Type.Equals(otherAddress.Type)
                    && this.AddressProperty == otherAddress.AddressProperty
                    && this.Wellknown.Equals(otherAddress.Wellknown)
                ;

            // Keeps both wrappers reachable through the native-backed comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.AddressesSet"
/// </summary>
[NativeStructInfo( Id = 0xC81575DA /* 3356849626U */ )]
	public partial class AddressesSet: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds an AddressesSet wrapper to its holder's struct under the AddressesSet type id.
		/// </summary>
		internal AddressesSet(IStructHolder holder) : base(holder, 0xC81575DA /* 3356849626U */)
        {
        }
		internal unsafe AddressesSet(IStructHolder owner, void* pointer) : base(owner, pointer, 0xC81575DA /* 3356849626U */)
        {
        }
		protected unsafe AddressesSet(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected AddressesSet(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.AddressesSet* ToNativePointer()
        {
            return (product_platform.hips_facade.AddressesSet*)GetNativeValue();
        }

		/// <summary>
		/// Read-only list property: each get builds a new HipsAddressList, so two reads return
		/// different list objects over the same native field.
		/// </summary>
		public unsafe IList<Address> RemoteAddresses
        {
            get
            {
                // Pairs m_holder with this struct's address so the list reaches the field through
                // the same holder as this wrapper.
                var __ref = GetNativeValue();
                var __ret = new HipsAddressList(new StructHolderFieldReference(m_holder, __ref));

                GC.KeepAlive(this);
                return __ret;
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Other types yield null and compare unequal.
            var otherAddressesSet = obj as AddressesSet;

            if (otherAddressesSet == null)
            {
                return false;
            }

            // SequenceEqual compares the two lists pairwise with the elements' Equals, so the same
            // addresses in a different order, or one extra address, make the sets unequal.
            var result = this.RemoteAddresses.SequenceEqual(otherAddressesSet.RemoteAddresses)
                    && this.LocalAddresses.SequenceEqual(otherAddressesSet.LocalAddresses)
                ;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.PortRange"
/// </summary>
[NativeStructInfo( Id = 0x95186480 /* 2501403776U */ )]
	public partial class PortRange: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a PortRange wrapper to its holder's struct under the PortRange type id.
		/// </summary>
		internal PortRange(IStructHolder holder) : base(holder, 0x95186480 /* 2501403776U */)
        {
        }
		internal unsafe PortRange(IStructHolder owner, void* pointer) : base(owner, pointer, 0x95186480 /* 2501403776U */)
        {
        }
		protected unsafe PortRange(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected PortRange(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.PortRange* ToNativePointer()
        {
            return (product_platform.hips_facade.PortRange*)GetNativeValue();
        }

		/// <summary>
		/// Read and written as an unsigned 16-bit value at offset zero, so the native type matches
		/// the public type and no conversion is needed; any value from 0 to 65535 round-trips.
		/// </summary>
		public unsafe ushort PortLo
        {
            get
            {
                var __ret = (*((System.UInt16*)(GetNativeValue())));

                GC.KeepAlive(this);
                return __ret;
            }

            set
            {
                (*((System.UInt16*)(GetNativeValue()))) = (System.UInt16)(value);
                GC.KeepAlive(this);
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Objects that are not a PortRange become null and compare unequal.
            var otherPortRange = obj as PortRange;

            if (otherPortRange == null)
            {
                return false;
            }

            // Both bounds must match: a range of 80 to 80 differs from one of 80 to 81.
            var result = this.PortLo.Equals(otherPortRange.PortLo)
                    && this.PortHi.Equals(otherPortRange.PortHi)
                ;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.MacAddress"
/// </summary>
[NativeStructInfo( Id = 0xCFED4F3B /* 3488436027U */ )]
	public partial class MacAddress: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a MacAddress wrapper to its holder's struct under the MacAddress type id.
		/// </summary>
		internal MacAddress(IStructHolder holder) : base(holder, 0xCFED4F3B /* 3488436027U */)
        {
        }
		internal unsafe MacAddress(IStructHolder owner, void* pointer) : base(owner, pointer, 0xCFED4F3B /* 3488436027U */)
        {
        }
		protected unsafe MacAddress(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected MacAddress(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.MacAddress* ToNativePointer()
        {
            return (product_platform.hips_facade.MacAddress*)GetNativeValue();
        }

		/// <summary>
		/// Read-only property that returns a new FieldByteBuffer on each get, built over this
		/// struct's address with m_holder and a length argument of 8.
		/// </summary>
		public unsafe FieldByteBuffer Address
        {
            get
            {
                // Takes the struct's base address; the buffer works through this address rather
                // than through a managed copy of its contents.
                var __ref = GetNativeValue();
                var __ret = new FieldByteBuffer(new StructHolderFieldReference(m_holder, __ref), 8);

                GC.KeepAlive(this);
                return __ret;
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var otherMacAddress = obj as MacAddress;

            if (otherMacAddress == null)
            {
                return false;
            }

            // Address and RangeMask are compared element by element with SequenceEqual, so both
            // length and element order count; Type is compared as a single value.
            var result = this.Address.SequenceEqual(otherMacAddress.Address)
                    && this.RangeMask.SequenceEqual(otherMacAddress.RangeMask)
                    && this.Type.Equals(otherMacAddress.Type)
                ;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

		/// <summary>
		/// Backed by uint, so the stored value is 0, 1 or 2 as listed; renumbering or reordering
		/// members would change how values already stored in native memory read back.
		/// </summary>
		public enum AddressType : uint
        {
			Single = 0x0, /* 0U */
			Range = 0x1, /* 1U */
			Masked = 0x2, /* 2U */
        }
    }

/// <summary>
/// Native struct "hips_facade.NetworkAdapterBinding"
/// </summary>
[NativeStructInfo( Id = 0x41A1885A /* 1101105242U */ )]
	public partial class NetworkAdapterBinding: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a NetworkAdapterBinding wrapper to its holder's struct under the
		/// NetworkAdapterBinding type id.
		/// </summary>
		internal NetworkAdapterBinding(IStructHolder holder) : base(holder, 0x41A1885A /* 1101105242U */)
        {
        }
		internal unsafe NetworkAdapterBinding(IStructHolder owner, void* pointer) : base(owner, pointer, 0x41A1885A /* 1101105242U */)
        {
        }
		protected unsafe NetworkAdapterBinding(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected NetworkAdapterBinding(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.NetworkAdapterBinding* ToNativePointer()
        {
            return (product_platform.hips_facade.NetworkAdapterBinding*)GetNativeValue();
        }

		/// <summary>
		/// Read-only: each get decodes the native character buffer at the struct's address into a
		/// new managed string, so repeated reads allocate, and a change in native memory shows up
		/// on the next read.
		/// </summary>
		public unsafe string AdapterName
        {
            get
            {
                var __ret = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));

                GC.KeepAlive(this);
                return __ret;
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Non-matching types yield null and compare unequal.
            var otherNetworkAdapterBinding = obj as NetworkAdapterBinding;

            if (otherNetworkAdapterBinding == null)
            {
                return false;
            }

            // AdapterName is compared ordinally. The MacAddresses and IpAddresses sequences are
            // compared in order, so the same addresses listed differently make two bindings
            // unequal.
            var result = this.AdapterName == otherNetworkAdapterBinding.AdapterName
                    && this.InterfaceType.Equals(otherNetworkAdapterBinding.InterfaceType)
                    && this.MacAddresses.SequenceEqual(otherNetworkAdapterBinding.MacAddresses)
                    && this.IpAddresses.SequenceEqual(otherNetworkAdapterBinding.IpAddresses)
                ;

            // Keeps both wrappers alive until the sequences have been enumerated.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.PacketMatchSpecification"
/// </summary>
[NativeStructInfo( Id = 0x4FCA54C0 /* 1338660032U */ )]
	public partial class PacketMatchSpecification: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a PacketMatchSpecification wrapper to its holder's struct under the
		/// PacketMatchSpecification type id.
		/// </summary>
		internal PacketMatchSpecification(IStructHolder holder) : base(holder, 0x4FCA54C0 /* 1338660032U */)
        {
        }
		internal unsafe PacketMatchSpecification(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4FCA54C0 /* 1338660032U */)
        {
        }
		protected unsafe PacketMatchSpecification(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected PacketMatchSpecification(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		/// <summary>
		/// Retypes the base pointer as the native PacketMatchSpecification layout.
		/// </summary>
		internal unsafe product_platform.hips_facade.PacketMatchSpecification* ToNativePointer()
        {
            return (product_platform.hips_facade.PacketMatchSpecification*)GetNativeValue();
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Other types become null here and compare unequal.
            var otherPacketMatchSpecification = obj as PacketMatchSpecification;

            if (otherPacketMatchSpecification == null)
            {
                return false;
            }

            // Fourteen fields are checked. UseIcmpCode and IcmpCode, like UseTtl and Ttl, are
            // compared independently, so two specifications with the flag off but different codes
            // still compare unequal. Addresses is compared with a single Equals call, while the
            // port and adapter collections use SequenceEqual.
            var result = this.Protocol.Equals(otherPacketMatchSpecification.Protocol)
                    && this.Direction.Equals(otherPacketMatchSpecification.Direction)
                    && this.IcmpType.Equals(otherPacketMatchSpecification.IcmpType)
                    && this.Icmpv6Type.Equals(otherPacketMatchSpecification.Icmpv6Type)
                    && this.UseIcmpCode.Equals(otherPacketMatchSpecification.UseIcmpCode)
                    && this.IcmpCode.Equals(otherPacketMatchSpecification.IcmpCode)
                    && this.RemotePorts.SequenceEqual(otherPacketMatchSpecification.RemotePorts)
                    && this.LocalPorts.SequenceEqual(otherPacketMatchSpecification.LocalPorts)
                    && this.UseTtl.Equals(otherPacketMatchSpecification.UseTtl)
                    && this.Ttl.Equals(otherPacketMatchSpecification.Ttl)
                    && this.AddressType.Equals(otherPacketMatchSpecification.AddressType)
                    && this.Subnet.Equals(otherPacketMatchSpecification.Subnet)
                    && this.Addresses.Equals(otherPacketMatchSpecification.Addresses)
                    && this.AdapterBindings.SequenceEqual(otherPacketMatchSpecification.AdapterBindings)
                ;

            // Keeps both specifications reachable until the last field comparison has run.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.FirewallPacketRule"
/// </summary>
[NativeStructInfo( Id = 0x64BCE92E /* 1690102062U */ )]
	public partial class FirewallPacketRule: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a FirewallPacketRule wrapper to its holder's struct under the FirewallPacketRule
		/// type id.
		/// </summary>
		internal FirewallPacketRule(IStructHolder holder) : base(holder, 0x64BCE92E /* 1690102062U */)
        {
        }
		internal unsafe FirewallPacketRule(IStructHolder owner, void* pointer) : base(owner, pointer, 0x64BCE92E /* 1690102062U */)
        {
        }
		protected unsafe FirewallPacketRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected FirewallPacketRule(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.FirewallPacketRule* ToNativePointer()
        {
            return (product_platform.hips_facade.FirewallPacketRule*)GetNativeValue();
        }

		/// <summary>
		/// Stored as Int32 at offset zero and exposed as uint; in the default unchecked context a
		/// stored -1 reads as 4294967295, and setting 4294967295 writes -1.
		/// </summary>
		public unsafe uint Id
        {
            get
            {
                var __ret = (*((System.Int32*)(GetNativeValue())));

                GC.KeepAlive(this);
                return (uint)__ret;
            }

            set
            {
                (*((System.Int32*)(GetNativeValue()))) = (System.Int32)(value);
                GC.KeepAlive(this);
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Objects that are not a FirewallPacketRule yield null and compare unequal.
            var otherFirewallPacketRule = obj as FirewallPacketRule;

            if (otherFirewallPacketRule == null)
            {
                return false;
            }

            // Name is compared ordinally with ==. The other six fields use Equals, including the
            // nested Specification, so two rules identical except for their match specification
            // can still differ.
            var result = this.Id.Equals(otherFirewallPacketRule.Id)
                    && this.Name == otherFirewallPacketRule.Name
                    && this.IsDefault.Equals(otherFirewallPacketRule.IsDefault)
                    && this.IsEnabled.Equals(otherFirewallPacketRule.IsEnabled)
                    && this.Action.Equals(otherFirewallPacketRule.Action)
                    && this.WriteLog.Equals(otherFirewallPacketRule.WriteLog)
                    && this.Specification.Equals(otherFirewallPacketRule.Specification)
                ;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.FileResource"
/// </summary>
[NativeStructInfo( Id = 0x4DD7A150 /* 1305977168U */ )]
	public partial class FileResource: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a FileResource wrapper to its holder's struct under the FileResource type id.
		/// </summary>
		internal FileResource(IStructHolder holder) : base(holder, 0x4DD7A150 /* 1305977168U */)
        {
        }
		internal unsafe FileResource(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4DD7A150 /* 1305977168U */)
        {
        }
		protected unsafe FileResource(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected FileResource(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.FileResource* ToNativePointer()
        {
            return (product_platform.hips_facade.FileResource*)GetNativeValue();
        }

		/// <summary>
		/// The getter decodes the native character buffer into a new string; the setter writes
		/// through Module1.WriteNativeChars into the same buffer in place.
		/// </summary>
		public unsafe string Path
        {
            get
            {
                var __ret = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));

                GC.KeepAlive(this);
                return __ret;
            }

            set
            {
                // Writes directly into the struct's memory at its base address, and
                // WriteNativeChars decides how the value is stored in the buffer.
                Module1.WriteNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
                // Keeps the wrapper alive until the native write has completed.
                GC.KeepAlive(this);
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var otherFileResource = obj as FileResource;

            if (otherFileResource == null)
            {
                return false;
            }

            // Path is the only field that decides equality, using ordinal ==, so "A.txt" and
            // "a.txt" count as different resources.
            var result = this.Path == otherFileResource.Path
                ;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.RegistryResource"
/// </summary>
[NativeStructInfo( Id = 0xEA429EB8 /* 3930234552U */ )]
	public partial class RegistryResource: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a RegistryResource wrapper to its holder's struct under the RegistryResource type
		/// id.
		/// </summary>
		internal RegistryResource(IStructHolder holder) : base(holder, 0xEA429EB8 /* 3930234552U */)
        {
        }
		internal unsafe RegistryResource(IStructHolder owner, void* pointer) : base(owner, pointer, 0xEA429EB8 /* 3930234552U */)
        {
        }
		protected unsafe RegistryResource(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected RegistryResource(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.RegistryResource* ToNativePointer()
        {
            return (product_platform.hips_facade.RegistryResource*)GetNativeValue();
        }

		/// <summary>
		/// Reads and writes the character buffer at offset zero the same way as FileResource.Path,
		/// producing a new string on each read.
		/// </summary>
		public unsafe string KeyPath
        {
            get
            {
                var __ret = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));

                GC.KeepAlive(this);
                return __ret;
            }

            set
            {
                Module1.WriteNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
                GC.KeepAlive(this);
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Other types yield null and compare unequal.
            var otherRegistryResource = obj as RegistryResource;

            if (otherRegistryResource == null)
            {
                return false;
            }

            // ValueName is compared even when UseValueName is false, so two resources with the
            // flag off but different value names still differ.
            var result = this.KeyPath == otherRegistryResource.KeyPath
                    && this.ValueName == otherRegistryResource.ValueName
                    && this.UseValueName.Equals(otherRegistryResource.UseValueName)
                ;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }

/// <summary>
/// Native struct "hips_facade.Resource"
/// </summary>
[NativeStructInfo( Id = 0x58D05A2A /* 1490049578U */ )]
	public partial class Resource: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a Resource wrapper to its holder's struct under the Resource type id.
		/// </summary>
		internal Resource(IStructHolder holder) : base(holder, 0x58D05A2A /* 1490049578U */)
        {
        }
		internal unsafe Resource(IStructHolder owner, void* pointer) : base(owner, pointer, 0x58D05A2A /* 1490049578U */)
        {
        }
		protected unsafe Resource(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected Resource(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.Resource* ToNativePointer()
        {
            return (product_platform.hips_facade.Resource*)GetNativeValue();
        }

		/// <summary>
		/// Reads the first four bytes as Int32 and reinterprets them as uint, so values above
		/// 2147483647 round-trip through negative stored values.
		/// </summary>
		public unsafe uint Id
        {
            get
            {
                var __ret = (*((System.Int32*)(GetNativeValue())));

                GC.KeepAlive(this);
                return (uint)__ret;
            }

            set
            {
                (*((System.Int32*)(GetNativeValue()))) = (System.Int32)(value);
                GC.KeepAlive(this);
            }
        }
	}

/// <summary>
/// Native struct "hips_facade.Rule"
/// </summary>
[NativeStructInfo( Id = 0xE98F41BB /* 3918479803U */ )]
	public partial class Rule: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{

		/// <summary>
		/// Binds a Rule wrapper to its holder's struct under the Rule type id.
		/// </summary>
		internal Rule(IStructHolder holder) : base(holder, 0xE98F41BB /* 3918479803U */)
        {
        }
		internal unsafe Rule(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE98F41BB /* 3918479803U */)
        {
        }
		protected unsafe Rule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
		protected Rule(IStructHolder holder, uint id) : base(holder, id)
        {
        }
		internal unsafe product_platform.hips_facade.Rule* ToNativePointer()
        {
            return (product_platform.hips_facade.Rule*)GetNativeValue();
        }

		/// <summary>
		/// Uses the same 32-bit reinterpretation as the other uint ids; 2147483648 is stored as
		/// int.MinValue.
		/// </summary>
		public unsafe uint Id
        {
            get
            {
                var __ret = (*((System.Int32*)(GetNativeValue())));

                GC.KeepAlive(this);
                return (uint)__ret;
            }

            set
            {
                (*((System.Int32*)(GetNativeValue()))) = (System.Int32)(value);
                GC.KeepAlive(this);
            }
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A non-Rule argument becomes null and compares unequal.
            var otherRule = obj as Rule;

            if (otherRule == null)
            {
                return false;
            }

            // Eight fields decide equality, including ApplicationId, ResourceId and
            // AdditionalResourceId, so the same rule bound to another application or resource
            // compares unequal.
            var result = this.Id.Equals(otherRule.Id)
                    && this.State.Equals(otherRule.State)
                    && this.Type.Equals(otherRule.Type)
                    && this.ApplicationId.Equals(otherRule.ApplicationId)
                    && this.ResourceId.Equals(otherRule.ResourceId)
                    && this.AdditionalResourceId.Equals(otherRule.AdditionalResourceId)
                    && this.AccessMask.Equals(otherRule.AccessMask)
                    && this.IsCustom.Equals(otherRule.IsCustom)
                ;

            // Keeps both rules reachable until all eight native-backed fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }


}
