/*
 * Wrapper for a native selected-offer-item record on OfferIpmData. Equality requires the whole
 * offer chain, down to OfferId, to match before ItemNumber is compared.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3296186580)]
public partial class SelectedOfferItemData : OfferIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.SelectedOfferItemData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.SelectedOfferItemData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        // Sibling offer types such as ProductOfferCategoryData fail this cast, so they never
        // compare equal.
        var other = obj as SelectedOfferItemData;
        if (other == null)
            return false;
        var res = 
            base.Equals((Object)other) && 
            ItemNumber == other.ItemNumber
        ;
        // Keeps both wrappers reachable until the reads finish.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
