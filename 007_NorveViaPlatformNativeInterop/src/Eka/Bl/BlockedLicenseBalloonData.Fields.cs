// The fields of BlockedLicenseBalloonData that its Equals reads and its file does not hold.
// The native layout gives no offsets: inferred, in the order Equals names them, four bytes each; the types are
// the enums the balloon and toast code reads (the unbound reason is the fuller LicensingUnboundReason).
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class BlockedLicenseBalloonData
    {
        public unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicensingUnboundReason BrinenoUnboundReason
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 0)); System.GC.KeepAlive(this); return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicensingUnboundReason)value; }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType KeyType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); System.GC.KeepAlive(this); return (NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType)value; }
        }
    }
}
