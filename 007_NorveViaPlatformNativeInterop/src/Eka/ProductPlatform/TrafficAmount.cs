/*
 * Wraps a native pair of incoming and outgoing byte counters. BytesIn is read and written directly
 * in native memory. Equals compares both counters. The type also serves as the base of per-period
 * traffic entries, and those entries extend this comparison through base.Equals.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2109971644u)]
    public partial class TrafficAmount : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The id passed to the base matches the NativeStructInfo attribute. The protected
        /// constructors carry a derived type's id, as TrafficByPeriod needs.
        /// </summary>
        internal TrafficAmount(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2109971644u) {
        }
        internal unsafe TrafficAmount(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2109971644u) {
        }
        protected unsafe TrafficAmount(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected TrafficAmount(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe product_platform.TrafficAmount* GetNativePointer() {
            return ((product_platform.TrafficAmount*)GetNativeValue());
        }
        public unsafe System.UInt64 BytesIn {
            get {
                // Reads a signed 64-bit value at offset zero and reinterprets its bits as
                // unsigned. A stored -1 reads as 18446744073709551615.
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
            // The as cast also accepts a TrafficByPeriod argument, which is then compared on
            // BytesIn and BytesOut only.
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount r = obj as NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount;
            if (r == null) {
                return false;
            }
            bool result;
            if (((this.BytesIn == r.BytesIn) && (this.BytesOut == r.BytesOut))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers reachable until both counter reads have finished.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
