/*
 * Wrapper for a native protection-switched-off record that adds nothing to ProtectionSwitchedData.
 * Equals only adds a type check, so it never matches a different ProtectionSwitchedData subclass.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
/// <summary>
/// Id tags the type with its native struct identifier. This class is not partial and declares no
/// constructors.
/// </summary>
[NativeStructInfo(Id = 154990621)]
public class ProtectionSwitchedOffData : ProtectionSwitchedData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ProtectionSwitchedOffData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ProtectionSwitchedOffData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ProtectionSwitchedOffData;
        if (other == null)
            return false;
        var res = base.Equals((Object)other);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
