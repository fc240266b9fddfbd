/*
 * Wraps native traffic statistics made up of an overall total, per-period entries and
 * per-application entries. Total is exposed as a TrafficAmount view over the same native memory
 * rather than a copy. Equals compares the total by value, then compares both collections element
 * by element.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1475176945u)]
    public partial class TrafficStatistics : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The id given to the base equals the NativeStructInfo attribute value. The protected
        /// constructors forward a derived type's id.
        /// </summary>
        internal TrafficStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1475176945u) {
        }
        internal unsafe TrafficStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1475176945u) {
        }
        protected unsafe TrafficStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected TrafficStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe product_platform.TrafficStatistics* GetNativePointer() {
            return ((product_platform.TrafficStatistics*)GetNativeValue());
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount Total {
            get {
                // Uses the statistics block's own address with no offset added, so the total views
                // its first bytes.
                product_platform.TrafficStatistics* native = ((product_platform.TrafficStatistics*)GetNativeValue());
                // The wrapper shares m_holder and this pointer, so writes through it change these
                // statistics. Every call builds a new wrapper object.
                NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount r = new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount(m_holder, (void*)native);
                System.GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount)(r);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficStatistics r = obj as NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficStatistics;
            if (r == null) {
                return false;
            }
            bool result;
            // SequenceEqual requires equal length and equal order, and compares elements with the
            // default comparer, which uses an element's Equals override. Either sequence being
            // null makes it throw ArgumentNullException.
            if (((this.Total.Equals(r.Total)) && System.Linq.Enumerable.SequenceEqual(this.TrafficByPeriods, r.TrafficByPeriods) && System.Linq.Enumerable.SequenceEqual(this.AppTaffic, r.AppTaffic))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers alive until the total and both collections have been read.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
