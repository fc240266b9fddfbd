/*
 * Extends TaskHeader with a uint Reason and two flags, Reboot and AlertSuppressed, read and
 * written through Module1 calls on Holder.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130400, Size = 96)]
public class AskUserRebootService : TaskHeader {
    public virtual uint Reason {
        get { var res = Module1.vms(Holder, 80, 4, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 80, 4); GC.KeepAlive(this); }
    }
    public virtual bool Reboot {
        // Both flags pass a width of 4, like Reason, so the three members cover 80 to 92 of the 96
        // declared bytes.
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 84, 4, 1); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 84, 4); GC.KeepAlive(this); }
    }
    public virtual bool AlertSuppressed {
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 88, 4, 2); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 88, 4); GC.KeepAlive(this); }
    }
}
}
