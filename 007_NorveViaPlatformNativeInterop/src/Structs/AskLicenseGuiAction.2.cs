/*
 * Adds a string Code to AskGuiAction at 104, which is the parent's declared Size, and 104 + 16
 * gives this class's Size of 120.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130500, Size = 120)]
public class AskLicenseGuiAction : AskGuiAction {
    public virtual string Code {
        get { var res = Module1.vmo(Holder, 104, 16, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 104, 16); GC.KeepAlive(this); }
    }
}
}
