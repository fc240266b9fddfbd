/*
 * Wrapper for a native product-offer-category record layered on OfferIpmData. Equality runs down
 * the whole chain, so every inherited field up to OfferId must match before ProductCategoryName is
 * compared.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 2526774280)]
public partial class ProductOfferCategoryData : OfferIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ProductOfferCategoryData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ProductOfferCategoryData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        // A plain OfferIpmData never equals this type here, because the as cast yields null and
        // false is returned.
        var other = obj as ProductOfferCategoryData;
        if (other == null)
            return false;
        var res = 
            base.Equals((Object)other) && 
            ProductCategoryName == other.ProductCategoryName
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
