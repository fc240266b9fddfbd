// The fields of the records in Keyboard.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, 32-byte texts after Vendor (at 0), in the order
// the code names them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class Keyboard
    {
        public unsafe string Path
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string Name
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value); global::System.GC.KeepAlive(this); }
        }
    }
}
