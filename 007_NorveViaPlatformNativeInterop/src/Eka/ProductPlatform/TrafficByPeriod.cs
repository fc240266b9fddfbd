/*
 * Extends the traffic byte counters with a period start. Equals first applies the counter
 * comparison from TrafficAmount, then compares PeriodStart.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3729376782u)]
    public partial class TrafficByPeriod : NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal unsafe product_platform.TrafficByPeriod* GetNativePointer() {
            return ((product_platform.TrafficByPeriod*)GetNativeValue());
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficByPeriod r = obj as NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficByPeriod;
            if (r == null) {
                return false;
            }
            bool result;
            // base.Equals checks BytesIn and BytesOut. PeriodStart is read only when both counters
            // match.
            if (((base.Equals(r)) && (this.PeriodStart == r.PeriodStart))) {
                result = true;
            }
            else {
                result = false;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
