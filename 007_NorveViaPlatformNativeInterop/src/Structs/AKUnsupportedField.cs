/*
 * Exposes a record declared by NativeStructInfo as 40 bytes through a PragueStruct, with a uint
 * sid and a string FieldName, both read and written via Module1 calls on Holder.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00161800, Size = 40)]
public class AKUnsupportedField : PragueStruct {
    internal AKUnsupportedField(IStructHolder holder) : base(holder) { }
    protected AKUnsupportedField(uint id) : base(id) { }
    public AKUnsupportedField() : base(0x00161800) {}
    public virtual uint sid {
        // GC.KeepAlive keeps this object reachable until the call on Holder has returned.
        get { var res = Module1.vms(Holder, 16, 4, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmr(value, Holder, 16, 4); GC.KeepAlive(this); }
    }
    public virtual string FieldName {
        get { var res = Module1.vmo(Holder, 24, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 24, 16); GC.KeepAlive(this); }
    }
}
}
