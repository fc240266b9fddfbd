/*
 * Wrapper that adds tracking details to UiStatisticsIpmData and serves as the base for the toast
 * wrappers. Equals checks the inherited fields, then TrackingId, then Action.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 1071165668)]
public partial class UiStatisticsIpmDataWithTrackingId : UiStatisticsIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.UiStatisticsIpmDataWithTrackingId* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.UiStatisticsIpmDataWithTrackingId*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as UiStatisticsIpmDataWithTrackingId;
        if (other == null)
            return false;
        // A TrackingId mismatch returns false without reading Action.
        var res = 
            base.Equals((Object)other) && 
            TrackingId == other.TrackingId && 
            Action == other.Action
        ;
        // Keeps both wrappers reachable until the native reads finish.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
