/*
 * Extends TaskHeader with two strings, a uint Media and a list of uint values named SecurityFlaw,
 * each reached through Module1 calls on Holder.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130D00, Size = 136)]
public class AskNetworkWeakSettings : TaskHeader {
    public virtual string Ssid {
        get { var res = Module1.vmo(Holder, 80, 16, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 80, 16); GC.KeepAlive(this); }
    }
    public virtual string AdapterId {
        get { var res = Module1.vmo(Holder, 96, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 96, 16); GC.KeepAlive(this); }
    }
    public virtual uint Media {
        get { var res = Module1.vms(Holder, 112, 4, 2); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 112, 4); GC.KeepAlive(this); }
    }
    public virtual IExtendedList<uint> SecurityFlaw {
        // The list has no setter; its slot starts at 120 rather than 116, and 120 + 16 equals the
        // declared Size of 136.
        get { var res = Module1.vmh(Holder, 120, 16, 3); GC.KeepAlive(this); return res; }
    }
}
}
