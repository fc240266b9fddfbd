/*
 * Typed wrapper for a native balloon-action record deriving from UiStatisticsIpmData. Equality
 * covers the fields checked by that base and then Severity.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3514312061)]
public partial class BalloonActionData : UiStatisticsIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.BalloonActionData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.BalloonActionData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as BalloonActionData;
        if (other == null)
            return false;
        // The && chain short-circuits, so when base.Equals returns false, Severity is never read
        // from native memory.
        var res = 
            base.Equals((Object)other) && 
            Severity == other.Severity
        ;
        // Holds both wrappers alive until every native read has completed.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
