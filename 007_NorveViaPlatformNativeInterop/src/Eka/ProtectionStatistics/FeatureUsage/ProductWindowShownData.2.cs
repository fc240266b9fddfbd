/*
 * Wrapper for a native product-window-shown record on UiStatisticsIpmData and the base for the
 * error-info and notification-type variants. Equals adds PreviousSessionId to the inherited check.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 711907958)]
public partial class ProductWindowShownData : UiStatisticsIpmData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ProductWindowShownData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ProductWindowShownData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ProductWindowShownData;
        if (other == null)
            return false;
        // Derived variants reach this through their own base.Equals call, so PreviousSessionId is
        // checked before their extra fields.
        var res = 
            base.Equals(other) && 
            PreviousSessionId == other.PreviousSessionId
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
