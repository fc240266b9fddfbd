/*
 * Intermediate wrapper between UiStatisticsDataWithId and the balloon, message-box, HTML,
 * product-window, promo, trial and tracking-id wrappers. Equals adds ContentID to the id-level
 * comparison.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3486927197)]
public partial class UiStatisticsIpmData : UiStatisticsDataWithId, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.UiStatisticsIpmData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.UiStatisticsIpmData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        // Derived instances pass this cast, so comparing a base record with a derived one checks
        // only the fields up to ContentID.
        var other = obj as UiStatisticsIpmData;
        if (other == null)
            return false;
        var res = 
            base.Equals((Object)other) && 
            ContentID == other.ContentID
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
