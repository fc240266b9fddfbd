/*
 * Wrapper for a native record raised when a network is found, extending the id-bearing base.
 * Equals requires the base fields, Severity, NetworkId and both network flags to match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 2494206445)]
public partial class HdpNetworkFoundAlertData : UiStatisticsDataWithId, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.HdpNetworkFoundAlertData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.HdpNetworkFoundAlertData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as HdpNetworkFoundAlertData;
        if (other == null)
            return false;
        // Conditions are checked in order and stop at the first mismatch. For example, equal base
        // fields and Severity with a different NetworkId return false without reading the two
        // flags.
        var res = 
            base.Equals((Object)other) && 
            Severity == other.Severity && 
            NetworkId == other.NetworkId && 
            IsPublicNetwork == other.IsPublicNetwork && 
            IsWirelessNetwork == other.IsWirelessNetwork
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
