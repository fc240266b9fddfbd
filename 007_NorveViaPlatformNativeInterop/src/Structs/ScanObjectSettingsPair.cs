/*
 * Pairs an embedded ScanObject with embedded ProtectionSettings and PostponeOptions, plus one
 * flag, inside a 640-byte record. The nested members come from different Module1 calls, and their
 * setters go through the getters instead of writing to Holder.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x000F1E00, Size = 640)]
public class ScanObjectSettingsPair : PragueStruct {
    internal ScanObjectSettingsPair(IStructHolder holder) : base(holder) { }
    protected ScanObjectSettingsPair(uint id) : base(id) { }
    public ScanObjectSettingsPair() : base(0x000F1E00) {}
    public virtual global::NorveVia.Platform.NativeInterop.Structs.ScanObject ScanObject {
        get { var res = Module1.vlw(Holder, 16, 104, 0); GC.KeepAlive(this); return res; }
        // The setter takes the ScanObject the getter returns and calls its op_Assign with value,
        // so no reference to value is kept here.
        set { ScanObject.op_Assign(value); GC.KeepAlive(this); }
    }
    public virtual global::NorveVia.Platform.NativeInterop.Structs.ProtectionSettings Settings {
        get { var res = Module1.vlz(Holder, 120, 456, 1); GC.KeepAlive(this); return res; }
        set { Settings.op_Assign(value); GC.KeepAlive(this); }
    }
    public virtual bool ScanObjectSettingsPair2 {
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 576, 1, 2); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 576, 1); GC.KeepAlive(this); }
    }
    public virtual global::NorveVia.Platform.NativeInterop.Structs.PostponeOptions SettingsOverride {
        // The override slot starts at 584, seven past the width-1 flag at 576, and 584 + 56 ends
        // at 640.
        get { var res = Module1.vlu(Holder, 584, 56, 3); GC.KeepAlive(this); return res; }
        set { SettingsOverride.op_Assign(value); GC.KeepAlive(this); }
    }
}
}
