// NorveVia.Platform.NativeInterop.Eka.PlcChecker
namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
#nullable enable

    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 3926949157)]
    public partial class PlcConnectionSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors stamp the wrapper with 3926949157, the NativeStructInfo Id of
        /// PlcConnectionSettings.
        /// </summary>
        internal PlcConnectionSettings(IStructHolder holder) : base(holder, 3926949157) { }

        internal unsafe PlcConnectionSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3926949157) { }

        protected unsafe PlcConnectionSettings(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected PlcConnectionSettings(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        /// <summary>
        /// Gives interop code in this assembly a typed view of the address from GetNativeValue.
        /// </summary>
        internal unsafe global::plc_checker.PlcConnectionSettings* GetNativePointer() { return (global::plc_checker.PlcConnectionSettings*)GetNativeValue(); }

        public unsafe System.UInt32 ConnectionTimeout
        {
            // The native value is a signed 32-bit integer read back as unsigned. Under the default
            // unchecked conversion, a stored -1 reads as 4294967295.
            get { var value_ = (System.Int32*)GetNativeValue(); try { var __result__ = (System.UInt32)(*value_); return __result__; } finally { System.GC.KeepAlive(this); } }
            // The reverse cast keeps the bit pattern: setting 3000000000 stores -1294967296, which
            // the getter turns back into 3000000000. The write goes straight into native memory.
            set { var value_ = (System.Int32*)GetNativeValue(); *value_ = (System.Int32)(value); System.GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
                if (!(obj is PlcConnectionSettings other_struct))
                {
                    return false;
                }
            {
                // Every member takes part, including Password and Login. The && chain stops at the
                // first mismatch, so if ConnectionTimeout differs, no later property is read.
                var result__ = ConnectionTimeout == other_struct.ConnectionTimeout && Password == other_struct.Password && IsVirtualController == other_struct.IsVirtualController && ReadDbDataBlocks == other_struct.ReadDbDataBlocks && IsPasswordEnabled == other_struct.IsPasswordEnabled && Login == other_struct.Login && HostIpAddress == other_struct.HostIpAddress && HostVdAddress == other_struct.HostVdAddress;
                // Keeps both wrappers reachable until the last native read of the comparison.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

    [NativeStructInfo(Id = 4233834445)]
    public partial class PlcEndpoint : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors give PlcEndpoint the id 4233834445, matching its
        /// NativeStructInfo attribute.
        /// </summary>
        internal PlcEndpoint(IStructHolder holder) : base(holder, 4233834445) { }

        internal unsafe PlcEndpoint(IStructHolder owner, void* pointer) : base(owner, pointer, 4233834445) { }

        protected unsafe PlcEndpoint(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected PlcEndpoint(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::plc_checker.PlcEndpoint* GetNativePointer() { return (global::plc_checker.PlcEndpoint*)GetNativeValue(); }

        public unsafe string IpAddress
        {
            // Decodes the native text buffer through Module1.ReadNativeTextChars into a new
            // managed string on every read. The property is read-only from managed code, and
            // KeepAlive holds this wrapper until the copy exists.
            get { var value_ = (global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue(); try { var __result__ = new string(Module1.ReadNativeTextChars(value_)); return __result__; } finally { System.GC.KeepAlive(this); } }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
                if (!(obj is PlcEndpoint other_struct))
                {
                    return false;
                }
            {
                var result__ = IpAddress == other_struct.IpAddress && PortNumber == other_struct.PortNumber && RackNumber == other_struct.RackNumber && SlotNumber == other_struct.SlotNumber && VdAddress == other_struct.VdAddress && TelnetPort == other_struct.TelnetPort && ModuleNumber == other_struct.ModuleNumber;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

    [NativeStructInfo(Id = 1474635330)]
    public partial class PlcConfig : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors give PlcConfig the id 1474635330 from its NativeStructInfo
        /// attribute.
        /// </summary>
        internal PlcConfig(IStructHolder holder) : base(holder, 1474635330) { }

        internal unsafe PlcConfig(IStructHolder owner, void* pointer) : base(owner, pointer, 1474635330) { }

        protected unsafe PlcConfig(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected PlcConfig(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::plc_checker.PlcConfig* GetNativePointer() { return (global::plc_checker.PlcConfig*)GetNativeValue(); }

        public unsafe string Id
        {
            // Uses the same text decoding as PlcEndpoint.IpAddress, producing a new string per
            // read, with no setter.
            get { var value_ = (global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue(); try { var __result__ = new string(Module1.ReadNativeTextChars(value_)); return __result__; } finally { System.GC.KeepAlive(this); } }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
                if (!(obj is PlcConfig other_struct))
                {
                    return false;
                }
            {
                // Settings is compared through its own Equals. Endpoints is compared through
                // SequenceEqual with the element type's default equality, so endpoint order
                // matters and the counts must match.
                var result__ = Id == other_struct.Id && InternalId == other_struct.InternalId && PlcType == other_struct.PlcType && Description == other_struct.Description && Settings.Equals(other_struct.Settings) && Endpoints.SequenceEqual(other_struct.Endpoints);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

}
