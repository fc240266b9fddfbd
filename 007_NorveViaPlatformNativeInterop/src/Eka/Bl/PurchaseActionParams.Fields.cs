// The fields of the records in PurchaseActionParams.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types are those every caller sets (the action an enum, the item, price list and site
// texts of 32 bytes, the tier an optional number), texts 8-byte aligned.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class PurchaseActionParams
    {
        /// <summary>
        /// A new native record, as the purchase callers fill it with an initializer.
        /// </summary>
        public PurchaseActionParams() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3064028917U))
        {
        }

        // An optional tier: the value at 0, its has-value flag at 4 (the Ucp.Licensing records' optional layout).
        public unsafe uint? TargetTierId
        {
            get { var value = ((byte*)GetNativeValue())[4] != 0 ? *((uint*)((byte*)GetNativeValue() + 0)) : (uint?)null; global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = value ?? 0u; ((byte*)GetNativeValue())[4] = (byte)(value.HasValue ? 1 : 0); global::System.GC.KeepAlive(this); }
        }

        public unsafe string LicenseInfo
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe PurchaseAction ActionType
        {
            get { var value = *((PurchaseAction*)((byte*)GetNativeValue() + 40)); global::System.GC.KeepAlive(this); return value; }
            set { *((PurchaseAction*)((byte*)GetNativeValue() + 40)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string ActionItem
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 48))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 48), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string PriceListId
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 80))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 80), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string SiteId
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 112))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 112), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string UrlTemplate
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144), value); global::System.GC.KeepAlive(this); }
        }
    }
}
