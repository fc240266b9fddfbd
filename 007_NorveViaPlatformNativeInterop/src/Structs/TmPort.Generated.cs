/*
 * Maps a 40-byte port entry with an enable flag at 16, a 16-bit port number at 20 and a
 * description string filling 24 to 40. TrafficMonitorSettings exposes a list of these as Ports.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c4c0000, Size = 40)]
    public class TmPort : PragueStruct
    {
        internal TmPort(IStructHolder holder) : base(holder)
        {
        }
        protected TmPort(uint id) : base(id)
        {
        }
        public TmPort() : base(0x9c4c0000) { }
        public virtual bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(16, 4, 0);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 16, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual ushort Port
        {
            get
            {
                // Read and written as a 2-byte ushort, so port values run from 0 to 65535; a
                // larger int needs an explicit cast before it can be assigned. No field here
                // covers 22 to 23, before the string at 24.
                var _val = Holder.Get<ushort>(20, 2, 1);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 20, 2);
                GC.KeepAlive(this);
            }
        }
        public virtual string Description
        {
            get
            {
                var _val = Holder.GetStr(24, 16, 2);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.RedirectStr(value, 24, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
