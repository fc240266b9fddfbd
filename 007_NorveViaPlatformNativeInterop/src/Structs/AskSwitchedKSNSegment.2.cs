/*
 * Extends TaskHeader with a uint KsnSegment and a string KsnSegmentName; the string starts at 88,
 * not 84, and 88 + 16 matches the declared Size of 104.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130C00, Size = 104)]
public class AskSwitchedKSNSegment : TaskHeader {
    public virtual uint KsnSegment {
        get { var res = Module1.vms(Holder, 80, 4, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 80, 4); GC.KeepAlive(this); }
    }
    public virtual string KsnSegmentName {
        get { var res = Module1.vmo(Holder, 88, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 88, 16); GC.KeepAlive(this); }
    }
}
}
