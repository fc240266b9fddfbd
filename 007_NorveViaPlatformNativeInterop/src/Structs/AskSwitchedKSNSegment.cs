/*
 * Wraps a task record holding a 32-bit segment number at 0x38 and its name in a 12-byte string
 * slot at 0x3c, ending at 0x48, the record's 72-byte size.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1248256, Size = 72)]
    public class AskSwitchedKSNSegment : TaskHeader
    {
        public virtual uint KsnSegment
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x38); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x38, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The string starts right after the 4-byte number, so its offset must move if that field
        /// widens.
        /// </summary>
        public virtual String KsnSegmentName
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x3c, 12, 1); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x3c, 12); GC.KeepAlive(this); }
        }
    }
}
