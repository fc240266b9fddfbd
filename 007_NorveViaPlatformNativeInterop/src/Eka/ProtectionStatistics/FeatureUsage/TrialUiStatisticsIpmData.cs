/*
 * Wrapper for a native trial record on UiStatisticsIpmData. Equality needs the inherited ContentID
 * and identifier fields, and then TryTrialContentID, to match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 1533934356)]
public partial class TrialUiStatisticsIpmData : UiStatisticsIpmData, IUnknownStruct
{
    /// <summary>
    /// Reinterprets the held pointer as the trial layout; no data is copied.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.TrialUiStatisticsIpmData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.TrialUiStatisticsIpmData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as TrialUiStatisticsIpmData;
        if (other == null)
            return false;
        // TryTrialContentID is read only when the base comparison has already succeeded.
        var res = 
            base.Equals((Object)other) && 
            TryTrialContentID == other.TryTrialContentID
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
