/*
 * Wraps a 48-byte PragueStruct for one entry of TaskSleepingMode's AppList: an Enabled flag and a
 * Name string.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00161A00, Size = 48)]
public class TaskSleepingAppItem : PragueStruct {
    internal TaskSleepingAppItem(IStructHolder holder) : base(holder) { }
    protected TaskSleepingAppItem(uint id) : base(id) { }
    public TaskSleepingAppItem() : base(0x00161A00) {}
    public virtual bool Enabled {
        // The flag passes width 4 and the string starts at 24, so 24 + 16 = 40 leaves the last 8
        // declared bytes untouched by these properties.
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 16, 4, 0); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 16, 4); GC.KeepAlive(this); }
    }
    public virtual string Name {
        get { var res = Module1.vmo(Holder, 24, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 24, 16); GC.KeepAlive(this); }
    }
}
}
