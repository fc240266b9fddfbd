/*
 * Typed wrapper for a native alert-action statistics record built on UiStatisticsDataWithId.
 * Equals matches two records only when the base comparison succeeds and their Severity values are
 * equal.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3549678235)]
public partial class AlertActionData : UiStatisticsDataWithId, IUnknownStruct
{
    /// <summary>
    /// Reinterprets the pointer from GetNativeValue as the native AlertActionData layout without
    /// copying, so reads and writes through it reach the held record.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.AlertActionData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.AlertActionData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as AlertActionData;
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
