/*
 * Wrapper for a native HTML-content action record on UiStatisticsIpmData. Equality is the base
 * comparison followed by TargetLink.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 728157595)]
public partial class HtmlContentActionData : UiStatisticsIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.HtmlContentActionData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.HtmlContentActionData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as HtmlContentActionData;
        if (other == null)
            return false;
        // If other is a subclass, this still compares only the base fields and TargetLink.
        var res = 
            base.Equals(other) && 
            TargetLink == other.TargetLink
        ;
        // Keeps this and obj reachable until the comparison has finished reading their native
        // memory.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
