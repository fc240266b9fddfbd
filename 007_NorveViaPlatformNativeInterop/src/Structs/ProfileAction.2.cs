/*
 * Extends TaskHeader with one string, Info; 80 plus its width of 16 gives the declared Size of 96.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130200, Size = 96)]
public class ProfileAction : TaskHeader {
    public virtual string Info {
        get { var res = Module1.vmo(Holder, 80, 16, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 80, 16); GC.KeepAlive(this); }
    }
}
}
