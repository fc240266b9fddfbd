/*
 * Adds traffic-scanning options to the TaskSettings layout in the range from 64 to 136: flags, a
 * cipher string and two lists, one of TmPort entries and one of TmInclude entries. Each property
 * reads or writes its slot through Holder, and the lists have getters only. Getter ordinals follow
 * declaration order while positions don't: AllPorts is declared fourth with ordinal 3 but sits at
 * 68, between ScanTraffic at 64 and Ports at 72.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c4c5000, Size = 136)]
    public class TrafficMonitorSettings : TaskSettings
    {
        public virtual bool ScanTraffic
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(64, 4, 0);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 64, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual IExtendedList<TmPort> Ports
        {
            get
            {
                // The 16-byte list slot at 72 ends at 88, where DecodeSSL starts. Without a
                // setter, the list reference can't be swapped through this property.
                var _val = Holder.GetArray<TmPort>(72, 16, 1);
                GC.KeepAlive(this);
                return _val;
            }
        }
        public virtual bool DecodeSSL
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(88, 4, 2);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 88, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool AllPorts
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Positioned at 68 even though it is declared after DecodeSSL at 88, so its
                // position, not its place in the class, fixes where it lives.
                var _val = Holder.Get<bool>(68, 4, 3);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 68, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseIncludes
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(92, 4, 4);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 92, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool SkipSSLv2
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(96, 4, 5);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 96, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual string DebugCiphers
        {
            get
            {
                // A 16-byte string slot at 104. It starts 4 bytes after SkipSSLv2, which ends at
                // 100.
                var _val = Holder.GetStr(104, 16, 6);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.RedirectStr(value, 104, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual IExtendedList<TmInclude> Includes
        {
            get
            {
                // The last slot, 120 to 136, ends exactly at the declared Size of 136.
                var _val = Holder.GetArray<TmInclude>(120, 16, 7);
                GC.KeepAlive(this);
                return _val;
            }
        }
    }
}
