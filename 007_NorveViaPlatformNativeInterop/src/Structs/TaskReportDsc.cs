/*
 * Wraps an 88-byte PragueStruct with three strings, a uint baseSerId and a uint list; the members
 * are declared in a different order from their positions.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00160600, Size = 88)]
public class TaskReportDsc : PragueStruct {
    internal TaskReportDsc(IStructHolder holder) : base(holder) { }
    protected TaskReportDsc(uint id) : base(id) { }
    public TaskReportDsc() : base(0x00160600) {}
    public virtual string TaskReportDsc0 {
        get { var res = Module1.vmo(Holder, 16, 16, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 16, 16); GC.KeepAlive(this); }
    }
    public virtual string TaskReportDsc1 {
        get { var res = Module1.vmo(Holder, 32, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 32, 16); GC.KeepAlive(this); }
    }
    public virtual uint baseSerId {
        // baseSerId has index 2 but sits at 64, after TaskType at 48, which has index 3; the index
        // follows declaration order, not position.
        get { var res = Module1.vms(Holder, 64, 4, 2); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 64, 4); GC.KeepAlive(this); }
    }
    public virtual string TaskType {
        get { var res = Module1.vmo(Holder, 48, 16, 3); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 48, 16); GC.KeepAlive(this); }
    }
    public virtual IExtendedList<uint> TaskReportDsc4 {
        // The list has no setter, and its slot at 72 plus 16 reaches the declared Size of 88.
        get { var res = Module1.vmh(Holder, 72, 16, 4); GC.KeepAlive(this); return res; }
    }
}
}
