// The fields of the records in PurchaseActionParams.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class PurchaseActionParams
    {
        public unsafe uint TargetTierId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 0)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string LicenseInfo
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ActionType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 40)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 40)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ActionItem
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 44)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 44)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint PriceListId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 48)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 48)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint SiteId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 52)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 52)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string UrlTemplate
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 56))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 56), value); global::System.GC.KeepAlive(this); }
        }
    }
}
