// The fields that the Equals of Firmware and PlcRecord (PlcRecord.cs) read and that file does not
// hold, and PlcRecord's constructors (its file has none). The native layout gives no offsets:
// inferred, laid out one after another in the order the code names them; Firmware after the
// 24-byte hash vector at 0, PlcRecord after the 216 bytes of PlcConfig
// (Generated.Eka.CPP.PlcChecker.Fields.nav2.cs); times Unix seconds, texts 32-byte native text
// buffers, the history a 24-byte native vector, the check result a 4-byte value.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
    public partial class Firmware
    {
        public unsafe global::System.DateTime Timestamp
        {
            get { var result = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 24)); System.GC.KeepAlive(this); return result; }
            set { *(ulong*)((byte*)GetNativeValue() + 24) = global::Module1.ToUnixSeconds(value); System.GC.KeepAlive(this); }
        }

        public unsafe string PlcInfo
        {
            get { string result = new string(Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32))); System.GC.KeepAlive(this); return result; }
            set { Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value); System.GC.KeepAlive(this); }
        }

        public unsafe string Description
        {
            get { string result = new string(Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64))); System.GC.KeepAlive(this); return result; }
            set { Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value); System.GC.KeepAlive(this); }
        }
    }

    public partial class PlcRecord
    {
        internal PlcRecord(IStructHolder holder) : base(holder, 408655535u) { }

        internal unsafe PlcRecord(IStructHolder owner, void* pointer) : base(owner, pointer, 408655535u) { }

        protected unsafe PlcRecord(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected PlcRecord(IStructHolder holder, uint id) : base(holder, id) { }

        public unsafe IList<Firmware> FirmwareHistory
        {
            get { IList<Firmware> result = new FirmwareVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 216)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe global::System.DateTime IntegrityCheckTimestamp
        {
            get { var result = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 240)); System.GC.KeepAlive(this); return result; }
            set { *(ulong*)((byte*)GetNativeValue() + 240) = global::Module1.ToUnixSeconds(value); System.GC.KeepAlive(this); }
        }

        public unsafe uint IntegrityCheckResult
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 248); System.GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 248) = value; System.GC.KeepAlive(this); }
        }

        public unsafe bool IsChecked
        {
            get { var result = *(bool*)((byte*)GetNativeValue() + 252); System.GC.KeepAlive(this); return result; }
            set { *(bool*)((byte*)GetNativeValue() + 252) = value; System.GC.KeepAlive(this); }
        }
    }
}
