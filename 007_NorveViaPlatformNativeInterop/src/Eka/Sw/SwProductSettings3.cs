/*
 * Extends SwProductSettings2 with ServiceMode as the third settings level and adds it to the
 * inherited equality checks.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Sw {
[NativeStructInfo(Id = 1475852145u)]
public partial class SwProductSettings3 : SwProductSettings2, IUnknownStruct {
    internal unsafe sw.SwProductSettings3* ToNativePointer() {
        return (sw.SwProductSettings3*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        SwProductSettings3 l = obj as SwProductSettings3;
        if (l == null) {
            return false;
        }
        bool r;

        // base.Equals runs the SwProductSettings2 check, which in turn runs the SwProductSettings1
        // check. Every inherited member and the heuristics list must match before ServiceMode is
        // compared. A plain SwProductSettings2 argument gives false here.
        if ((base.Equals((object)l) && ServiceMode == l.ServiceMode)) {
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
