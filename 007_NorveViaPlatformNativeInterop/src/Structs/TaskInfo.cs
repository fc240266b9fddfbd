/*
 * Wraps a 72-byte PragueStruct holding two strings, type and name, followed by uint identifiers, a
 * uint state and one flag, isServive, each read and written through Module1 calls on Holder.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00160000, Size = 72)]
public class TaskInfo : PragueStruct {
    /// <summary>
    /// The internal constructor wraps an existing IStructHolder, the protected one passes a
    /// caller-supplied id to PragueStruct, and the public one passes the same value as the
    /// NativeStructInfo Id.
    /// </summary>
    internal TaskInfo(IStructHolder holder) : base(holder) { }
    protected TaskInfo(uint id) : base(id) { }
    public TaskInfo() : base(0x00160000) {}
    public virtual string type {
        get { var res = Module1.vmo(Holder, 16, 16, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 16, 16); GC.KeepAlive(this); }
    }
    public virtual string name {
        get { var res = Module1.vmo(Holder, 32, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 32, 16); GC.KeepAlive(this); }
    }
    public virtual uint taskId {
        // The last argument runs from 0 to 7 in declaration order, matching positions that rise
        // from 16 to 68 with no gaps.
        get { var res = Module1.vms(Holder, 48, 4, 2); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 48, 4); GC.KeepAlive(this); }
    }
    public virtual uint state {
        get { var res = Module1.vms(Holder, 52, 4, 3); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 52, 4); GC.KeepAlive(this); }
    }
    public virtual uint parentId {
        get { var res = Module1.vms(Holder, 56, 4, 4); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 56, 4); GC.KeepAlive(this); }
    }
    public virtual bool isServive {
        // The flag passes width 4 like the uint members around it, so 60 + 4 lands on iid at 64.
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 60, 4, 5); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 60, 4); GC.KeepAlive(this); }
    }
    public virtual uint iid {
        get { var res = Module1.vms(Holder, 64, 4, 6); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 64, 4); GC.KeepAlive(this); }
    }
    public virtual uint pid {
        get { var res = Module1.vms(Holder, 68, 4, 7); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 68, 4); GC.KeepAlive(this); }
    }
}
}
