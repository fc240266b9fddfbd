/*
 * Extends the product-window-shown wrapper with error details. Equals walks the inheritance chain
 * first, then compares ErrorCode and ErrorName, stopping at the first difference.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 2234665670)]
public partial class ProductWindowShownDataWithErrorInfo : ProductWindowShownData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ProductWindowShownDataWithErrorInfo* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ProductWindowShownDataWithErrorInfo*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ProductWindowShownDataWithErrorInfo;
        if (other == null)
            return false;
        // For example, matching base fields and ErrorCode with a different ErrorName still return
        // false, after ErrorName is read from both records.
        var res = 
            base.Equals(other) && 
            ErrorCode == other.ErrorCode && 
            ErrorName == other.ErrorName
        ;
        // Keeps both wrappers reachable until all reads have completed.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
