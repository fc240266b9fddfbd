/*
 * Adds three members to TaskHeader: two strings, ProfileName and FileName, and an IsDetailedExport
 * flag, each read and written through Module1 calls on Holder.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00130A00, Size = 120)]
public class AskExportReports : TaskHeader {
    public virtual string ProfileName {
        get { var res = Module1.vmo(Holder, 80, 16, 0); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 80, 16); GC.KeepAlive(this); }
    }
    public virtual string FileName {
        get { var res = Module1.vmo(Holder, 96, 16, 1); GC.KeepAlive(this); return res; }
        set { Module1.vmn(value, Holder, 96, 16); GC.KeepAlive(this); }
    }
    public virtual bool IsDetailedExport {
        // The flag takes width 1 at 112, right after FileName's 96 + 16, which leaves 7 of the 120
        // declared bytes after it.
        [return: MarshalAs(UnmanagedType.U1)]get { var res = Module1.vmq(Holder, 112, 1, 2); GC.KeepAlive(this); return res; }
        [param: MarshalAs(UnmanagedType.U1)]set { Module1.vmp(value, Holder, 112, 1); GC.KeepAlive(this); }
    }
}
}
