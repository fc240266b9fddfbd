// The fields that Module's Equals compares and its file does not hold, laid out after the 4-byte type in
// the order the code names them: the module's name, directory and description (texts at 8, 40 and 72).
// The layout is inferred.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class Module
    {
        public unsafe string Name
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string Directory
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string Description
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 72))); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
