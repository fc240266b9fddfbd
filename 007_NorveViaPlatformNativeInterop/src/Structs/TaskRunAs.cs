/*
 * Wraps a 120-byte PragueStruct with an enable flag and two strings, account and password, read
 * and written through Module1 calls on Holder.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00161400, Size = 120)]
public class TaskRunAs : PragueStruct {
    internal TaskRunAs(IStructHolder holder) : base(holder) { }
    protected TaskRunAs(uint id) : base(id) { }
    public TaskRunAs() : base(0x00161400) {}
    public virtual bool enable {
        // Unlike the other PragueStruct classes here, whose members start at 16, the first member
        // sits at 80; password's 104 + 16 then ends at 120.
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 80, 4, 0); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 80, 4); GC.KeepAlive(this); }
    }
    public virtual string account {
        get { var res = Module1.vmo(Holder, 88, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 88, 16); GC.KeepAlive(this); }
    }
    public virtual string password {
        get { var res = Module1.vmo(Holder, 104, 16, 2); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 104, 16); GC.KeepAlive(this); }
    }
}
}
