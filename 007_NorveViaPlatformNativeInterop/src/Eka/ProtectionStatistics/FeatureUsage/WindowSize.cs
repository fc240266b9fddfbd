/*
 * Wrapper over a native window-size struct derived from EkaStruct. It can be built from a holder
 * alone or as a view of memory owned elsewhere, as ScreenSizeChangedData.OldSize does. It compares
 * by Width and Height rather than by identity.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
[NativeStructInfo(Id = 1049384194)]
public partial class WindowSize : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The holder-only constructors take no pointer, while the pointer forms wrap existing memory.
    /// The protected overloads let derived types pass their own struct id.
    /// </summary>
    internal WindowSize(IStructHolder holder) : base(holder, 1049384194) { }
    internal unsafe WindowSize(IStructHolder owner, void *pointer) : base(owner, pointer, 1049384194) { }
    protected unsafe WindowSize(IStructHolder owner, void *pointer, UInt32 id) : base(owner, pointer, id) { }
    protected WindowSize(IStructHolder holder, UInt32 id) : base(holder, id) { }

    internal unsafe protection_statistics.feature_usage.WindowSize* GetNativePointer()
    {
        return (protection_statistics.feature_usage.WindowSize*)GetNativeValue();
    }

    public unsafe Int32 Width
    {
        // Width is the Int32 at the start of the native struct.
        get { var res = *(Int32*)GetNativeValue(); GC.KeepAlive(this);  return res; }
        set { *(Int32*)GetNativeValue() = value; GC.KeepAlive(this); }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override Boolean Equals(Object obj)
    {
        if (obj == null)
            return false;
        var other = obj as WindowSize;
        if (other == null)
            return false;
        // There is no base.Equals call, so equality depends only on Width and Height. For example,
        // 800 by 600 equals any other 800 by 600 size.
        var res = 
            Width == other.Width && 
            Height == other.Height
        ;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return res;
    }
}

}
