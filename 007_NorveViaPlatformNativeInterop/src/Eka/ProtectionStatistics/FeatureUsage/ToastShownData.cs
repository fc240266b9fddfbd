/*
 * Wrapper for a native toast-shown record on UiStatisticsIpmDataWithTrackingId. Unlike the
 * toast-action wrapper, it also compares Severity after the inherited TrackingId and Action
 * checks.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3261069104)]
public partial class ToastShownData : UiStatisticsIpmDataWithTrackingId, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ToastShownData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ToastShownData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ToastShownData;
        if (other == null)
            return false;
        // For example, the same TrackingId and Action with a different Severity give false only
        // after the whole base chain has matched.
        var res = 
            base.Equals((Object)other) && 
            Severity == other.Severity
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
