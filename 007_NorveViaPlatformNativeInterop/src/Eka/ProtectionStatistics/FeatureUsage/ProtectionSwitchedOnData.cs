/*
 * Counterpart of the switched-off wrapper for the switched-on native record. Equals is the
 * inherited comparison restricted to ProtectionSwitchedOnData instances.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3682331851)]
public class ProtectionSwitchedOnData : ProtectionSwitchedData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ProtectionSwitchedOnData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ProtectionSwitchedOnData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        // A ProtectionSwitchedOffData with identical inherited fields still compares unequal here,
        // because the as cast fails.
        var other = obj as ProtectionSwitchedOnData;
        if (other == null)
            return false;
        var res = base.Equals((Object)other);
        // Keeps both wrappers reachable until the base comparison has finished.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
