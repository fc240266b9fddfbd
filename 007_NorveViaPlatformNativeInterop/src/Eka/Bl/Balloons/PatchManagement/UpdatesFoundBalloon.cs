/*
 * Exposes a native updates-found balloon to managed code. RecommendedUpdatesCount reads and writes
 * a 32-bit value at offset 0 of the native memory. Equals compares that count and
 * CriticalUpdatesCount between two instances. Each native access is followed by GC.KeepAlive, so
 * the wrapper stays reachable while its pointer is in use.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement {
[NativeStructInfo(Id = 1910378906u)]
public partial class UpdatesFoundBalloon : EkaStruct, IUnknownStruct {

    internal UpdatesFoundBalloon(IStructHolder holder) : base(holder, 1910378906u) {
    }

    internal unsafe UpdatesFoundBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 1910378906u) {
    }

    protected unsafe UpdatesFoundBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected UpdatesFoundBalloon(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe bl.balloons.patch_management.UpdatesFoundBalloon* ToNativePointer() {
        return (bl.balloons.patch_management.UpdatesFoundBalloon*)GetNativeValue();
    }
    /// <summary>
    /// The value is stored natively as a signed int. In the default unchecked context the bits
    /// round-trip: a stored -1 reads back as 4294967295, and writing 4294967295 stores -1.
    /// </summary>
    public unsafe UInt32 RecommendedUpdatesCount {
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
        UpdatesFoundBalloon l = obj as UpdatesFoundBalloon;
        if (l == null) {
            return false;
        }
        bool r;

        // Both counts must match, and the && stops at the first mismatch.
        if ((RecommendedUpdatesCount == l.RecommendedUpdatesCount && CriticalUpdatesCount == l.CriticalUpdatesCount)) {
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
