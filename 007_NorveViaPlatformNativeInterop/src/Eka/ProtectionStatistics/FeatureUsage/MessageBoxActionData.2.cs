/*
 * Wrapper for a native message-box action record on UiStatisticsIpmData. Equals matches two
 * records only when the base fields, ContentType and Action all agree, checked in that order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3720261248)]
public partial class MessageBoxActionData : UiStatisticsIpmData, IUnknownStruct
{
    /// <summary>
    /// Gives internal callers typed access to the native layout behind this wrapper, with no copy.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.MessageBoxActionData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.MessageBoxActionData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as MessageBoxActionData;
        if (other == null)
            return false;
        // Action is read only when the base fields and ContentType already match.
        var res = 
            base.Equals(other) && 
            ContentType == other.ContentType && 
            Action == other.Action
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
