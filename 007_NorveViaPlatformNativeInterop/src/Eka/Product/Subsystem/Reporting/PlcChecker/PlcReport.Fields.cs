// The fields of the records in PlcReport.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PlcChecker
{
    public partial class PlcReport
    {
        public unsafe uint ConfigId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 160)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 160)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint InternalId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 164)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 164)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint PlcType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 168)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 168)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string IpAddress
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 176))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 176), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string HostIpAddress
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 208))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 208), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe uint PortNumber
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 240)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 240)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint RackNumber
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 244)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 244)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint SlotNumber
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 248)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 248)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe int VirtualAddress
        {
            get { var value = *((int*)((byte*)GetNativeValue() + 252)); global::System.GC.KeepAlive(this); return value; }
            set { *((int*)((byte*)GetNativeValue() + 252)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint TelnetPort
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 256)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 256)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string PlcInfo
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 264))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 264), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string Description
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 296))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 296), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ModuleNumber
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 328)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 328)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
