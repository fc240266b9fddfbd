/*
 * Wrapper for a native scan-schedule record on UiStatisticsData that exposes ScanType as a managed
 * string read from and written to a native text buffer. Equals compares the base fields, then
 * ScanType by content.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3983857869)]
public class ScanScheduleSetData : UiStatisticsData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ScanScheduleSetData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ScanScheduleSetData*)GetNativeValue();
    }

    public unsafe String ScanType
    {
        get
        {
            // Each get builds a fresh String from the native buffer, so repeated reads allocate
            // and reflect any change made through the setter.
            var res = new String(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
            GC.KeepAlive(this);
            return res;
        }
        set
        {
            Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ScanScheduleSetData;
        if (other == null)
            return false;
        // String == compares contents, so two records whose ScanType text is read separately but
        // is identical are equal.
        var res = 
            base.Equals((Object)other) && 
            ScanType == other.ScanType
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
