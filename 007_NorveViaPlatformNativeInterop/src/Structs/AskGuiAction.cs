/*
 * Maps a GUI-action task record onto properties: two 32-bit numbers followed by three flags, each
 * in a 4-byte slot from 0x38 through 0x48, inside an 80-byte record. Reads go through Marshal on
 * the holder's pointer, and writes go through NativeFields with the slot width.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1245952, Size = 80)]
    public class AskGuiAction : TaskHeader
    {
        public virtual uint DetectDanger
        {
            // Marshal.ReadInt32 yields a signed value and the cast keeps its bits, so a stored
            // 0xFFFFFFFF reads as -1 and then becomes 4294967295.
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x38); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x38, 4); GC.KeepAlive(this); }
        }

        public virtual uint Result
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x3c); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x3c, 4); GC.KeepAlive(this); }
        }

        public virtual Boolean CanDisableAlert
        {
            // The getter tests only the first byte of the 4-byte slot that the setter writes; any
            // nonzero byte there reads as true.
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x40) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x40, 4); GC.KeepAlive(this); }
        }

        public virtual Boolean PurchaseFromActionCenter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x44) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x44, 4); GC.KeepAlive(this); }
        }

        public virtual Boolean ResumeSubscription
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x48) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x48, 4); GC.KeepAlive(this); }
        }
    }
}
