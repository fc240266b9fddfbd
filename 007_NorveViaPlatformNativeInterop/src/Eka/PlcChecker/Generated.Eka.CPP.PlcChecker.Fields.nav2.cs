// The fields that the Equals of PlcConnectionSettings, PlcEndpoint and PlcConfig
// (Generated.Eka.CPP.PlcChecker.cs) read and that file does not hold. The native layout gives no
// offsets: inferred, laid out one after another in the order the code names them, after the field
// each record reads at 0; texts 32-byte native text buffers, flags bools, the types the Kes PLC
// settings pages give (ports and VD addresses ushort, rack, slot and module numbers byte), the
// PLC type the PlcTypes enum, the endpoint list a 24-byte native vector.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
    public partial class PlcConnectionSettings
    {
        public unsafe string Password
        {
            get { string result = new string(Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); System.GC.KeepAlive(this); return result; }
            set { Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); System.GC.KeepAlive(this); }
        }
        public unsafe bool IsVirtualController
        {
            get { var result = *(bool*)((byte*)GetNativeValue() + 40); System.GC.KeepAlive(this); return result; }
            set { *(bool*)((byte*)GetNativeValue() + 40) = value; System.GC.KeepAlive(this); }
        }
        public unsafe bool ReadDbDataBlocks
        {
            get { var result = *(bool*)((byte*)GetNativeValue() + 41); System.GC.KeepAlive(this); return result; }
            set { *(bool*)((byte*)GetNativeValue() + 41) = value; System.GC.KeepAlive(this); }
        }
        public unsafe bool IsPasswordEnabled
        {
            get { var result = *(bool*)((byte*)GetNativeValue() + 42); System.GC.KeepAlive(this); return result; }
            set { *(bool*)((byte*)GetNativeValue() + 42) = value; System.GC.KeepAlive(this); }
        }
        public unsafe string Login
        {
            get { string result = new string(Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 48))); System.GC.KeepAlive(this); return result; }
            set { Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 48), value); System.GC.KeepAlive(this); }
        }
        public unsafe string HostIpAddress
        {
            get { string result = new string(Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 80))); System.GC.KeepAlive(this); return result; }
            set { Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 80), value); System.GC.KeepAlive(this); }
        }
        public unsafe ushort HostVdAddress
        {
            get { var result = *(ushort*)((byte*)GetNativeValue() + 112); System.GC.KeepAlive(this); return result; }
            set { *(ushort*)((byte*)GetNativeValue() + 112) = value; System.GC.KeepAlive(this); }
        }
    }

    public partial class PlcEndpoint
    {
        public unsafe ushort PortNumber
        {
            get { var result = *(ushort*)((byte*)GetNativeValue() + 32); System.GC.KeepAlive(this); return result; }
            set { *(ushort*)((byte*)GetNativeValue() + 32) = value; System.GC.KeepAlive(this); }
        }
        public unsafe byte RackNumber
        {
            get { var result = *(byte*)((byte*)GetNativeValue() + 34); System.GC.KeepAlive(this); return result; }
            set { *(byte*)((byte*)GetNativeValue() + 34) = value; System.GC.KeepAlive(this); }
        }
        public unsafe byte SlotNumber
        {
            get { var result = *(byte*)((byte*)GetNativeValue() + 35); System.GC.KeepAlive(this); return result; }
            set { *(byte*)((byte*)GetNativeValue() + 35) = value; System.GC.KeepAlive(this); }
        }
        public unsafe ushort VdAddress
        {
            get { var result = *(ushort*)((byte*)GetNativeValue() + 36); System.GC.KeepAlive(this); return result; }
            set { *(ushort*)((byte*)GetNativeValue() + 36) = value; System.GC.KeepAlive(this); }
        }
        public unsafe ushort TelnetPort
        {
            get { var result = *(ushort*)((byte*)GetNativeValue() + 38); System.GC.KeepAlive(this); return result; }
            set { *(ushort*)((byte*)GetNativeValue() + 38) = value; System.GC.KeepAlive(this); }
        }
        public unsafe byte ModuleNumber
        {
            get { var result = *(byte*)((byte*)GetNativeValue() + 40); System.GC.KeepAlive(this); return result; }
            set { *(byte*)((byte*)GetNativeValue() + 40) = value; System.GC.KeepAlive(this); }
        }
    }

    public partial class PlcConfig
    {
        public unsafe uint InternalId
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 32); System.GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 32) = value; System.GC.KeepAlive(this); }
        }
        public unsafe PlcTypes PlcType
        {
            get { var result = *(PlcTypes*)((byte*)GetNativeValue() + 36); System.GC.KeepAlive(this); return result; }
            set { *(PlcTypes*)((byte*)GetNativeValue() + 36) = value; System.GC.KeepAlive(this); }
        }
        public unsafe string Description
        {
            get { string result = new string(Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40))); System.GC.KeepAlive(this); return result; }
            set { Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40), value); System.GC.KeepAlive(this); }
        }
        public unsafe PlcConnectionSettings Settings
        {
            get { var result = new PlcConnectionSettings(m_holder, (byte*)GetNativeValue() + 72); System.GC.KeepAlive(this); return result; }
        }
        public unsafe IList<PlcEndpoint> Endpoints
        {
            get { IList<PlcEndpoint> result = new PlcEndpointVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 192)); System.GC.KeepAlive(this); return result; }
        }
    }
}
