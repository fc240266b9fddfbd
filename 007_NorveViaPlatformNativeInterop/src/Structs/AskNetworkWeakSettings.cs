/*
 * Gives property access to a weak-network-settings task record: two strings, a 32-bit Media value
 * and a list of 32-bit values, laid out one after another from 0x38 in 12-, 12-, 4- and 12-byte
 * slots.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1248512, Size = 96)]
    public class AskNetworkWeakSettings : TaskHeader
    {
        public virtual String Ssid
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x38, 12, 0); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x38, 12); GC.KeepAlive(this); }
        }

        public virtual String AdapterId
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x44, 12, 1); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x44, 12); GC.KeepAlive(this); }
        }

        public virtual uint Media
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x50); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x50, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// There is no setter: callers change the returned list instead of assigning a new one. Its
        /// final argument, 3, continues the 0 and 1 passed for the two strings.
        /// </summary>
        public virtual IExtendedList<uint> SecurityFlaw
        {
            get { var __ret = NativeFields.GetUInt32List(Holder, 0x54, 12, 3); GC.KeepAlive(this); return __ret; }
        }
    }
}
