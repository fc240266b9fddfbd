/*
 * Extends the product-window-shown wrapper with a notification type. Equals requires the full
 * inherited comparison, including PreviousSessionId, to succeed before NotificationType is
 * compared.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 1134647525)]
public partial class ProductWindowShownDataWithNotificationTypeData : ProductWindowShownData, IUnknownStruct
{
    /// <summary>
    /// Reinterprets the held native memory as this derived layout. The base types expose the same
    /// memory through their own typed accessors of the same name.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.ProductWindowShownDataWithNotificationTypeData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ProductWindowShownDataWithNotificationTypeData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ProductWindowShownDataWithNotificationTypeData;
        if (other == null)
            return false;
        var res = 
            base.Equals(other) && 
            NotificationType == other.NotificationType
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
