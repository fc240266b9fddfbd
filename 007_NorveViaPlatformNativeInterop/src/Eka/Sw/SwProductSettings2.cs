/*
 * Extends SwProductSettings1 with HeuristicsSettings and reinterprets the same native memory as
 * the second settings level. Equals adds an ordered comparison of that list to the inherited
 * checks.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Sw {
[NativeStructInfo(Id = 1439922202u)]
public partial class SwProductSettings2 : SwProductSettings1, IUnknownStruct {
    internal unsafe sw.SwProductSettings2* ToNativePointer() {
        return (sw.SwProductSettings2*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        SwProductSettings2 l = obj as SwProductSettings2;
        if (l == null) {
            return false;
        }
        bool r;

        // base.Equals runs the eight-member comparison from SwProductSettings1 first. The list is
        // compared element by element, in order, only when those members match.
        if ((base.Equals((object)l) && HeuristicsSettings.SequenceEqual(l.HeuristicsSettings))) {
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
