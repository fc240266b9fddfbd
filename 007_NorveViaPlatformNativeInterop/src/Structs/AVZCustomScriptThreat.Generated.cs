/*
 * Extends the script record with a result code and two flags placed after the base fields. The 40
 * bytes of AVZCustomScript keep their positions, and the new slots run from 40 to 52 inside a
 * 56-byte Size. The parameterless constructor passes this class's own id through the base's
 * protected constructor, matching its NativeStructInfo Id.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c630400, Size = 56)]
    public class AVZCustomScriptThreat : AVZCustomScript
    {
        public AVZCustomScriptThreat() : base(0x9c630400) { }
        public virtual uint dwResult
        {
            get
            {
                var _val = Holder.Get<uint>(40, 4, 0);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 40, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool bActive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The stored slot is 4 bytes wide while the accessor is marshalled as a single
                // byte (U1). The last argument counts this class's properties from 0 again; it
                // doesn't continue from the base's 0 and 1.
                var _val = Holder.Get<bool>(44, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 44, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool bHasBackup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(48, 4, 2);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 48, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
