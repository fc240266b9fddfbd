/*
 * Wraps native region info. Region is a read-only string rebuilt through Module1.ReadNativeText
 * from the native text buffer at offset 0. Equals matches two instances on Region and
 * OnlyPaidMode.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {
[NativeStructInfo(Id = 2366406329u)]
public partial class RegionInfo : EkaStruct, IUnknownStruct {

    internal RegionInfo(IStructHolder holder) : base(holder, 2366406329u) {
    }

    internal unsafe RegionInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2366406329u) {
    }

    protected unsafe RegionInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected RegionInfo(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe ksde.interproduct_facade.RegionInfo* ToNativePointer() {
        return (ksde.interproduct_facade.RegionInfo*)GetNativeValue();
    }
    /// <summary>
    /// A new string is made on each read, so two reads give equal but separate objects, and nothing
    /// is cached in the wrapper.
    /// </summary>
    public unsafe string Region {
        get {
            string l = new String(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
            GC.KeepAlive(this);
            return l;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        RegionInfo l = obj as RegionInfo;
        if (l == null) {
            return false;
        }
        bool r;
        String t = l.Region;

        // Region is compared by value with ==, so separate string objects that hold the same text
        // still match. OnlyPaidMode is checked only after that.
        if ((Region == t && OnlyPaidMode == l.OnlyPaidMode)) {
            r = true;
        }
        else {
            r = false;
        }
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return r;
    }
}
}
