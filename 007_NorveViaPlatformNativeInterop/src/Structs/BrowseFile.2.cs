/*
 * Extends TaskHeader with one string, PathName; its slot at 80 plus a width of 16 reaches the
 * declared Size of 96.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130100, Size = 96)]
public class BrowseFile : TaskHeader {
    public virtual string PathName {
        get { var res = Module1.vmo(Holder, 80, 16, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 80, 16); GC.KeepAlive(this); }
    }
}
}
