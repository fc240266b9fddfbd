/*
 * Presents a reboot-request task record as properties: a 32-bit reason at 0x38 and two flags at
 * 0x3c and 0x40, each given a 4-byte slot, in a 72-byte record. Every access goes through the
 * holder's pointer and ends with GC.KeepAlive, so the wrapper stays reachable until the native
 * read or write is done.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1246208, Size = 72)]
    public class AskUserRebootService : TaskHeader
    {
        public virtual uint Reason
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x38); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x38, 4); GC.KeepAlive(this); }
        }

        public virtual Boolean Reboot
        {
            // Only the slot's first byte decides the flag: nonzero means true.
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x3c) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x3c, 4); GC.KeepAlive(this); }
        }

        public virtual Boolean AlertSuppressed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x40) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x40, 4); GC.KeepAlive(this); }
        }
    }
}
