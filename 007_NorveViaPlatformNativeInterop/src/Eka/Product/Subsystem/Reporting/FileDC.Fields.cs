// The fields that FileDC's Equals compares and its file does not hold, laid out after the 32-byte name in
// the order the code names them: the file's size (an 8-byte value at 32) and type (a 4-byte value at 40;
// no file names its values). The layout is inferred.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class FileDC
    {
        public unsafe ulong Size
        {
            get { var res = *(ulong*)((byte*)GetNativeValue() + 32); global::System.GC.KeepAlive(this); return res; }
        }

        public unsafe uint Type
        {
            get { var res = *(uint*)((byte*)GetNativeValue() + 40); global::System.GC.KeepAlive(this); return res; }
        }
    }
}
