/*
 * Wrapper for a native screen-size-change record on UiStatisticsData. OldSize hands out a
 * WindowSize view over native memory that shares this object's holder. Equals compares the base
 * fields, the sizes and the resolution through Equals, then the DPI flags and values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 2034860911)]
public partial class ScreenSizeChangedData : UiStatisticsData, IUnknownStruct
{
    internal unsafe protection_statistics.feature_usage.ScreenSizeChangedData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ScreenSizeChangedData*)GetNativeValue();
    }

    public unsafe WindowSize OldSize
    {
        get
        {
		var pResult = (protection_statistics.feature_usage.ScreenSizeChangedData*)GetNativeValue();
		// Each get creates a new WindowSize sharing m_holder rather than copying the data, so two
		// reads give different objects over the same memory.
		var res = new WindowSize(this.m_holder, pResult);
            GC.KeepAlive(this);
            return res;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ScreenSizeChangedData;
        if (other == null)
            return false;
        // OldSize is compared with WindowSize.Equals, which checks Width and Height, because each
        // get returns a new wrapper object.
        var res = 
            base.Equals((Object)other) && 
            OldSize.Equals(other.OldSize) && 
            NewSize.Equals(other.NewSize) && 
            ScreenResolution.Equals(other.ScreenResolution) && 
            IsDpiChanged == other.IsDpiChanged && 
            IsResolutionChanged == other.IsResolutionChanged && 
            CurrentDpiX == other.CurrentDpiX && 
            CurrentDpiY == other.CurrentDpiY
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
