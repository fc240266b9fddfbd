/*
 * Typed wrapper for a native alert-shown statistics record. It has the same shape as the
 * alert-action wrapper, with equality on the inherited fields plus Severity.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 1594633536)]
public partial class AlertShownData : UiStatisticsDataWithId, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.AlertShownData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.AlertShownData*)GetNativeValue();
    }

    /// <summary>
    /// Marshals the Boolean result as a single byte when the method is called across a native
    /// boundary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        // The as cast also accepts derived types, and then only the fields known at this level are
        // compared.
        var other = obj as AlertShownData;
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
