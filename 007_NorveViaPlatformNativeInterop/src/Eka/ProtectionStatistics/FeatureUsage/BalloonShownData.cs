/*
 * Typed wrapper for a native balloon-shown record on UiStatisticsIpmData. Here it adds only a
 * typed pointer accessor and an Equals that also checks Severity.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3648045443)]
public partial class BalloonShownData : UiStatisticsIpmData, IUnknownStruct
{
    /// <summary>
    /// The pointer is valid only as long as the memory behind GetNativeValue, so callers keep this
    /// wrapper alive while they use it.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.BalloonShownData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.BalloonShownData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as BalloonShownData;
        if (other == null)
            return false;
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
