/*
 * Extends PolicySettings with four uint members, EnablePeriod, From, To and EnableAppList, and an
 * AppList of TaskSleepingAppItem entries, all reached through Module1 calls on Holder.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00161700, Size = 80)]
public class TaskSleepingMode : PolicySettings {
    public virtual uint EnablePeriod {
        get { var res = Module1.vms(Holder, 48, 4, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 48, 4); GC.KeepAlive(this); }
    }
    public virtual uint From {
        get { var res = Module1.vms(Holder, 52, 4, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 52, 4); GC.KeepAlive(this); }
    }
    public virtual uint To {
        get { var res = Module1.vms(Holder, 56, 4, 2); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 56, 4); GC.KeepAlive(this); }
    }
    public virtual uint EnableAppList {
        get { var res = Module1.vms(Holder, 60, 4, 3); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 60, 4); GC.KeepAlive(this); }
    }
    public virtual IExtendedList<TaskSleepingAppItem> AppList {
        // AppList has no setter, so entries are changed through the returned list; its slot at 64
        // plus 16 matches the declared Size of 80.
        get { var res = Module1.vlt(Holder, 64, 16, 4); GC.KeepAlive(this); return res; }
    }
}
}
