/*
 * Maps a 56-byte include entry: an enable flag at 16, then two 16-byte strings at 24 and 40, the
 * second ending exactly at Size. TrafficMonitorSettings exposes a list of these entries through
 * Includes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c4c0500, Size = 56)]
    public class TmInclude : PragueStruct
    {
        internal TmInclude(IStructHolder holder) : base(holder)
        {
        }
        protected TmInclude(uint id) : base(id)
        {
        }
        public TmInclude() : base(0x9c4c0500) { }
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
        public virtual string ImagePath
        {
            get
            {
                // The string is read with GetStr and written with RedirectStr over the same
                // 16-byte slot. Only the getter passes the ordinal, 1 here.
                var _val = Holder.GetStr(24, 16, 1);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.RedirectStr(value, 24, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual string Description
        {
            get
            {
                // The last slot, 40 to 56, ends at the declared Size, so a new field would need a
                // larger Size.
                var _val = Holder.GetStr(40, 16, 2);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.RedirectStr(value, 40, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
