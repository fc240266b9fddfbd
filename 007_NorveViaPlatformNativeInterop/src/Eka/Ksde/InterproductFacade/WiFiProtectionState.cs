/*
 * Wraps a native Wi-Fi protection state and adds value equality on State and Reason.
 * ToNativePointer gives internal callers a typed view of the same native memory.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {
[NativeStructInfo(Id = 2557858980u)]
public partial class WiFiProtectionState : EkaStruct, IUnknownStruct {

    internal WiFiProtectionState(IStructHolder holder) : base(holder, 2557858980u) {
    }

    internal unsafe WiFiProtectionState(IStructHolder owner, void* pointer) : base(owner, pointer, 2557858980u) {
    }

    protected unsafe WiFiProtectionState(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected WiFiProtectionState(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe ksde.interproduct_facade.WiFiProtectionState* ToNativePointer() {
        return (ksde.interproduct_facade.WiFiProtectionState*)GetNativeValue();
    }

    /// <summary>
    /// A null or non-WiFiProtectionState argument gives false; otherwise State and Reason must both
    /// match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        WiFiProtectionState l = obj as WiFiProtectionState;
        if (l == null) {
            return false;
        }
        bool r;

        if ((State == l.State && Reason == l.Reason)) {
            r = true;
        }
        else {
            r = false;
        }
        // The KeepAlive calls hold this and obj reachable until after the property reads, so
        // neither wrapper can be collected while those reads run.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return r;
    }
}
}
