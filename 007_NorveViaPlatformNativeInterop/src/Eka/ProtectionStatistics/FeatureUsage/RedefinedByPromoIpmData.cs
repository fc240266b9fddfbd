/*
 * Wrapper for a native promo-redefined record on UiStatisticsIpmData and the base of OfferIpmData.
 * Equals adds PromoContentID to the inherited ContentID and identifier checks.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3397327522)]
public partial class RedefinedByPromoIpmData : UiStatisticsIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.RedefinedByPromoIpmData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.RedefinedByPromoIpmData*)GetNativeValue();
    }

    /// <summary>
    /// The result is marshalled as a one-byte Boolean if the method is called from native code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as RedefinedByPromoIpmData;
        if (other == null)
            return false;
        // Both ContentID from the base and PromoContentID here must match; an equal ContentID
        // alone is not enough.
        var res = 
            base.Equals((Object)other) && 
            PromoContentID == other.PromoContentID
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
