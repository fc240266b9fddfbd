/*
 * Exposes an export-reports task record as properties: each getter and setter reads or writes a
 * fixed byte offset in the memory behind Holder, then calls GC.KeepAlive so the wrapper stays
 * reachable until that access is done.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1247744, Size = 88)]
    public class AskExportReports : TaskHeader
    {
        /// <summary>
        /// The two strings sit in back-to-back 12-byte slots at 0x38 and 0x44, and the flag follows
        /// at 0x50, so widening a string slot shifts every later offset.
        /// </summary>
        public virtual String ProfileName
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x38, 12, 0); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x38, 12); GC.KeepAlive(this); }
        }

        public virtual String FileName
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x44, 12, 1); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x44, 12); GC.KeepAlive(this); }
        }

        public virtual Boolean IsDetailedExport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x50) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x50, 1); GC.KeepAlive(this); }
        }
    }
}
