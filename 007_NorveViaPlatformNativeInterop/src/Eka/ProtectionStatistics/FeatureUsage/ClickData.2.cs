/*
 * Wrapper for a native click statistics record that can be created empty or bound to existing
 * native memory. It adds no fields, so Equals is the base comparison behind a type check.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 3386826506)]
public class ClickData : UiStatisticsDataWithId, IUnknownStruct
{
    public ClickData() { }

    /// <summary>
    /// Binds the wrapper to memory already owned by owner and passes the same struct id as the
    /// attribute to the base.
    /// </summary>
    internal unsafe ClickData(IStructHolder owner, void* pointer) : base(owner, pointer, 3386826506u)
    {
    }

    internal unsafe protection_statistics.feature_usage.ClickData* GetNativeUiStatisticsDataPointer()
    {
        return (protection_statistics.feature_usage.ClickData*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as ClickData;
        if (other == null)
            return false;
        var res = base.Equals(other);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
