using System.Runtime.CompilerServices;
using System.Security;

// Stand-in for the native host: the field helpers that the product catalog structs
// (AcquisitionOffer.V2.ProductCat.cs) call through NativeHelpers: native text through the Details
// reader, and the native side's copy of a sale schedule and of the registry records (native entry
// points, externs).
namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class ProductCatalogNativeHelpers
    {
        extension(NativeHelpers)
        {
            public static unsafe char* GetChars(global::eka.types.string_t* text) => NativeConversions.GetChars(text);

            [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
            [SuppressUnmanagedCodeSecurity]
            public extern static unsafe void CopySaleSchedule(global::bl.acquisition_offer.v2.product_cat.SaleSchedule* target, global::bl.acquisition_offer.v2.product_cat.SaleSchedule* source);

            [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
            [SuppressUnmanagedCodeSecurity]
            public extern static unsafe void CopyRecords(global::eka.types.vector_t* target, global::eka.types.vector_t* source);
        }
    }
}
