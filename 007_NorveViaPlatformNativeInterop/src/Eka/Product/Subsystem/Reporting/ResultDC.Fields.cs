// The field that ResultDC's Equals compares and its file does not hold: the device operation, the 4-byte
// value right after the verdict (offset 4: the layout is inferred; no file names its values).
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class ResultDC
    {
        public unsafe uint Operation
        {
            get { var res = *(uint*)((byte*)GetNativeValue() + 4); global::System.GC.KeepAlive(this); return res; }
            set { *(uint*)((byte*)GetNativeValue() + 4) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
