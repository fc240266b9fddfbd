/*
 * Wraps a native VPN connection-state struct. RegionId is a read-only string built from the native
 * text buffer at offset 0. Equals treats two states as equal when RegionId, Status and
 * ActionInitiator match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {
[NativeStructInfo(Id = 2473387556u)]
public partial class VpnConectionState : EkaStruct, IUnknownStruct {

    internal VpnConectionState(IStructHolder holder) : base(holder, 2473387556u) {
    }

    internal unsafe VpnConectionState(IStructHolder owner, void* pointer) : base(owner, pointer, 2473387556u) {
    }

    protected unsafe VpnConectionState(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected VpnConectionState(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe ksde.interproduct_facade.VpnConectionState* ToNativePointer() {
        return (ksde.interproduct_facade.VpnConectionState*)GetNativeValue();
    }
    /// <summary>
    /// The string is decoded afresh through Module1.ReadNativeText on every get, and the property
    /// has no setter.
    /// </summary>
    public unsafe string RegionId {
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
        VpnConectionState l = obj as VpnConectionState;
        if (l == null) {
            return false;
        }
        bool r;
        // The other state's RegionId is cached before the comparison. Because && short-circuits,
        // Status and ActionInitiator are read only when the region ids hold equal text.
        String t = l.RegionId;

        if ((RegionId == t && Status == l.Status && ActionInitiator == l.ActionInitiator)) {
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
