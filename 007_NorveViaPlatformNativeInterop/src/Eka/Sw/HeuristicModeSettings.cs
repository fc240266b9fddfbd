/*
 * Wraps one native heuristic-mode entry. Id maps to the 32-bit value at offset 0 of the native
 * memory. Equals compares Id, Mode and Action.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Sw {
[NativeStructInfo(Id = 326389444u)]
public partial class HeuristicModeSettings : EkaStruct, IUnknownStruct {

    /// <summary>
    /// Both internal constructors use this type's struct id from the attribute, and the protected
    /// ones take an id from a derived type.
    /// </summary>
    internal HeuristicModeSettings(IStructHolder holder) : base(holder, 326389444u) {
    }

    internal unsafe HeuristicModeSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 326389444u) {
    }

    protected unsafe HeuristicModeSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected HeuristicModeSettings(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe sw.HeuristicModeSettings* ToNativePointer() {
        return (sw.HeuristicModeSettings*)GetNativeValue();
    }
    /// <summary>
    /// The native int is returned as unsigned, so a stored -2 reads as 4294967294. In the default
    /// unchecked context the setter writes the value back with the same bits.
    /// </summary>
    public unsafe UInt32 Id {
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
        HeuristicModeSettings l = obj as HeuristicModeSettings;
        if (l == null) {
            return false;
        }
        bool r;

        // Id, Mode and Action must each be equal, and the first mismatch ends the check.
        if ((Id == l.Id && Mode == l.Mode && Action == l.Action)) {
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
