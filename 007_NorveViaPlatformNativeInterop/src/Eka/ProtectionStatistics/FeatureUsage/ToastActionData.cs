/*
 * Wrapper for a native toast-action record that adds no fields to
 * UiStatisticsIpmDataWithTrackingId. Equals is the inherited comparison, including TrackingId and
 * Action, limited to ToastActionData instances.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
/// <summary>
/// This class is not declared partial, so the members shown here are all it has.
/// </summary>
[NativeStructInfo(Id = 2198595709)]
public class ToastActionData : UiStatisticsIpmDataWithTrackingId, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ToastActionData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ToastActionData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ToastActionData;
        if (other == null)
            return false;
        var res = 
            base.Equals((Object)other) 
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
