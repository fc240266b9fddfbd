/*
 * Wraps the base level of a native product-settings chain that SwProductSettings2 and
 * SwProductSettings3 extend. UseBss maps to the 32-bit value at offset 0. Equals compares eight
 * members, and the derived levels reuse that comparison through base.Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Sw {
[NativeStructInfo(Id = 3436849568u)]
public partial class SwProductSettings1 : EkaStruct, IUnknownStruct {

    internal SwProductSettings1(IStructHolder holder) : base(holder, 3436849568u) {
    }

    internal unsafe SwProductSettings1(IStructHolder owner, void* pointer) : base(owner, pointer, 3436849568u) {
    }

    /// <summary>
    /// The protected constructors let derived settings types pass their own struct id and pointer
    /// to this shared base.
    /// </summary>
    protected unsafe SwProductSettings1(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected SwProductSettings1(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe sw.SwProductSettings1* ToNativePointer() {
        return (sw.SwProductSettings1*)GetNativeValue();
    }
    /// <summary>
    /// The native int is signed and is exposed as unsigned: writing 1 stores 1, and a stored -1
    /// reads as 4294967295.
    /// </summary>
    public unsafe UInt32 UseBss {
        get {
            Int32 l = *(int*)GetNativeValue();
            GC.KeepAlive(this);
            return (UInt32)(l);
        }

        set {
            *(int*)GetNativeValue() = (int)(value);
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        SwProductSettings1 l = obj as SwProductSettings1;
        if (l == null) {
            return false;
        }
        bool r;

        // All eight members must match, checked left to right with short-circuit.
        if ((UseBss == l.UseBss && RemoteThreatAction == l.RemoteThreatAction && Action == l.Action && HeuristicAction == l.HeuristicAction && BlockAction == l.BlockAction && UseBackup == l.UseBackup && AvailableActions == l.AvailableActions && DefaultAction == l.DefaultAction)) {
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
