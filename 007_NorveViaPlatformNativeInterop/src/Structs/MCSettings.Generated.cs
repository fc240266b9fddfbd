/*
 * Adds six 4-byte fields to the ProtectionSettings layout, placed back to back from 456 so they
 * end exactly at the 480-byte Size. Four are flags marshalled as single bytes and two are raw uint
 * values. The getter ordinals restart at 0 in this class and, from 0 to 5, follow the positions
 * one to one. No constructor is declared here, so the class has only the compiler's parameterless
 * one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c445000, Size = 480)]
    public class MCSettings : ProtectionSettings
    {
        public virtual bool CheckTrafficMonitorMessages
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Every field in this class starts at 456 or later. Adding one means taking the
                // next 4-byte step and raising Size to match.
                var _val = Holder.Get<bool>(456, 4, 0);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 456, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool CheckIncomingMessagesOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(460, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 460, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint SetOfExternalPlugins
        {
            get
            {
                // Returned as the raw 32-bit value from 464; no bits are split out here, so
                // callers decode it themselves.
                var _val = Holder.Get<uint>(464, 4, 2);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 464, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint SetOulookPluginParams
        {
            get
            {
                // Like the value at 464, a raw uint with no range check; any 32-bit value can be
                // written.
                var _val = Holder.Get<uint>(468, 4, 3);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 468, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WebMailSupport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(472, 4, 4);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 472, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool EwsSupport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(476, 4, 5);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 476, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
