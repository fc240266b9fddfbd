// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;
using Native = NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat.Native;

namespace garratra.acquisition_offer.v2.product_cat
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Acquisition
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICatalogRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductCatalog
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductRegistry
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Quantity
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryRecord
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SaleSchedule
    {
        internal Native.datetime_t DateFrom;
        internal Native.datetime_t DateTo;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Term
    {
    }
}
