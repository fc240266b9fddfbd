/*
 * Extends TaskHeader with a uint DetectDanger, a uint Result and three flags, all read and written
 * through Module1 calls on Holder. AskLicenseGuiAction derives from this class and places its own
 * field right after these.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130300, Size = 104)]
public class AskGuiAction : TaskHeader {
    public virtual uint DetectDanger {
        get { var res = Module1.vms(Holder, 80, 4, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 80, 4); GC.KeepAlive(this); }
    }
    public virtual uint Result {
        get { var res = Module1.vms(Holder, 84, 4, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 84, 4); GC.KeepAlive(this); }
    }
    public virtual bool CanDisableAlert {
        // Each flag here passes a width of 4, the same as the uint members, so the five members
        // sit at 80, 84, 88, 92 and 96 and end at 100, within the 104 declared.
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 88, 4, 2); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 88, 4); GC.KeepAlive(this); }
    }
    public virtual bool PurchaseFromActionCenter {
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 92, 4, 3); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 92, 4); GC.KeepAlive(this); }
    }
    public virtual bool ResumeSubscription {
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 96, 4, 4); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 96, 4); GC.KeepAlive(this); }
    }
}
}
