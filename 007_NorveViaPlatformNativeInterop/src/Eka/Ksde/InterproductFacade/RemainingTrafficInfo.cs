/*
 * Wraps native traffic-quota info. TrafficLimitBytes maps to a 64-bit value at the start of the
 * native memory. Equals compares the limit, TrafficRemainBytes and TrafficRemainBytesResetTime.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {
[NativeStructInfo(Id = 288905086u)]
public partial class RemainingTrafficInfo : EkaStruct, IUnknownStruct {

    internal RemainingTrafficInfo(IStructHolder holder) : base(holder, 288905086u) {
    }

    internal unsafe RemainingTrafficInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 288905086u) {
    }

    protected unsafe RemainingTrafficInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected RemainingTrafficInfo(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe ksde.interproduct_facade.RemainingTrafficInfo* ToNativePointer() {
        return (ksde.interproduct_facade.RemainingTrafficInfo*)GetNativeValue();
    }
    /// <summary>
    /// The value is stored as a signed long and exposed as unsigned. In the default unchecked
    /// context, a limit of 9223372036854775808 bytes is written as long.MinValue and reads back
    /// unchanged.
    /// </summary>
    public unsafe UInt64 TrafficLimitBytes {
        get {
            Int64 l = *(long*)GetNativeValue();
            GC.KeepAlive(this);
            return (UInt64)(l);
        }

        set {
            *(long*)GetNativeValue() = (long)(value);
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        RemainingTrafficInfo l = obj as RemainingTrafficInfo;
        if (l == null) {
            return false;
        }
        bool r;
        System.DateTime t;

        // DateTime == compares ticks only, so two reset times with the same ticks but a different
        // Kind still count as equal. t is assigned only when both byte counts match.
        if ((TrafficLimitBytes == l.TrafficLimitBytes && TrafficRemainBytes == l.TrafficRemainBytes && TrafficRemainBytesResetTime == (t = l.TrafficRemainBytesResetTime))) {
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
