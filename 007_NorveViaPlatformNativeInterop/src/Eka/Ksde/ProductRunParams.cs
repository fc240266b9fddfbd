/*
 * Wraps native product run parameters. ShowMainWindow is a one-byte flag at offset 0 of the native
 * memory. Equals compares ShowMainWindow, ForceRerun and Async between two instances.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {
[NativeStructInfo(Id = 1345889387u)]
public partial class ProductRunParams : EkaStruct, IUnknownStruct {

    internal ProductRunParams(IStructHolder holder) : base(holder, 1345889387u) {
    }

    internal unsafe ProductRunParams(IStructHolder owner, void* pointer) : base(owner, pointer, 1345889387u) {
    }

    protected unsafe ProductRunParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected ProductRunParams(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe ksde.ProductRunParams* ToNativePointer() {
        return (ksde.ProductRunParams*)GetNativeValue();
    }
    /// <summary>
    /// The getter treats any nonzero byte as true. The setter writes one C# bool byte, so the flag
    /// reads back exactly as set.
    /// </summary>
    public unsafe bool ShowMainWindow {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            bool l = *(byte*)GetNativeValue() != 0;
            GC.KeepAlive(this);
            return l;
        }

        // MarshalAs U1 on the setter parameter and the getter return marks the bool as a single
        // byte for interop.
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *(bool*)GetNativeValue() = value;
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        ProductRunParams l = obj as ProductRunParams;
        if (l == null) {
            return false;
        }
        bool r;

        // All three flags must match, and a mismatch in ShowMainWindow skips reading the other
        // two.
        if ((ShowMainWindow == l.ShowMainWindow && ForceRerun == l.ForceRerun && Async == l.Async)) {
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
