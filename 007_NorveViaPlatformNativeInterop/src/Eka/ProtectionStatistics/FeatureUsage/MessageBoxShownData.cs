/*
 * Wrapper for a native message-box shown record. Unlike the action variant, its equality check
 * includes ContentType but not Action.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 2850030664)]
public partial class MessageBoxShownData : UiStatisticsIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.MessageBoxShownData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.MessageBoxShownData*)GetNativeValue();
    }

    /// <summary>
    /// The result is marshalled as a one-byte Boolean for native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as MessageBoxShownData;
        if (other == null)
            return false;
        var res = 
            base.Equals((Object)other) && 
            ContentType == other.ContentType
        ;
        // Keeps both wrappers reachable until the native-backed reads finish.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
