/*
 * Wraps native per-application traffic data: an application id, its name and path, and a nested
 * traffic total. AppId can be read and written in place. Equals compares the id, both strings and
 * the nested total, with the total compared by value through TrafficAmount.Equals.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2233912174u)]
    public partial class AppTrafficData : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The id passed to the base matches the NativeStructInfo attribute. The protected
        /// constructors let a subclass pass its own.
        /// </summary>
        internal AppTrafficData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2233912174u) {
        }
        internal unsafe AppTrafficData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2233912174u) {
        }
        protected unsafe AppTrafficData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected AppTrafficData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe product_platform.AppTrafficData* GetNativePointer() {
            return ((product_platform.AppTrafficData*)GetNativeValue());
        }
        public unsafe System.UInt64 AppId {
            get {
                // Native storage is a signed 64-bit int, and the casts keep the bit pattern in the
                // default unchecked context. For example, 9223372036854775808 is stored as
                // long.MinValue and read back unchanged.
                System.Int64 l = *((System.Int64*)GetNativeValue());
                System.GC.KeepAlive(this);
                return (System.UInt64)(l);
            }
            set {
                *(System.Int64*)GetNativeValue() = (System.Int64)value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AppTrafficData r = obj as NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AppTrafficData;
            if (r == null) {
                return false;
            }
            bool result;
            // AppName and AppPath use ordinal, case-sensitive ==. Total uses Equals, so two totals
            // with matching byte counts are equal even when they are separate wrapper objects.
            if (((this.AppId == r.AppId) && (this.AppName == r.AppName) && (this.AppPath == r.AppPath) && (this.Total.Equals(r.Total)))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers reachable until every field, including the nested total, has
            // been read.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
