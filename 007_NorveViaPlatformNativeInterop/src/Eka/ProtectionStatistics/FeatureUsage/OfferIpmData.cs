/*
 * Wrapper for a native offer record that extends RedefinedByPromoIpmData and is itself the base of
 * the category and selected-item offer wrappers. Equals adds OfferId to the inherited comparison.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 4176425254)]
public partial class OfferIpmData : RedefinedByPromoIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.OfferIpmData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.OfferIpmData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as OfferIpmData;
        if (other == null)
            return false;
        // Derived offer types call this first, so OfferId is compared before their own fields.
        var res = 
            base.Equals((Object)other) && 
            OfferId == other.OfferId
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
