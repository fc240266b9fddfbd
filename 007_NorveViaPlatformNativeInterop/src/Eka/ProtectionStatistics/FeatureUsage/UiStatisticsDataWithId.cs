/*
 * Wrapper for a native statistics record carrying identifiers, built on
 * UiStatisticsDataWithScenario. It is the base, directly or through UiStatisticsIpmData, of many
 * wrappers here. Equals adds TechnicalIdentifier and BusinessIdentifier to the scenario-level
 * comparison.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 4156782118)]
public partial class UiStatisticsDataWithId : UiStatisticsDataWithScenario, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.UiStatisticsDataWithId* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.UiStatisticsDataWithId*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as UiStatisticsDataWithId;
        if (other == null)
            return false;
        // Every derived Equals reaches this step, so both identifiers must match for any two
        // derived records to be equal.
        var res = 
            base.Equals((Object)other) && 
            TechnicalIdentifier == other.TechnicalIdentifier && 
            BusinessIdentifier == other.BusinessIdentifier
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
